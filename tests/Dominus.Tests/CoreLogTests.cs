/*
 * Tests Log, the record of inserts, updates and deletions. One Fact writes a NotaFiscal with two
 * item rows inside Entrada's domain and reads the entries back with ConsultarLog and
 * ConsultarDadosLog. The other checks the filters of the log queries and the table and field lists
 * of Consultar and getObjetos against the data that SqlServerTeste.Iniciar loads.
 */
using System;
using System.Data;
using System.Linq;
using _ixvivex.Dominus;
using _ixvivex.Dominus.Exemplo;
using Xunit;

public class CoreLogTests
{
    [Fact]
    public void GravaRegistroComFilhosEAsConsultasOAcham()
    {
        // Runs in a domain whose config holds CPF 52998224725, and the log rows then name the user
        // Maria da Silva.
        Entrada.Executar(Entrada.Configuracao("52998224725"), Gravar);
    }

    private static void Gravar()
    {
        SqlServerTeste.Iniciar();
        NotaFiscal nota = new NotaFiscal { NuCnpj = "12345678000195", SqNota = 77, DtEmissao = new DateTime(2026, 3, 5), VlTotal = 13.5m, TpNota = "S", ItensNota = new DataTable() };
        nota.ItensNota.Columns.Add("nu_cnpj");
        nota.ItensNota.Columns.Add("sq_nota", typeof(int));
        nota.ItensNota.Columns.Add("sq_item", typeof(int));
        nota.ItensNota.Columns.Add("ds_item");
        nota.ItensNota.Columns.Add("tp_item");
        nota.ItensNota.Columns.Add("vl_item", typeof(decimal));
        // The items leave nu_cnpj null and sq_nota 0, and their logged values below carry neither
        // field, only sq_item onward.
        nota.ItensNota.Rows.Add(null, 0, 1, "Caneta", "P", 3.5m);
        nota.ItensNota.Rows.Add(null, 0, 2, "Revisão", "S", 10m);

        Log log = new Log(nota);
        // The test turns Assincrono off before writing and reads SqLog right after each Gravar.
        log.Assincrono = false;
        log.Gravar(Evento.Inserir);
        int sqInclusao = log.SqLog;
        // A second write of the same Log sends only its own rows.
        log.Gravar(Evento.Atualizar);
        Assert.True(log.SqLog > sqInclusao);

        // "sq_nota:77|" filters by key value, and both entries of this note come back in write
        // order, insert then update.
        DataTable logs = Log.ConsultarLog(1, "Nota_Fiscal", "12345678000195", "T", "", "", "", "", "sq_nota:77|", "");
        Assert.Equal(new[] { "I", "A" }, logs.Rows.Cast<DataRow>().Select(r => r["tp_log"].ToString()));
        Assert.Equal("Nota Fiscal", logs.Rows[0]["ds_operacao"]);
        Assert.Equal("Maria da Silva", logs.Rows[0]["nm_usuario"]);
        Assert.Equal("nu_cnpj:12345678000195|sq_nota:77|", logs.Rows[0]["ds_valorChave"]);

        DataTable dados = Log.ConsultarDadosLog(1, "Nota_Fiscal", "12345678000195", log.SqLog);
        DataRow[] pai = dados.Select("fl_filho = '0'");
        DataRow[] filhos = dados.Select("fl_filho = '1'");
        Assert.Single(pai);
        // Dates and decimals appear day-first and with a comma, so 13.5m shows as 13,5.
        // fl_cancelada, never set, is logged as False.
        Assert.Equal("nu_cnpj:12345678000195|sq_nota:77|dt_emissao:05/03/2026 00:00:00|vl_total:13,5|fl_cancelada:False|tp_nota:S|", pai[0]["ds_valorCampos"]);
        Assert.Equal(new[] { "sq_item:1|ds_item:Caneta|tp_item:P|vl_item:3,5|", "sq_item:2|ds_item:Revisão|tp_item:S|vl_item:10|" }, filhos.Select(r => r["ds_valorCampos"].ToString()));
        Assert.Equal("Itens da Nota", filhos[0]["nm_exibicao"]);
    }

    [Fact]
    public void ConsultasDoLogFiltram()
    {
        SqlServerTeste.Iniciar();
        // The period goes only when given.
        Assert.Equal(new[] { 2 }, Logs(Log.ConsultarLog(1, "Todas", "12345678000195", "T", "", "", "01/03/2026", "31/03/2026", "", "fl_cancelada:True|")));

        Assert.Equal(new[] { "Nota_Fiscal", "Itens_Nota", "Empenho" }, Tabelas(Log.Consultar("", 1)));
        // Passing true leaves Itens_Nota out of the list.
        Assert.Equal(new[] { "Nota_Fiscal", "Empenho" }, Tabelas(Log.Consultar("", 1, true)));
        Assert.Equal(new[] { "Itens_Nota" }, Tabelas(Log.Consultar("Itens", 1)));

        DataTable objetos = Log.getObjetos(1, "alriria_Contabil");
        DataRow tipo = objetos.Select("nm_campo = 'tp_nota'")[0];
        Assert.Equal("sq_nota|dt_emissao|fl_cancelada|tp_nota|", tipo["ds_pesquisa"]);
        Assert.Equal("E:Entrada|S:Saída|", tipo["ds_tipo"]);
        Assert.False((bool)tipo["fl_operacao"]);
        // alriria_Contabil has 16 field rows and alriria_Patrimonio has none. The overload with a
        // table name narrows the list to the 4 fields of Itens_Nota.
        Assert.Equal(16, objetos.Rows.Count);
        Assert.Equal(0, Log.getObjetos(1, "alriria_Patrimonio").Rows.Count);
        Assert.Equal(4, Log.getObjetos("1", "alriria_Contabil", "Itens_Nota").Rows.Count);

        // The entry of a deletion holds its key values only.
        DataTable exclusao = Log.ConsultarDadosLog(1, "Empenho", "12345678000195", 3);
        Assert.Equal("nu_cnpj:12345678000195|dt_ano:2026|fl_anulado:False|sq_empenho:42|", exclusao.Rows[0]["ds_valorCampos"]);
    }

    private static int[] Logs(DataTable dt)
    {
        return dt.Rows.Cast<DataRow>().Select(r => (int)r["sq_log"]).ToArray();
    }

    private static string[] Tabelas(DataTable dt)
    {
        return dt.Rows.Cast<DataRow>().Select(r => r["nm_tabela"].ToString()).ToArray();
    }
}
