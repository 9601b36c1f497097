/*
 * Runs RequisicaoWeb against an HttpListener on a free loopback port, served by a background
 * thread that answers exactly three requests: the GET to /consulta, its redirect to /resultado,
 * and the POST to /enviar. The GET must follow the redirect, keep the cookie set on it, unzip the
 * gzip body, decode it as UTF-8, and report the final address and content type through its ref
 * parameters. The POST reuses the same RequisicaoWeb, so its check of the echoed cookie depends on
 * the GET having run first.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using _ixvivex.Web;
using Xunit;

namespace Web.Tests
{
    public class RequisicaoWebTests
    {
        // /consulta redirects with a cookie, /resultado answers in gzip and UTF-8, /enviar echoes the form and the cookie in ISO-8859-1.
        static void Atender(HttpListenerContext ctx)
        {
            HttpListenerRequest req = ctx.Request;
            HttpListenerResponse resp = ctx.Response;
            byte[] corpo;
            if (req.Url.AbsolutePath == "/consulta")
            {
                resp.AppendHeader("Set-Cookie", "sessao=abc123; path=/");
                // The query is carried into the redirect target so the cnpj parameter reaches
                // /resultado.
                resp.Redirect("http://127.0.0.1:" + req.Url.Port + "/resultado?" + req.Url.Query.TrimStart('?'));
                corpo = new byte[0];
            }
            else if (req.Url.AbsolutePath == "/resultado")
            {
                MemoryStream ms = new MemoryStream();
                // The GZipStream is disposed before ms.ToArray so the compressed data and gzip
                // trailer are written out; reading earlier would give a truncated body.
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                {
                    byte[] texto = Encoding.UTF8.GetBytes("cnpj=" + req.QueryString["cnpj"] + ";Licitação+Preço");
                    gz.Write(texto, 0, texto.Length);
                }
                corpo = ms.ToArray();
                resp.AddHeader("Content-Encoding", "gzip");
                resp.ContentType = "text/html; charset=utf-8";
            }
            else
            {
                // A url-encoded form is plain ASCII, so ASCII reads it whole, and the percent
                // escapes are decoded as ISO-8859-1 on the next line.
                string form = new StreamReader(req.InputStream, Encoding.ASCII).ReadToEnd();
                NameValueCollection valores = System.Web.HttpUtility.ParseQueryString(form, Encoding.GetEncoding("iso-8859-1"));
                // The reply joins the request content type, both fields and the Cookie header with
                // ";" so one string checks all four.
                corpo = Encoding.GetEncoding("iso-8859-1").GetBytes(req.ContentType + ";" + valores["descricao"] + ";" + valores["qtd"] + ";" + req.Headers["Cookie"]);
                resp.ContentType = "text/plain";
            }
            resp.ContentLength64 = corpo.Length;
            resp.OutputStream.Write(corpo, 0, corpo.Length);
            resp.Close();
        }

        [Fact]
        public async Task GetEPostGuardamCookieELeemGzip()
        {
            int porta = Servidor.PortaLivre();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + porta + "/");
            listener.Start();
            // Three iterations match the three requests; once listener.Stop runs, GetContext
            // throws and the catch ends the thread quietly.
            Thread t = new Thread(() => { try { for (int n = 0; n < 3; n++) Atender(listener.GetContext()); } catch (Exception) { } });
            t.IsBackground = true;
            t.Start();
            try
            {
                RequisicaoWeb requisicao = new RequisicaoWeb();
                Uri uri = new Uri("http://127.0.0.1:" + porta + "/consulta");
                string contentType = null;
                NameValueCollection parametros = new NameValueCollection();
                parametros["cnpj"] = "12345678000195";
                // Task.Run plus a 20-second Task.Delay turns a Get that hangs on the gzip reply
                // into a failed test; uri and contentType are captured locals, so the values Get
                // writes through ref are seen afterwards.
                Task<string> get = Task.Run(() => requisicao.Get(ref uri, ref contentType, parametros));
                Assert.True(get == await Task.WhenAny(get, Task.Delay(20000)), "Get did not end on a gzip reply");
                Assert.Equal("cnpj=12345678000195;Licitação+Preço", await get);
                // uri now holds the redirect target, not /consulta.
                Assert.Equal("/resultado?cnpj=12345678000195", uri.PathAndQuery);
                Assert.Equal("text/html; charset=utf-8", contentType);

                uri = new Uri("http://127.0.0.1:" + porta + "/enviar");
                parametros = new NameValueCollection();
                parametros["descricao"] = "Razão Social + Cia";
                parametros["qtd"] = "2";
                string post = requisicao.Post(ref uri, ref contentType, parametros);
                // The "+" and accented characters survive the round trip, and sessao=abc123 is the
                // cookie kept from the GET's redirect.
                Assert.Equal("application/x-www-form-urlencoded;Razão Social + Cia;2;sessao=abc123", post);
                Assert.Equal("text/plain", contentType);
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
