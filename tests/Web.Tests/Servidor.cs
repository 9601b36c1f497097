/*
 * Supplies free loopback ports and the Site fixture. Site starts the example's host on such a port
 * over the site folder beside the test binaries, and its Pagina overloads fetch a page's body,
 * status and content type. xUnit builds one Site for the "Site" collection and disposes it
 * afterwards, stopping the listener.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace Web.Tests
{
    static class Servidor
    {
        public static int PortaLivre()
        {
            // Port 0 lets the system choose a free port, which is read and then released for the
            // caller to bind.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return porta;
        }
    }

    // The site folder beside the tests (the example's page and the test pages) served by the example's host.
    public class Site : IDisposable
    {
        readonly int porta = Servidor.PortaLivre();
        readonly HttpListener listener;

        public Site()
        {
            listener = _ixvivex.Web.Exemplo.Program.Iniciar(porta, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site"));
        }

        public string Pagina(string caminho, out int status, out string contentType)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + porta + "/" + caminho);
            req.Timeout = 60000;
            HttpWebResponse resp;
            try
            {
                resp = (HttpWebResponse)req.GetResponse();
            }
            catch (WebException ex)
            {
                // An error status makes GetResponse throw, and the exception's Response still
                // holds the page, so 500 bodies can be read.
                resp = (HttpWebResponse)ex.Response;
            }
            using (resp)
            {
                status = (int)resp.StatusCode;
                contentType = resp.ContentType;
                // The body is decoded as UTF-8 whatever content type the page reports.
                return new StreamReader(resp.GetResponseStream(), Encoding.UTF8).ReadToEnd();
            }
        }

        public string Pagina(string caminho)
        {
            int status;
            string contentType;
            string html = Pagina(caminho, out status, out contentType);
            // Pages checked through this overload must answer 200, so tests that expect errors use
            // the out overload.
            Assert.Equal(200, status);
            return html;
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }

    /// <summary>
    /// Binds the "Site" name used by test classes to one shared Site instance.
    /// </summary>
    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }
}
