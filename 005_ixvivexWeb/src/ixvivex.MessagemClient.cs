/*
 * Shows a browser alert on the page handling the current request, optionally followed by
 * navigation to Pagina through self.location. The plain overloads register through ScriptManager
 * so the script also runs after partial postbacks, and the SemAjax overloads use the page's
 * ClientScript. All of them use the key "Msg" with the page type, so a second registration with
 * that key in the same request adds no second script.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace _ixvivex.Web
{
	public class clsMessage : Page
	{
		public static void _ixvivexMensagem(string Mensagem)
		{
			Page page = HttpContext.Current.Handler as Page;
			ScriptManager.RegisterStartupScript(page, page.GetType(), "Msg", "alert('" + HttpUtility.JavaScriptStringEncode(Mensagem) + "');", true);
		}

		public static void _ixvivexMensagem(string Mensagem, string Pagina)
		{
			Page page = HttpContext.Current.Handler as Page;
			ScriptManager.RegisterStartupScript(page, page.GetType(), "Msg", "alert('" + HttpUtility.JavaScriptStringEncode(Mensagem) + "');self.location='" + HttpUtility.JavaScriptStringEncode(Pagina) + "';", true);
		}

		public static void _ixvivexMensagemSemAjax(string Mensagem)
		{
			Page page = HttpContext.Current.Handler as Page;
			page.ClientScript.RegisterStartupScript(page.GetType(), "Msg", "alert('" + HttpUtility.JavaScriptStringEncode(Mensagem) + "');", true);
		}

		public static void _ixvivexMensagemSemAjax(string Mensagem, string Pagina)
		{
			Page page = HttpContext.Current.Handler as Page;
			page.ClientScript.RegisterStartupScript(page.GetType(), "Msg", "alert('" + HttpUtility.JavaScriptStringEncode(Mensagem) + "');self.location='" + HttpUtility.JavaScriptStringEncode(Pagina) + "';", true);
		}

	}
}
