using System;
using System.Collections.Specialized;
using System.IO;
using System.Web;
using System.Web.Hosting;

namespace _ixvivex.Web.Exemplo
{
	/// <summary>
	/// Runs in the ASP.NET application domain and processes one page request at a time.
	/// </summary>
	public class Host : MarshalByRefObject
	{
		public byte[] Processar(string pagina, string query, out int status, out NameValueCollection cabecalhos)
		{
			RequisicaoPagina requisicao = new RequisicaoPagina(pagina, query);
			HttpRuntime.ProcessRequest(requisicao);
			requisicao.fim.WaitOne();

			status = requisicao.status;
			cabecalhos = requisicao.cabecalhos;
			return requisicao.corpo.ToArray();
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}

	/// <summary>
	/// Keeps the status, headers and body that ASP.NET sends for the page.
	/// </summary>
	public class RequisicaoPagina : SimpleWorkerRequest
	{
		public int status = 200;
		public NameValueCollection cabecalhos = new NameValueCollection();
		public MemoryStream corpo = new MemoryStream();
		public System.Threading.ManualResetEvent fim = new System.Threading.ManualResetEvent(false);

		public RequisicaoPagina(string pagina, string query) : base(pagina, query, TextWriter.Null)
		{
		}

		public override void SendStatus(int statusCode, string statusDescription)
		{
			status = statusCode;
		}

		public override void SendKnownResponseHeader(int index, string value)
		{
			cabecalhos.Add(GetKnownResponseHeaderName(index), value);
		}

		public override void SendUnknownResponseHeader(string name, string value)
		{
			cabecalhos.Add(name, value);
		}

		public override void SendResponseFromMemory(byte[] data, int length)
		{
			corpo.Write(data, 0, length);
		}

		public override void EndOfRequest()
		{
			fim.Set();
		}
	}
}
