/*
 * Renders pages of a test site through the Site fixture and checks the markup that the
 * _ixvivex.Web helpers produce: input masks, row colours, alert scripts and a Word export. The
 * Site instance is supplied by xUnit through the Site collection. Each test also calls a helper
 * directly and checks the message of the exception it throws in that case.
 */
using System;
using _ixvivex.Web;
using Xunit;

namespace Web.Tests
{
    [Collection("Site")]
    public class PaginasTests
    {
        readonly Site site;

        public PaginasTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void MascarasCoresEMensagens()
        {
            string html = site.Pagina("Pagina.aspx");
            // Each mask sets maxlength to the mask's length, 14 for 999.999.999-99, and hooks
            // txtBoxFormat on keypress, with single quotes encoded as &#39;.
            Assert.Contains("maxlength=\"14\" name=\"txtCpf\" id=\"txtCpf\" onkeypress=\"return txtBoxFormat(document.forms[0], this.id, &#39;999.999.999-99&#39;, event);\" OnFocus=\"AtivaCor(this.name)\" OnBlur=\"DesativaCor(this.name)\"", html);
            Assert.Contains("maxlength=\"10\" name=\"txtCep\" id=\"txtCep\" onkeypress=\"return txtBoxFormat(document.forms[0], this.id, &#39;99.999-999&#39;, event);\"", html);
            Assert.Contains("maxlength=\"13\" name=\"txtTel\" id=\"txtTel\" onkeypress=\"return txtBoxFormat(document.forms[0], this.id, &#39;(99)9999-9999&#39;, event);\"", html);
            Assert.Contains("maxlength=\"18\" name=\"txtCnpj\" id=\"txtCnpj\" onkeypress=\"return txtBoxFormat(document.forms[0], this.id, &#39;99.999.999/9999-99&#39;, event);\"", html);
            Assert.Contains("maxlength=\"10\" name=\"txtData\" id=\"txtData\" onkeypress=\"return txtBoxFormat(document.forms[0], this.id, &#39;99/99/9999&#39;, event);\"", html);
            // The currency field gets no maxlength and passes its two separators to
            // currencyFormat.
            Assert.Contains("<input type=\"text\" name=\"txtValor\" id=\"txtValor\" onkeypress=\"return(currencyFormat(this,&#39;.&#39;,&#39;,&#39;,event))\" />", html);
            Assert.Contains("maxlength=\"5\" name=\"txtHora\" id=\"txtHora\" onkeypress=\"return txtBoxFormat(document.forms[0], this.id, &#39;99:99&#39;, event);\"", html);
            // Rows share the hover colour and alternate the mouse-out colour, white then grey;
            // line endings are normalised so the check holds on either platform.
            Assert.Contains("<tr onmouseover=\"$c(this, &#39;#ffff99&#39;)\" onmouseout=\"$c(this, &#39;#ffffff&#39;)\">\n\t\t\t<td>um</td>", html.Replace("\r\n", "\n"));
            Assert.Contains("<tr onmouseover=\"$c(this, &#39;#ffff99&#39;)\" onmouseout=\"$c(this, &#39;#eeeeee&#39;)\">\n\t\t\t<td>dois</td>", html.Replace("\r\n", "\n"));
            Assert.Contains("alert('Proposta \\u0027salva\\u0027');self.location='Lista.aspx?id=1';", html);

            // Double quotes in an alert are escaped with a backslash.
            Assert.Contains("alert('Sem \\\"ajax\\\"');", site.Pagina("SemAjax.aspx"));

            // A null grid makes the row colouring throw a plain Exception with this fixed message.
            Exception ex = Assert.Throws<Exception>(() => clsDesign._ixvivexBgLinhaGridView(null, "#ffff99", "#ffffff", "#eeeeee"));
            Assert.Equal("Não foi possível formatar as linhas do DataGrid. Observe as configurações do Grid.", ex.Message);
        }

        [Fact]
        public void GeraWord()
        {
            int status;
            string contentType;
            // This overload also returns the status code and the content type.
            string html = site.Pagina("Word.aspx", out status, out contentType);
            Assert.Equal(200, status);
            Assert.Equal("application/msword", contentType);
            // The word antes must not appear in the response, while the report heading does.
            Assert.DoesNotContain("antes", html);
            Assert.Contains("<h1>Relatório de propostas</h1>", html);

            // Called directly with no arguments, the export throws, and its message starts with
            // this prefix before the error text.
            Exception ex = Assert.Throws<Exception>(() => clsFuncoes._3tngeraWord());
            Assert.StartsWith("Não foi possível gerar o arquivo do Word. Mensagem de Erro: ", ex.Message);
        }
    }
}
