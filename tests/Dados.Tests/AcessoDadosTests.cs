/*
 * Tests of clsAcessoDados against the SQL Server that SqlServerTeste.Iniciar prepares. Each Fact
 * runs stored procedures through the object's kept parameter list and checks the DataTable,
 * DataSet or SqlDataReader it returns. Other Facts check that database errors reach the caller,
 * that output and return parameters can be read after the call, and how a transaction ends on
 * FinalizarTransacao or on FecharConexao. InserirLog and ContarLogs let the transaction Fact write
 * a log row and then count it from a separate object.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using _ixvivex.Dados;
using Xunit;

namespace Dados.Tests
{
    public class AcessoDadosTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each Fact, so Iniciar runs before every
        /// test.
        /// </summary>
        public AcessoDadosTests()
        {
            SqlServerTeste.Iniciar();
        }

        [Fact]
        public void ConsultaComParametrosRetornaTabela()
        {
            clsAcessoDados dados = new clsAcessoDados();
            dados._ixvivexAddParametro("@nu_cnpj", SqlDbType.VarChar, "11222333000181");
            DataTable produtos = dados._ixvivexGetDataTable("dbo.pr_Produto");
            Assert.Equal(new[] { 1, 2 }, produtos.Rows.Cast<DataRow>().Select(l => (int)l["sq_produto"]));

            // The parameters stay for the next call, and the table belongs to no DataSet.
            dados._ixvivexAddParametro("@fl_ativo", SqlDbType.Bit, false);
            DataTable inativos = dados._ixvivexGetDataTable("dbo.pr_Produto");
            Assert.Null(inativos.DataSet);
            // DataTableCollection.Add throws ArgumentException for a table that already belongs to
            // another DataSet, so this line would fail if the returned table were still owned by
            // one.
            new DataSet().Tables.Add(inativos);
            DataRow papel = inativos.Rows.Cast<DataRow>().Single();
            Assert.Equal("Papel A4 São Jorge", papel["nm_produto"]);
            Assert.Equal(27.90m, papel["vl_preco"]);
            Assert.Equal(new DateTime(2024, 3, 6), papel["dt_cadastro"]);
            Assert.Equal(false, papel["fl_ativo"]);

            // Values as text, as the reports send them.
            clsAcessoDados relatorio = new clsAcessoDados(clsAcessoDados.Conexao.DBFieldFactory_WorkStation);
            relatorio._ixvivexAddParametro("@dt_cadastro", "01/04/2024 08:00:00");
            relatorio._ixvivexAddParametro("@sq_produto", "3");
            // The two text values go without an SqlDbType, and the test expects the procedure to
            // still match product 3.
            Assert.Equal("Grampeador", relatorio._ixvivexGetDataSet("dbo.pr_Produto").Tables[0].Rows[0]["nm_produto"]);
            relatorio.FecharConexao();
        }

        [Fact]
        public void ReaderLeLinhasEFecha()
        {
            clsAcessoDados dados = new clsAcessoDados();
            dados._ixvivexAddParametro("@nm_produto", SqlDbType.VarChar, "grampeador");
            // The lowercase "grampeador" is expected to find the row named "Grampeador", so the
            // test relies on a case-insensitive comparison in the database.
            SqlDataReader dr = dados._ixvivexGetDataReader("alriria_Dominus.dbo.pr_Produto");
            Assert.True(dr.HasRows);
            Assert.True(dr.Read());
            Assert.Equal(3, dr["sq_produto"]);
            // Product 3 has no price, so the reader gives DBNull.Value, not null.
            Assert.Equal(DBNull.Value, dr["vl_preco"]);
            Assert.False(dr.Read());
            dr.Close();
            Assert.True(dr.IsClosed);
        }

        [Fact]
        public void ErroDoBancoChegaAoChamador()
        {
            clsAcessoDados dados = new clsAcessoDados();
            SqlException erro = Assert.Throws<SqlException>(() => dados._ixvivexExecProcedure("[alriria_Dominus].dbo.pd_Inexistente"));
            // 2812 is SQL Server's error number for a stored procedure that cannot be found.
            Assert.Equal(2812, erro.Number);

            dados._ixvivexAddParametro("@sq_produto", SqlDbType.Int, "x");
            // ThrowsAny accepts any exception type, because "x" can fail either when it is
            // converted to Int or when the command runs.
            Assert.ThrowsAny<Exception>(() => dados._ixvivexGetDataTable("dbo.pr_Produto"));
            // Clearing the kept parameters removes the bad value, so the same object can run the
            // procedure again with no filter and get all three products.
            dados.Parametros.Clear();
            Assert.Equal(3, dados._ixvivexGetDataTable("dbo.pr_Produto").Rows.Count);
        }

        [Fact]
        public void SaidaERetornoLidosDepoisDaChamada()
        {
            clsAcessoDados dados = new clsAcessoDados();
            dados._ixvivexAddParametro("@sg_formulario", SqlDbType.VarChar, "frmBem");
            // A parameter with direction ReturnValue receives the procedure's RETURN status, which
            // is read by its name after the call.
            dados._ixvivexAddParametro("ReturnValue", SqlDbType.Int, ParameterDirection.ReturnValue);
            dados._ixvivexExecProcedure("[alriria_Dominus].dbo.pd_ConsSistema_formulario");
            Assert.Equal(3, dados.Parametros["ReturnValue"].Value);
            // The test expects -1 after a procedure that only reads, and 1 after InserirLog adds
            // one row.
            Assert.Equal(-1, dados.LinhasAfetadas);

            int sqLog = InserirLog(dados);
            Assert.True(sqLog > 3);
            Assert.Equal(1, dados.LinhasAfetadas);
            Assert.Equal(1, ContarLogs(sqLog));
        }

        [Fact]
        public void TransacaoConfirmadaOuDesfeitaAoFechar()
        {
            clsAcessoDados confirmada = new clsAcessoDados(clsAcessoDados.Conexao.Padrao);
            confirmada.IniciarTransacao();
            int sqConfirmado = InserirLog(confirmada);
            confirmada.FinalizarTransacao();
            confirmada.FecharConexao();
            Assert.Equal(1, ContarLogs(sqConfirmado));

            // Every command joins the open transaction, reads too; closing without FinalizarTransacao undoes it.
            clsAcessoDados aberta = new clsAcessoDados(clsAcessoDados.Conexao.Padrao);
            aberta.IniciarTransacao();
            int sqDesfeito = InserirLog(aberta);
            aberta.Parametros.Clear();
            aberta._ixvivexAddParametro("@sq_log", SqlDbType.Int, sqDesfeito);
            Assert.Equal(1, aberta._ixvivexGetDataTable("dbo.pr_log").Rows.Count);
            aberta.FecharConexao();
            // ContarLogs uses a separate clsAcessoDados, so it sees only committed data: the
            // insert undone on close counts 0, and the committed one from above still counts 1.
            Assert.Equal(0, ContarLogs(sqDesfeito));
            Assert.Equal(1, ContarLogs(sqConfirmado));
        }

        private static int InserirLog(clsAcessoDados dados)
        {
            dados.Parametros.Clear();
            dados._ixvivexAddParametro("@sq_log", SqlDbType.Int, ParameterDirection.Output);
            dados.Parametros["@sq_log"].Size = 4;
            dados._ixvivexAddParametro("@nu_cnpj", SqlDbType.VarChar, "12345678000195");
            dados._ixvivexAddParametro("@tp_log", SqlDbType.Char, 'I');
            dados._ixvivexAddParametro("@sq_sistema", SqlDbType.Int, 3);
            dados._ixvivexAddParametro("@nu_cpf", SqlDbType.VarChar, "52998224725");
            dados._ixvivexAddParametro("@sq_grupoempresa", SqlDbType.Int, 1);
            dados._ixvivexExecProcedure("[alriria_Dominus].dbo.pd_InserirLog");
            return (int)dados.Parametros["@sq_log"].Value;
        }

        private static int ContarLogs(int sqLog)
        {
            clsAcessoDados dados = new clsAcessoDados();
            dados._ixvivexAddParametro("@sq_log", SqlDbType.Int, sqLog);
            return dados._ixvivexGetDataTable("dbo.pr_log").Rows.Count;
        }
    }
}
