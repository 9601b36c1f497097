using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;

namespace _ixvivex.Util
{
    /// <summary>
    /// Builds a DataView row filter in which every column named with an nm_ or ds_ prefix is
    /// matched against an accent-free lowercase copy of itself, held in a column with an "AI"
    /// suffix.
    /// </summary>
    public class DataTableRowFilter
    {
        public static void Filter(string filtros, DataTable dt)
        {
            filtros = RemoverAcentos(filtros);
            string filtroOrigin = string.Copy(filtros);
            string[] prefixos = {
                                        "nm_",
                                        "ds_"
                                    };
            ArrayList listFiltros = new ArrayList();
            
            StringBuilder sbConsulta = new StringBuilder();
            // The index only advances once no occurrence of the current prefix remains, because
            // each pass strips three characters from the first match so the next search finds the
            // following one.
            for (int i = 0; i != prefixos.Length; )
            {
                int ptrIndexPrefix = filtros.IndexOf(prefixos[i]);
                sbConsulta.Clear();

                if (ptrIndexPrefix != -1)
                {
                    // Scanning stops at the first character that cannot be part of a column name,
                    // such as a space, a comma or an operator, or at the end of the filter string.
                    while (ptrIndexPrefix < filtros.Length && (char.IsLetterOrDigit(filtros[ptrIndexPrefix]) || filtros[ptrIndexPrefix] == '_'))
                    {
                        sbConsulta.Append(filtros[ptrIndexPrefix]);
                        ptrIndexPrefix++;
                    }
                    listFiltros.Add(sbConsulta.ToString());
                    ptrIndexPrefix = filtros.IndexOf(prefixos[i]);
                    filtros = filtros.Remove(ptrIndexPrefix, 3);
                }
                else
                {
                    i++;
                }
            }
            string[] colunas = (string[])listFiltros.ToArray(typeof(string));
            int rowCount = dt.Rows.Count;

            // Each AI column is added only when absent, so a later call on the same table reuses
            // the copies made before, and a column named twice is added once.
            if ((colunas.Length > 0) && (colunas[0].Length > 0)) 
            {
                
                for (int i = 0; i < colunas.Length; i++)
                {
                    if (dt.Columns.Contains(colunas[i] + "AI"))
                        continue;
                    DataColumn dc = new DataColumn(colunas[i] + "AI", typeof(string));
                    dt.Columns.Add(dc);
                    for (int j = 0; j < rowCount; j++)
                    {                        
                        string clone = RemoverAcentos(dt.Rows[j][colunas[i]].ToString().ToLower());
                        dt.Rows[j][colunas[i] + "AI"] = clone;
                    }
                }                               
            }          

            for (int i = 0; i < colunas.Length; i++)
            {
                // Every occurrence of each column name, as a whole name, gets "AI" directly after
                // it; for example "nm_cliente LIKE 'a%'" becomes "nm_clienteAI LIKE 'a%'".
                filtroOrigin = Regex.Replace(filtroOrigin, @"\b" + colunas[i] + @"\b", colunas[i] + "AI");
            }
            dt.DefaultView.RowFilter = filtroOrigin;
        }
        /// <summary>
        /// Returns an empty string for null or empty input, so Filter never works on a null string.
        /// </summary>
        private static string RemoverAcentos(string input)
        {
            if (string.IsNullOrEmpty(input))
                return "";
            StringBuilder sb = new StringBuilder();
            foreach (char c in input.Normalize(NormalizationForm.FormD))
                if (System.Globalization.CharUnicodeInfo.GetUnicodeCategory(c) != System.Globalization.UnicodeCategory.NonSpacingMark)
                    sb.Append(c);

            return sb.ToString().Normalize(NormalizationForm.FormC);

        }
        /// <summary>
        /// Values that contain a filter metacharacter are wrapped in square brackets, with
        /// backslashes doubled and closing brackets escaped, before they are placed in a filter
        /// expression.
        /// </summary>
        public static string ReplaceEscapingValue(string value)
        {
            StringBuilder filtro = new StringBuilder(value);
            string strRegEx = @"([-\]\[<>\?\*\\\""/\|\~\(\)\#/=><+\%&\^\'])";
            Regex regEx = new Regex(strRegEx);
            if (regEx.IsMatch(value))
            {
                filtro.Replace(@"\", @"\\");
                filtro.Replace(@"]", @"\]");
                filtro.Insert(0, @"[");
                filtro.Append(@"]");                
            }
			// Release unused allocated memory
            filtro.Capacity = filtro.Length;
            return filtro.ToString();
        }
    }
}
