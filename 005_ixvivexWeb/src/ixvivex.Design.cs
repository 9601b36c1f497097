/*
 * A Page base class whose helpers attach client-side JavaScript handlers to server controls: input
 * masks on text boxes, colour changes on focus and blur, and hover colours on GridView rows. The
 * script functions named in the attributes (txtBoxFormat, currencyFormat, AtivaCor, DesativaCor,
 * $c) must exist in the rendered page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace _ixvivex.Web
{
	public class clsDesign : Page
	{
		public enum Mascara { CPF, CEP, TelDDD, CNPJ, DATA, MONEY, HORA };

		/// <summary>
		/// Every mask except MONEY also sets MaxLength to the pattern's length; for example,
		/// '999.999.999-99' is 14 characters. Any exception is replaced by a generic one that does
		/// not keep the original.
		/// </summary>
		public void _ixvivexMascara(TextBox txt, Mascara tipoMascara)
		{
			try
			{
				switch (tipoMascara)
				{
					case Mascara.CPF:
						txt.Attributes.Add("onkeypress", "return txtBoxFormat(document.forms[0], this.id, '999.999.999-99', event);");
						txt.MaxLength = 14;
						break;
					case Mascara.CEP:
						txt.Attributes.Add("onkeypress", "return txtBoxFormat(document.forms[0], this.id, '99.999-999', event);");
						txt.MaxLength = 10;
						break;
					case Mascara.TelDDD:
						txt.Attributes.Add("onkeypress", "return txtBoxFormat(document.forms[0], this.id, '(99)9999-9999', event);");
						txt.MaxLength = 13;
						break;
					case Mascara.DATA:
						txt.Attributes.Add("onkeypress", "return txtBoxFormat(document.forms[0], this.id, '99/99/9999', event);");
						txt.MaxLength = 10;
						break;
					case Mascara.CNPJ:
						txt.Attributes.Add("onkeypress", "return txtBoxFormat(document.forms[0], this.id, '99.999.999/9999-99', event);");
						txt.MaxLength = 18;
						break;
					case Mascara.MONEY:
						txt.Attributes.Add("onkeypress", "return(currencyFormat(this,'.',',',event))");
						break;
					case Mascara.HORA:
						txt.Attributes.Add("onkeypress", "return txtBoxFormat(document.forms[0], this.id, '99:99', event);");
						txt.MaxLength = 5;
						break;
				}
			}
			catch (Exception)
			{
				throw new Exception("Não foi possível definir a máscara para o TextBox.");
			}
		}

		public void _ixvivexBgTextBox(TextBox txt)
		{
			txt.Attributes.Add("OnFocus", "AtivaCor(this.name)");
			txt.Attributes.Add("OnBlur", "DesativaCor(this.name)");
		}

		/// <summary>
		/// Only rows present in gv.Rows at the time of the call get handlers, so call it after
		/// binding. Index 0 is the first row and gets corImpar, so the 1st, 3rd and 5th rows as the
		/// user counts them use corImpar, and the others use corPar.
		/// </summary>
		public static void _ixvivexBgLinhaGridView(GridView gv, string mudaCor, string corImpar, string corPar)
		{
			try
			{
				for (int i = 0; i < gv.Rows.Count; i++)
				{
					gv.Rows[i].Attributes.Add("onmouseover", "$c(this, '" + HttpUtility.JavaScriptStringEncode(mudaCor) + "')");

					if ((i % 2) == 0)
					{
						gv.Rows[i].Attributes.Add("onmouseout", "$c(this, '" + HttpUtility.JavaScriptStringEncode(corImpar) + "')");
					}
					else
					{
						gv.Rows[i].Attributes.Add("onmouseout", "$c(this, '" + HttpUtility.JavaScriptStringEncode(corPar) + "')");
					}
				}
			}
			catch (Exception)
			{
				throw new Exception("Não foi possível formatar as linhas do DataGrid. Observe as configurações do Grid.");
			}
		}

	}
}
