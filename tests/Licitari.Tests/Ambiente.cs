using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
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
                    ConfigurationManager.RefreshSection("system.serviceModel/client");
                    // Mono's RefreshSection does nothing: its cached configuration is dropped so the file is read again.
                    FieldInfo campo = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
                    object sistema = campo == null ? null : campo.GetValue(null);
                    FieldInfo cache = sistema == null ? null : sistema.GetType().GetField("cfg", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (cache != null)
                    {
                        cache.SetValue(sistema, null);
                    }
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

        public static void Esperar(Func<bool> condicao)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condicao() && sw.ElapsedMilliseconds < 15000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Runs the action and closes each message box it opens from a timer; returns their caption
        /// and text.
        /// </summary>
        public static string Mensagens(Action acao)
        {
            List<string> textos = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 100;
                timer.Tick += delegate
                {
                    foreach (Form frm in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (frm.GetType().Name.Contains("MessageBox"))
                        {
                            textos.Add(frm.Text);
                            textos.AddRange(frm.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                                .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(frm)));
                            frm.Close();
                        }
                    }
                };
                timer.Start();
                acao();
                timer.Stop();
            }
            return string.Join("|", textos.Where(t => t != null));
        }

        public static T Controle<T>(Control frm, string nome) where T : Control
        {
            return (T)frm.Controls.Find(nome, true)[0];
        }

        public static T Campo<T>(object obj, string nome)
        {
            return (T)obj.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obj);
        }
    }
}
