using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Licitari.Tests
{
    /// <summary>
    /// The Servicos stand-in on a free port of 127.0.0.1 with the WSLicitariSoap endpoint of the running
    /// configuration pointed at it, an empty Storage beside the assemblies, and forms driven on their own thread.
    /// </summary>
    static class Ambiente
    {
        private static Servicos.Servidor servidor;

        public static void Preparar()
        {
            lock (typeof(Ambiente))
            {
                if (servidor == null)
                {
                    string pasta = Path.GetDirectoryName(typeof(Servicos.Servidor).Assembly.Location);
                    servidor = new Servicos.Servidor(Path.Combine(pasta, "dados.xml"));
                    int porta = servidor.Iniciar(0);
                    AppDomain.CurrentDomain.DomainUnload += (s, e) => servidor.Parar();

                    string arquivo = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                    XDocument config = XDocument.Load(arquivo);
                    XElement endpoint = config.Descendants("endpoint").First(e => (string)e.Attribute("name") == "WSLicitariSoap");
                    endpoint.SetAttributeValue("address", "http://127.0.0.1:" + porta + "/WSLicitari.asmx");
                    config.Save(arquivo);
                    Configuracao.Reler("system.serviceModel/client");
                }
            }
            File.Delete(_ixvivex.Util.Funcoes.getPathByAssembly() + "Storage.licitari");
            typeof(Storage).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            frmPrincipal.nuCnpjCpfForneCredor = null;
        }

        private static BlockingCollection<Action> filaUI;

        /// <summary>
        /// Runs the body on the one STA thread that holds every form of the run (Mono posts a
        /// BackgroundWorker's completion to the first thread that made a control); rethrows what it throws.
        /// </summary>
        public static void NaThreadUI(Action corpo)
        {
            lock (typeof(Ambiente))
            {
                if (filaUI == null)
                {
                    filaUI = new BlockingCollection<Action>();
                    Thread thread = new Thread(() =>
                    {
                        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                        foreach (Action acao in filaUI.GetConsumingEnumerable())
                        {
                            acao();
                        }
                    });
                    thread.IsBackground = true;
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                }
            }
            Exception erro = null;
            using (ManualResetEvent fim = new ManualResetEvent(false))
            {
                filaUI.Add(() =>
                {
                    try
                    {
                        corpo();
                    }
                    catch (Exception ex)
                    {
                        erro = ex;
                    }
                    fim.Set();
                });
                fim.WaitOne();
            }
            if (erro != null)
            {
                throw new TargetInvocationException(erro);
            }
        }
    }
}
