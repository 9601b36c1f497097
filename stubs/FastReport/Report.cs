// Stands in for FastReport.Report: loads a .frx template into its objects, takes data and parameters, and on
// Prepare fills the texts' [expressions] band by band, one data band per row. No designer, printing or export.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Table;

namespace FastReport
{
    public class Report : Base
    {
        private List<DataSourceBase> fontes = new List<DataSourceBase>();

        public event EventHandler StartReport;
        public ParameterCollection Parameters { get; private set; }
        public ObjectCollection Pages { get { return Objects; } }

        /// <summary>The lines Prepare filled, in print order.</summary>
        public List<string> PreparedPages { get; private set; }

        public Report()
        {
            Parameters = new ParameterCollection();
            PreparedPages = new List<string>();
        }

        public void Load(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName))
            {
                Load(fs);
            }
        }

        public void Load(Stream stream)
        {
            Objects.Clear();
            Parameters.Clear();
            fontes.Clear();
            PreparedPages.Clear();
            Ler(this, XDocument.Load(stream).Root);
        }

        // One element per object class; attributes set the properties of the same name ("Border.Lines" too).
        private static void Ler(Base pai, XElement el)
        {
            foreach (XElement filho in el.Elements())
            {
                Assembly asm = typeof(Report).Assembly;
                Type tipo = asm.GetType("FastReport." + filho.Name.LocalName) ?? asm.GetType("FastReport.Table." + filho.Name.LocalName);
                // An element naming no Base class of FastReport or FastReport.Table here is
                // skipped with everything inside it, whereas FastReport builds each object the
                // template holds.
                if (tipo == null || tipo == typeof(Report) || !typeof(Base).IsAssignableFrom(tipo))
                {
                    continue;
                }
                Base obj = (Base)Activator.CreateInstance(tipo);
                foreach (XAttribute a in filho.Attributes())
                {
                    Atribuir(obj, a.Name.LocalName, a.Value);
                }
                pai.Objects.Add(obj);
                Ler(obj, filho);
            }
        }

        private static void Atribuir(object obj, string nome, string valor)
        {
            if (nome == "DataSource" && obj is DataBand)
            {
                ((DataBand)obj).nomeFonte = valor;
                return;
            }
            string[] partes = nome.Split('.');
            for (int i = 0; i < partes.Length - 1 && obj != null; i++)
            {
                PropertyInfo pi = obj.GetType().GetProperty(partes[i]);
                obj = pi == null ? null : pi.GetValue(obj, null);
            }
            PropertyInfo p = obj == null ? null : obj.GetType().GetProperty(partes[partes.Length - 1]);
            if (p != null && p.CanWrite)
            {
                p.SetValue(obj, TypeDescriptor.GetConverter(p.PropertyType).ConvertFromInvariantString(valor), null);
            }
        }

        public void RegisterData(DataTable data, string name)
        {
            DataSourceBase fonte = GetDataSource(name);
            if (fonte == null)
            {
                fonte = new DataSourceBase();
                fonte.Name = name;
                fontes.Add(fonte);
            }
            fonte.Table = data;
        }

        public DataSourceBase GetDataSource(string alias)
        {
            return fontes.Find(f => f.Name == alias);
        }

        public void Prepare()
        {
            if (StartReport != null)
            {
                StartReport(this, EventArgs.Empty);
            }
            PreparedPages.Clear();
            fontes.ForEach(f => f.Linha = 0);
            foreach (Base pagina in Pages)
            {
                foreach (BandBase banda in pagina.Objects.OfType<BandBase>())
                {
                    Imprimir(banda);
                }
            }
        }

        // A data band prints once per row of its source; a band nested in another (ChildBand) prints after it.
        private void Imprimir(BandBase banda)
        {
            DataBand dados = banda as DataBand;
            DataSourceBase fonte = dados == null ? null : dados.DataSource;
            int vezes = fonte == null ? 1 : fonte.Table.Rows.Count;
            for (int i = 0; i < vezes; i++)
            {
                if (fonte != null)
                {
                    fonte.Linha = i;
                }
                // Objects sharing a Top make one line, left to right.
                float topo = float.NaN;
                string linha = null;
                foreach (ComponentBase obj in banda.Objects.OfType<ComponentBase>().Where(o => !(o is BandBase)).OrderBy(o => o.Top).ThenBy(o => o.Left))
                {
                    string texto = Texto(obj);
                    if (texto == null)
                    {
                        continue;
                    }
                    if (linha != null && obj.Top != topo)
                    {
                        PreparedPages.Add(linha);
                        linha = null;
                    }
                    linha = linha == null ? texto : linha + "  " + texto;
                    topo = obj.Top;
                }
                if (linha != null)
                {
                    PreparedPages.Add(linha);
                }
                foreach (BandBase filha in banda.Objects.OfType<BandBase>())
                {
                    Imprimir(filha);
                }
            }
        }

        private string Texto(ComponentBase obj)
        {
            if (obj is TextObject)
            {
                return Calcular(((TextObject)obj).Text);
            }
            if (obj is TableObject)
            {
                return string.Join(Environment.NewLine, obj.Objects.OfType<TableRow>().Select(r => string.Join("  ", r.Objects.OfType<TableCell>().Select(c => Calcular(c.Text)))));
            }
            PictureObject pic = obj as PictureObject;
            if (pic != null && pic.Image != null)
            {
                return "<" + pic.Name + " " + pic.Image.Width + "x" + pic.Image.Height + ">";
            }
            // Shapes, and pictures without an image, give null and add no line, where FastReport
            // draws them.
            return null;
        }

        /// <summary>Replaces each [expression] of the text by its value.</summary>
        private string Calcular(string texto)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < texto.Length; i++)
            {
                int fim = texto[i] == '[' ? Fechamento(texto, i) : -1;
                if (fim < 0)
                {
                    sb.Append(texto[i]);
                    continue;
                }
                object valor = Valor(texto.Substring(i + 1, fim - i - 1));
                sb.Append(valor == null || valor == DBNull.Value ? "" : valor.ToString());
                i = fim;
            }
            return sb.ToString();
        }

        private static int Fechamento(string s, int inicio)
        {
            int nivel = 0;
            bool aspas = false;
            for (int i = inicio; i < s.Length; i++)
            {
                if (s[i] == '"')
                {
                    aspas = !aspas;
                }
                else if (!aspas && s[i] == '[')
                {
                    nivel++;
                }
                else if (!aspas && s[i] == ']' && --nivel == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        // [source.column] of the current row, FormatNumber(x, n), FormatDateTime(x, "Short Date"), a parameter, Date.
        private object Valor(string expr)
        {
            expr = expr.Trim();
            if (expr.StartsWith("[") && expr.EndsWith("]"))
            {
                return Valor(expr.Substring(1, expr.Length - 2));
            }
            int p = expr.IndexOf('(');
            if (p > 0 && expr.EndsWith(")"))
            {
                string funcao = expr.Substring(0, p).Trim();
                string args = expr.Substring(p + 1, expr.Length - p - 2);
                int virgula = args.LastIndexOf(',');
                object v = Valor(args.Substring(0, virgula));
                string formato = args.Substring(virgula + 1).Trim().Trim('"');
                if (v == null || v == DBNull.Value)
                {
                    return null;
                }
                if (funcao == "FormatNumber")
                {
                    return Convert.ToDecimal(v).ToString("N" + formato);
                }
                if (funcao == "FormatDateTime")
                {
                    // Any format other than "Short Date" gives the full default text, whereas
                    // FastReport also knows "Long Date", "Short Time" and "Long Time".
                    return formato == "Short Date" ? Convert.ToDateTime(v).ToShortDateString() : Convert.ToDateTime(v).ToString();
                }
                // Other functions throw here, where FastReport compiles the expression as script
                // code.
                throw new NotSupportedException(expr);
            }
            int ponto = expr.IndexOf('.');
            DataSourceBase fonte = ponto > 0 ? GetDataSource(expr.Substring(0, ponto)) : null;
            if (fonte != null)
            {
                return fonte.Linha < fonte.Table.Rows.Count ? fonte.Table.Rows[fonte.Linha][expr.Substring(ponto + 1)] : null;
            }
            Parameter param = Parameters.FirstOrDefault(x => x.Name == expr);
            if (param != null)
            {
                return param.Value;
            }
            // A name that matches no source, parameter or Date yields null, so the bracket prints
            // as empty text, whereas FastReport fails to compile an unknown name.
            return expr == "Date" ? (object)DateTime.Now : null;
        }
    }
}
