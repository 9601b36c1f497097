using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace _ixvivex.Dados
{
    #region ACESSO AO BANCO DE DADOS

    /// <summary>
    /// Classe responsável pelo acesso ao banco: cada chamada executa a stored procedure de nome dado com os
    /// Parametros, que ficam no comando até Parametros.Clear(), de modo que os valores de saída e de retorno
    /// podem ser lidos depois da chamada.
    /// </summary>
    public class clsAcessoDados
    {
        /// <summary>
        /// Nome da connection string no arquivo de configuração do programa.
        /// </summary>
        public enum Conexao
        {
            Padrao,
            DBFieldFactory_WorkStation
        }

        private SqlConnection conexao;
        private SqlCommand comando = new SqlCommand();
        private SqlTransaction transacao;
        private bool persistente;
        private int linhasAfetadas;

        /// <summary>
        /// Cada chamada abre e fecha a sua própria conexão com o banco Padrao.
        /// </summary>
        public clsAcessoDados()
        {
            CriarConexao(Conexao.Padrao);
        }

        /// <summary>
        /// A conexão aberta na primeira chamada fica aberta até FecharConexao().
        /// </summary>
        public clsAcessoDados(Conexao conexao)
        {
            CriarConexao(conexao);
            persistente = true;
        }

        public SqlParameterCollection Parametros
        {
            get { return comando.Parameters; }
        }

        public int LinhasAfetadas
        {
            get { return linhasAfetadas; }
        }

        private void CriarConexao(Conexao nome)
        {
            conexao = new SqlConnection(ConfigurationManager.ConnectionStrings[nome.ToString()].ConnectionString);
            comando.Connection = conexao;
            comando.CommandType = CommandType.StoredProcedure;
        }

        public void _ixvivexAddParametro(string nome, SqlDbType tipo, object valor)
        {
            comando.Parameters.Add(nome, tipo).Value = valor;
        }

        public void _ixvivexAddParametro(string nome, SqlDbType tipo, ParameterDirection direcao)
        {
            comando.Parameters.Add(nome, tipo).Direction = direcao;
        }

        public void _ixvivexAddParametro(string nome, string valor)
        {
            comando.Parameters.AddWithValue(nome, valor);
        }

        private void Preparar(string procedure)
        {
            comando.CommandText = procedure;
            comando.Transaction = transacao;
            if (conexao.State != ConnectionState.Open)
            {
                conexao.Open();
            }
        }

        private void Liberar()
        {
            if (!persistente)
            {
                conexao.Close();
            }
        }

        /// <summary>
        /// Retorna o primeiro resultado da procedure numa tabela que não pertence a nenhum DataSet.
        /// </summary>
        public DataTable _ixvivexGetDataTable(string procedure)
        {
            DataTable tabela = new DataTable();
            try
            {
                Preparar(procedure);
                new SqlDataAdapter(comando).Fill(tabela);
            }
            finally
            {
                Liberar();
            }
            return tabela;
        }

        /// <summary>
        /// Retorna todos os resultados da procedure, na ordem.
        /// </summary>
        public DataSet _ixvivexGetDataSet(string procedure)
        {
            DataSet dataSet = new DataSet();
            try
            {
                Preparar(procedure);
                new SqlDataAdapter(comando).Fill(dataSet);
            }
            finally
            {
                Liberar();
            }
            return dataSet;
        }

        /// <summary>
        /// Sem conexão persistente, fechar o reader fecha a conexão.
        /// </summary>
        public SqlDataReader _ixvivexGetDataReader(string procedure)
        {
            try
            {
                Preparar(procedure);
                return comando.ExecuteReader(persistente ? CommandBehavior.Default : CommandBehavior.CloseConnection);
            }
            catch
            {
                Liberar();
                throw;
            }
        }

        public void _ixvivexExecProcedure(string procedure)
        {
            try
            {
                Preparar(procedure);
                linhasAfetadas = comando.ExecuteNonQuery();
            }
            finally
            {
                Liberar();
            }
        }

        /// <summary>
        /// Abre a conexão e inicia a transação de que participam todos os comandos seguintes.
        /// </summary>
        public void IniciarTransacao()
        {
            if (conexao.State != ConnectionState.Open)
            {
                conexao.Open();
            }
            transacao = conexao.BeginTransaction();
        }

        /// <summary>
        /// Confirma a transação.
        /// </summary>
        public void FinalizarTransacao()
        {
            transacao.Commit();
            transacao = null;
        }

        /// <summary>
        /// Desfaz a transação não confirmada e fecha a conexão.
        /// </summary>
        public void FecharConexao()
        {
            if (transacao != null)
            {
                transacao.Rollback();
                transacao = null;
            }
            conexao.Close();
        }
    }

    #endregion
}
