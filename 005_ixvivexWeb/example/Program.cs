using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Threading;
using System.Web.Hosting;

namespace _ixvivex.Web.Exemplo
{
	/// <summary>
	/// Serves the pages of the site folder on 127.0.0.1 through ASP.NET: mono _ixvivex.Web.Exemplo.exe porta
	/// </summary>
	public class Program
	{
		public static void Main(string[] args)
		{
			// The port must be the first argument; without it, args[0] throws.
			int porta = Convert.ToInt32(args[0]);
			string pastaSite = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site");

			HttpListener listener = Iniciar(porta, pastaSite);
			Console.WriteLine("http://127.0.0.1:" + porta + "/Default.aspx");
			Console.WriteLine("Pressione Enter para encerrar.");
			Console.ReadLine();
			listener.Stop();
		}

		public static HttpListener Iniciar(int porta, string pastaSite)
		{
			Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", pastaSite);

			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + porta + "/");
			listener.Start();

			Thread thread = new Thread(delegate()
			{
				while (listener.IsListening)
				{
					HttpListenerContext contexto;
					try
					{
						contexto = listener.GetContext();
					}
					catch (Exception)
					{
						// Any failure of GetContext, including the one caused by Stop, ends the
						// thread.
						break;
					}
					Atender(host, contexto);
				}
			});
			thread.IsBackground = true;
			thread.Start();

			return listener;
		}

		private static void Atender(Host host, HttpListenerContext contexto)
		{
			int status;
			NameValueCollection cabecalhos;
			MemoryStream corpoRequisicao = new MemoryStream();
			contexto.Request.InputStream.CopyTo(corpoRequisicao);
			// "/Default.aspx?a=1" becomes the page "Default.aspx" and the query "a=1".
			byte[] corpo = host.Processar(contexto.Request.HttpMethod, contexto.Request.Url.AbsolutePath.TrimStart('/'), contexto.Request.Url.Query.TrimStart('?'), contexto.Request.Headers, corpoRequisicao.ToArray(), out status, out cabecalhos);

			HttpListenerResponse resposta = contexto.Response;
			resposta.StatusCode = status;
			foreach (string nome in cabecalhos.AllKeys)
			{
				if (nome == "Content-Type")
				{
					resposta.ContentType = cabecalhos[nome];
				}
				else if (nome != "Content-Length")
				{
					resposta.AddHeader(nome, cabecalhos[nome]);
				}
			}
			resposta.ContentLength64 = corpo.Length;
			resposta.OutputStream.Write(corpo, 0, corpo.Length);
			resposta.Close();
		}
	}
}
