// Stand-in for the stored procedures of the central SQL Server database (alriria_Dominus.dbo.*, dbo.pr_*):
// each procedure is a plain body working on the in-memory tables of Servidor.
using System;
using System.Collections.Generic;
using System.Data;

namespace SqlServer
{
    /// <summary>
    /// One RPC call: its parameters in, its result sets, output parameters and return status out.
    /// </summary>
    public class Chamada
    {
        public string Nome;
        public Dictionary<string, object> Parametros = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public DataSet Banco;
        public List<DataTable> Resultados = new List<DataTable>();
        public Dictionary<string, object> Saidas = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public int? Retorno;
        public int LinhasAfetadas = -1;

        /// <summary>
        /// The parameter's value as text; null when it was not sent or is NULL.
        /// </summary>
        public string Parametro(string nome)
        {
            object valor;
            return Parametros.TryGetValue(nome, out valor) && !(valor is DBNull) ? Convert.ToString(valor) : null;
        }

        /// <summary>
        /// A copy of the rows of tabela whose columns equal every parameter named after a column (a NULL
        /// parameter filters nothing; text compared without case, as the server's CI collation does).
        /// </summary>
        public DataTable Filtrar(DataTable tabela)
        {
            DataTable resultado = tabela.Clone();
            foreach (DataRow linha in tabela.Rows)
            {
                bool igual = true;
                foreach (KeyValuePair<string, object> parametro in Parametros)
                {
                    if (tabela.Columns.Contains(parametro.Key) && !Igual(linha[parametro.Key], parametro.Value, tabela.Columns[parametro.Key].DataType))
                    {
                        igual = false;
                    }
                }
                if (igual)
                {
                    resultado.ImportRow(linha);
                }
            }
            return resultado;
        }

        private static bool Igual(object celula, object valor, Type tipo)
        {
            if (valor is DBNull)
            {
                return true;
            }
            if (celula is DBNull)
            {
                return false;
            }
            valor = Convert.ChangeType(valor, tipo);
            return tipo == typeof(string) ? string.Equals((string)celula, (string)valor, StringComparison.OrdinalIgnoreCase) : celula.Equals(valor);
        }
    }

    public static partial class Procedimentos
    {
        private static readonly Dictionary<string, Action<Chamada>> lista = Criar();

        private static Dictionary<string, Action<Chamada>> Criar()
        {
            Dictionary<string, Action<Chamada>> procedimentos = new Dictionary<string, Action<Chamada>>(StringComparer.OrdinalIgnoreCase);
            RegistrarDominus(procedimentos);
            return procedimentos;
        }

        static partial void RegistrarDominus(Dictionary<string, Action<Chamada>> lista);

        /// <summary>
        /// Runs the procedure; false when there is none of that name. dbo.pr_Nome is answered from the table Nome.
        /// </summary>
        public static bool Executar(Chamada chamada)
        {
            Action<Chamada> corpo;
            if (lista.TryGetValue(chamada.Nome, out corpo))
            {
                corpo(chamada);
                return true;
            }
            if (chamada.Nome.StartsWith("pr_", StringComparison.OrdinalIgnoreCase) && chamada.Banco.Tables.Contains(chamada.Nome.Substring(3)))
            {
                chamada.Resultados.Add(chamada.Filtrar(chamada.Banco.Tables[chamada.Nome.Substring(3)]));
                return true;
            }
            return false;
        }
    }
}
