/*
 * Sends an HTML message through clsEmail to a minimal SMTP server on a loopback port in a
 * background thread. The test then checks the envelope commands and decodes the subject and body
 * from the captured data. The server thread and the test share the command list and data buffer,
 * and the test reads them only after Join shows the session ended. The send runs in a separate
 * AppDomain whose configuration file names the chosen port. The domain, listener and file are
 * released in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using _ixvivex.Web;
using Xunit;

namespace Web.Tests
{
    public class EmailTests
    {
        // Answers one SMTP session and keeps the commands and the message data.
        static void Atender(TcpListener listener, List<string> comandos, StringBuilder dados)
        {
            // Only one client is accepted; the session ends on QUIT or when the client closes the
            // stream.
            using (TcpClient cliente = listener.AcceptTcpClient())
            {
                NetworkStream ns = cliente.GetStream();
                StreamReader r = new StreamReader(ns, Encoding.ASCII);
                // AutoFlush sends each reply at once and NewLine is CRLF, so the client sees every
                // reply line as soon as it is written.
                StreamWriter w = new StreamWriter(ns, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                w.WriteLine("220 127.0.0.1 SMTP");
                string linha;
                while ((linha = r.ReadLine()) != null)
                {
                    comandos.Add(linha);
                    // After DATA, the lines up to a lone dot are the message, stored with CRLF
                    // restored; the dot itself is not stored.
                    if (linha == "DATA")
                    {
                        w.WriteLine("354 fim com .");
                        while ((linha = r.ReadLine()) != ".")
                            dados.Append(linha).Append("\r\n");
                        w.WriteLine("250 aceita");
                    }
                    else if (linha == "QUIT")
                    {
                        w.WriteLine("221 tchau");
                        break;
                    }
                    else
                        w.WriteLine("250 ok");
                }
            }
        }

        /// <summary>
        /// Static and without captures so DoCallBack can run it in the other domain; the asserted
        /// commands show the third argument is the recipient and the fourth the sender.
        /// </summary>
        static void Enviar()
        {
            clsEmail email = new clsEmail("Proposta nº 12 enviada", "<p>Prezado <b>cliente</b>,</p><p>segue a proposta de preços.</p>", "compras@prefeitura.example", "vendas@fornecedor.example", "127.0.0.1");
            email._ixvivexEnviar();
        }

        [Fact]
        public void EnviaHtmlAoServidorSmtp()
        {
            // SmtpClient takes the port only from <mailSettings>, read once per domain: the send runs in a domain whose config names the free port.
            int porta = Servidor.PortaLivre();
            string config = Path.Combine(Path.GetTempPath(), "smtp" + porta + ".config");
            File.WriteAllText(config, "<configuration><system.net><mailSettings><smtp><network host=\"127.0.0.1\" port=\"" + porta + "\" /></smtp></mailSettings></system.net></configuration>");
            AppDomain dominio = AppDomain.CreateDomain("smtp", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });

            TcpListener listener = new TcpListener(IPAddress.Loopback, porta);
            listener.Start();
            List<string> comandos = new List<string>();
            StringBuilder dados = new StringBuilder();
            // Exceptions on the server thread are swallowed, and a background thread cannot keep
            // the process alive, so a broken session shows as a failed Join or missing commands.
            Thread t = new Thread(() => { try { Atender(listener, comandos, dados); } catch (Exception) { } });
            t.IsBackground = true;
            t.Start();
            try
            {
                dominio.DoCallBack(Enviar);
                // Waits at most 10 seconds for the session to end before the shared list and
                // buffer are read.
                Assert.True(t.Join(10000));
            }
            finally
            {
                listener.Stop();
                AppDomain.Unload(dominio);
                File.Delete(config);
            }
            Assert.Contains("MAIL FROM:<vendas@fornecedor.example>", comandos);
            Assert.Contains("RCPT TO:<compras@prefeitura.example>", comandos);
            string mensagem = dados.ToString();
            // The headers end at the first blank line; everything after it is the body.
            string cabecalho = mensagem.Substring(0, mensagem.IndexOf("\r\n\r\n"));
            // The subject is Q-encoded UTF-8: underscores stand for spaces and =XX for bytes, so
            // turning = into % lets UrlDecode restore nº.
            string assunto = Regex.Match(cabecalho, @"^Subject: =\?utf-8\?Q\?(.*)\?=\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase).Groups[1].Value;
            Assert.Equal("Proposta nº 12 enviada", System.Web.HttpUtility.UrlDecode(assunto.Replace("_", " ").Replace("=", "%"), Encoding.UTF8));
            Assert.Contains("Content-Type: text/html; charset=utf-8", cabecalho);
            Assert.Contains("Content-Transfer-Encoding: base64", cabecalho);
            // The body is one base64 block; trimming drops the blank line and trailing CRLF before
            // decoding.
            string corpo = Encoding.UTF8.GetString(Convert.FromBase64String(mensagem.Substring(cabecalho.Length).Trim()));
            Assert.Equal("<p>Prezado <b>cliente</b>,</p><p>segue a proposta de preços.</p>", corpo);
        }
    }
}
