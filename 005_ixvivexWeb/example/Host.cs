/*
 * Runs ASP.NET pages for requests that come from outside the application domain. Host is called
 * through a remoting proxy and builds one RequisicaoPagina per call. It passes that request to
 * HttpRuntime and blocks until ASP.NET signals the end. RequisicaoPagina serves the incoming
 * method, headers and body back to ASP.NET on demand, and it keeps the status, headers and body
 * bytes that ASP.NET sends for the page.
 */
using System;
using System.Collections.Generic;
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
		public byte[] Processar(string metodo, string pagina, string query, NameValueCollection cabecalhosRequisicao, byte[] corpoRequisicao, out int status, out NameValueCollection cabecalhos)
		{
			RequisicaoPagina requisicao = new RequisicaoPagina(metodo, pagina, query, cabecalhosRequisicao, corpoRequisicao);
			HttpRuntime.ProcessRequest(requisicao);
			// ProcessRequest can return before the page finishes, so this waits for EndOfRequest
			// before reading the results.
			requisicao.fim.WaitOne();

			status = requisicao.status;
			cabecalhos = requisicao.cabecalhos;
			return requisicao.corpo.ToArray();
		}

		public override object InitializeLifetimeService()
		{
			// A null lease means the remoting proxy held in the other domain never expires,
			// however long it sits idle.
			return null;
		}
	}

	/// <summary>
	/// Hands ASP.NET the request's method, headers and body, and keeps the status, headers and body that it sends for the page.
	/// </summary>
	public class RequisicaoPagina : SimpleWorkerRequest
	{
		private string metodo;
		private NameValueCollection cabecalhosRequisicao;
		private byte[] corpoRequisicao;
		public int status = 200;
		public NameValueCollection cabecalhos = new NameValueCollection();
		public MemoryStream corpo = new MemoryStream();
		public System.Threading.ManualResetEvent fim = new System.Threading.ManualResetEvent(false);

		/// <summary>
		/// Output goes to TextWriter.Null because the response bytes are kept in corpo by
		/// SendResponseFromMemory instead.
		/// </summary>
		public RequisicaoPagina(string metodo, string pagina, string query, NameValueCollection cabecalhosRequisicao, byte[] corpoRequisicao) : base(pagina, query, TextWriter.Null)
		{
			this.metodo = metodo;
			this.cabecalhosRequisicao = cabecalhosRequisicao;
			this.corpoRequisicao = corpoRequisicao;
		}

		public override string GetHttpVerbName()
		{
			return metodo;
		}

		public override string GetKnownRequestHeader(int index)
		{
			return cabecalhosRequisicao[GetKnownRequestHeaderName(index)];
		}

		/// <summary>
		/// Only headers that have no known index are listed here; for example, "X-Test" comes back
		/// as a pair, while "Host" is read through GetKnownRequestHeader.
		/// </summary>
		public override string[][] GetUnknownRequestHeaders()
		{
			List<string[]> desconhecidos = new List<string[]>();
			foreach (string nome in cabecalhosRequisicao.AllKeys)
			{
				if (GetKnownRequestHeaderIndex(nome) < 0)
				{
					desconhecidos.Add(new string[] { nome, cabecalhosRequisicao[nome] });
				}
			}
			return desconhecidos.ToArray();
		}

		public override byte[] GetPreloadedEntityBody()
		{
			return corpoRequisicao;
		}

		public override bool IsEntireEntityBodyIsPreloaded()
		{
			// The whole body is already in corpoRequisicao, so ASP.NET never needs to read more of
			// it.
			return true;
		}

		public override void SendStatus(int statusCode, string statusDescription)
		{
			status = statusCode;
		}

		public override void SendKnownResponseHeader(int index, string value)
		{
			// Add appends values, so a header sent twice keeps both values under one name.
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
