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
                    // Scanning stops at a comma or a space, so a column name at the very end of
                    // the filter string with neither after it runs past the last character and
                    // throws.
                    while (filtros[ptrIndexPrefix] != ',' && filtros[ptrIndexPrefix] != ' ')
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

            // The AI columns are added only when the first one is absent, so a second call on the
            // same table reuses the copies made the first time.
            if ((colunas.Length > 0) && (colunas[0].Length > 0) && (!dt.Columns.Contains(colunas[0] + "AI"))) 
            {
                
                for (int i = 0; i < colunas.Length; i++)
                {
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
                // Each column name is located by its first occurrence in the untouched filter, and
                // "AI" is inserted directly after it; for example "nm_cliente LIKE 'a%'" becomes
                // "nm_clienteAI LIKE 'a%'".
                int ptrFiltro = filtroOrigin.IndexOf(colunas[i])+ colunas[i].Length;
                filtroOrigin = filtroOrigin.Insert(ptrFiltro,"AI");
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
