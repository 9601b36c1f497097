/*
 * Tests Sistema.getVersaoInternet in two ways. First it reads the version from the test database.
 * Then it runs in Entrada's domain with a connection string that cannot connect and a service URL
 * pointing at a local Servicos.Servidor, so the answer must come from the web service. Both paths
 * give a version numbered 0 for an unknown system.
 */
using System;
using System.IO;
using System.Xml.Linq;
using _ixvivex.Dominus;
using Xunit;

public class CoreSistemaTests
{
    [Fact]
    public void VersaoDoBancoEDoServicoQuandoOBancoFalha()
    {
        SqlServerTeste.Iniciar();
        SistemaConfiguracao versao = Sistema.getVersaoInternet(1);
        Assert.Equal(12, versao.NrVersao);
        Assert.Equal("2.0.12", versao.DsVersao);
        Assert.Equal("atualiza", versao.FtpUsuario);
        // An unknown system gives a configuration numbered 0 rather than null or an exception.
        Assert.Equal(0, Sistema.getVersaoInternet(99).NrVersao);

        Servicos.Servidor servicos = new Servicos.Servidor(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Servicos.dados.xml"));
        // Iniciar returns the port the server listens on, and that port goes into the service URL
        // below.
        int porta = servicos.Iniciar(0);
        try
        {
            // No server at the connection string's port: the web service answers.
            XElement extra = new XElement("x",
                new XElement("configSections", new XElement("sectionGroup", new XAttribute("name", "applicationSettings"),
                    new XAttribute("type", "System.Configuration.ApplicationSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"),
                    new XElement("section", new XAttribute("name", "_ixvivex.Dominus.Properties.Settings"),
                        new XAttribute("type", "System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089")))),
                new XElement("connectionStrings", new XElement("add", new XAttribute("name", "Padrao"),
                    new XAttribute("connectionString", "Data Source=127.0.0.1,1;Initial Catalog=alriria_Dominus;User ID=u;Password=p;Encrypt=false;Connect Timeout=2"))),
                new XElement("applicationSettings", new XElement("_ixvivex.Dominus.Properties.Settings",
                    new XElement("setting", new XAttribute("name", "_ixvivex_Dominus_VersaoSistema_VersaoSistema"), new XAttribute("serializeAs", "String"),
                        new XElement("value", "http://127.0.0.1:" + porta + "/VersaoSistema.asmx")))));
            // The extra elements are put ahead of appSettings in the config: a Padrao connection
            // string to port 1 with a two-second timeout, and the setting that holds the service
            // URL.
            Entrada.Executar(Entrada.Configuracao("52998224725"), VersaoDoServico, extra);
        }
        finally
        {
            // The server is stopped in finally, so a failed run in the domain still frees its
            // port.
            servicos.Parar();
        }
    }

    private static void VersaoDoServico()
    {
        SistemaConfiguracao versao = Sistema.getVersaoInternet(1);
        Assert.Equal(12, versao.NrVersao);
        Assert.Equal("2.0.12", versao.DsVersao);
        // This path checks FtpSenha where the database path checked FtpUsuario.
        Assert.Equal("atualiza", versao.FtpSenha);
        Assert.Equal(0, Sistema.getVersaoInternet(5).NrVersao);
    }
}
