using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

/// <summary>
/// Starts one SqlServer stand-in per AppDomain on a free port of 127.0.0.1 and points the connection strings
/// Padrao and DBFieldFactory_WorkStation of the running configuration at it; stops it when the domain unloads.
/// </summary>
public static class SqlServerTeste
{
    private static SqlServer.Servidor servidor;

    public static void Iniciar()
    {
        lock (typeof(SqlServerTeste))
        {
            if (servidor != null)
            {
                return;
            }
            string pasta = Path.GetDirectoryName(typeof(SqlServer.Servidor).Assembly.Location);
            servidor = new SqlServer.Servidor(Path.Combine(pasta, "dados.xml"));
            string texto = "Data Source=127.0.0.1," + servidor.Iniciar(0) + ";Initial Catalog=alriria_Dominus;User ID=u;Password=p;Encrypt=false";
            AppDomain.CurrentDomain.DomainUnload += (s, e) => servidor.Parar();

            string arquivo = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            // With no configuration file, a bare configuration root is built, and Save creates the
            // file.
            XDocument config = File.Exists(arquivo) ? XDocument.Load(arquivo) : new XDocument(new XElement("configuration"));
            XElement conexoes = config.Root.Element("connectionStrings");
            if (conexoes == null)
            {
                config.Root.Add(conexoes = new XElement("connectionStrings"));
            }
            foreach (string nome in new[] { "Padrao", "DBFieldFactory_WorkStation" })
            {
                // Existing entries with this name are removed first, so each name appears once.
                conexoes.Elements().Where(e => (string)e.Attribute("name") == nome).Remove();
                conexoes.Add(new XElement("add", new XAttribute("name", nome), new XAttribute("connectionString", texto)));
            }
            config.Save(arquivo);
            // Without this, the configuration still serves the connection strings it had before
            // the save.
            Configuracao.Reler("connectionStrings");
        }
    }
}
