using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

/// <summary>
/// Descrição resumida de funcoes
/// </summary>
namespace _ixvivex.Web
{
	public class clsFuncoes : Page
	{
	
		/// <summary>
		/// Gera um arquivo do Word
		/// </summary>
		public static void _3tngeraWord() 
		{
			// Cria um novo arquivo do Word
			try
			{ 
				// Must run inside a Web Forms request, because the handler is cast to Page.
				Page page = HttpContext.Current.Handler as Page;
				page.Response.Clear(); 
				page.Response.Buffer = true; 
				// Clearing and buffering first means nothing already written reaches the client
				// under the Word content type.
				page.Response.ContentType = "application/msword"; 
				page.Response.Charset = ""; 
				System.IO.StringWriter stringWrite = new System.IO.StringWriter(); 
				page.Response.Write(stringWrite.ToString()); 
			} 
			catch(Exception ex) 
			{ 
				throw new Exception( "Não foi possível gerar o arquivo do Word. Mensagem de Erro: " + ex.Message); 
			} 
		} 
	}
}
