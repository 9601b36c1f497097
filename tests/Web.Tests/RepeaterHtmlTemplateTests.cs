/*
 * Checks the repeater's Html templates by asking the shared Site for Repeater.aspx with query
 * strings that pick the template file, the product count, word limits, batch size and a named
 * template. Each case compares the whole returned HTML, so any change in spacing or markup breaks
 * it. Error cases read the status through the out overload of Pagina, because the plain overload
 * asserts 200.
 */
using Xunit;

namespace Web.Tests
{
    // The templates are read through the page's Server.MapPath, so they are filled in site/Repeater.aspx,
    // from the first qtd of five products (the second with no Unidade).
    [Collection("Site")]
    public class RepeaterHtmlTemplateTests
    {
        /// <summary>
        /// Shared fixture from the "Site" collection, which xUnit passes to the constructor, so
        /// every test here talks to the same running host.
        /// </summary>
        readonly Site site;

        public RepeaterHtmlTemplateTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void SimplesComLimiteDePalavrasELotes()
        {
            // With palavras=2 the first name is cut to two words plus " ...", and its bold tag is
            // gone from the result; tag=ul wraps the items in a ul, and the second product's
            // missing Unidade leaves empty parentheses.
            Assert.Equal("<ul><li>Papel sulfite ... (UN)</li><li>Caneta azul ... ()</li></ul>",
                site.Pagina("Repeater.aspx?fonte=~/Templates/Simples.htm&qtd=2&palavras=2&tag=ul"));
            // With lote=2 two products share a row, so qtd=3 gives a second row with one product,
            // and its unfilled cell keeps the literal [nome].
            Assert.Equal("<tr><td>Papel <b>sulfite</b> A4 75 g</td><td>Caneta azul</td></tr><tr><td>Grampeador de mesa</td><td>[nome]</td></tr>",
                site.Pagina("Repeater.aspx?fonte=~/Templates/Lote.htm&qtd=3&lote=2"));
            // A word-limited property that holds null fills in as empty.
            Assert.Equal("<li>Papel <b>sulfite</b> A4 75 g (UN ...)</li><li>Caneta azul ()</li>",
                site.Pagina("Repeater.aspx?fonte=~/Templates/Simples.htm&qtd=2&palavrasUnidade=1"));
            // The word limit on Unidade leaves this output the same as without it.
            Assert.Equal("<tr><td>Papel <b>sulfite</b> A4 75 g</td><td>Caneta azul</td></tr><tr><td>Grampeador de mesa</td><td>[nome]</td></tr>",
                site.Pagina("Repeater.aspx?fonte=~/Templates/Lote.htm&qtd=3&lote=2&palavrasUnidade=1"));

            int status;
            string contentType;
            // mapa=0 makes the page fail; the body is read anyway and carries the message with
            // accents as numeric HTML entities.
            string erro = site.Pagina("Repeater.aspx?fonte=~/Templates/Simples.htm&qtd=2&mapa=0", out status, out contentType);
            Assert.Equal(500, status);
            Assert.Contains("&#201; necess&#225;rio efetuar o mapeamento do template Html.", erro);
        }

        [Fact]
        public void CustomizadoAlternaLinhas()
        {
            // With five products the first row is topo, the last is rodape, and those between
            // alternate item and alt.
            Assert.Equal("<tr class=\"topo\"><td>Papel <b>sulfite</b> A4 75 g</td></tr><tr class=\"item\"><td>Caneta azul</td></tr>"
                + "<tr class=\"alt\"><td>Grampeador de mesa</td></tr><tr class=\"item\"><td>Clipe de aço</td></tr><tr class=\"rodape\"><td>Pasta suspensa</td></tr>",
                site.Pagina("Repeater.aspx?fonte=~/Templates/Customizado.xml&qtd=5"));
            // With two products only topo and rodape appear, with no item rows between them.
            Assert.Equal("<tr class=\"topo\"><td>Papel <b>sulfite</b> A4 75 g</td></tr><tr class=\"rodape\"><td>Caneta azul</td></tr>",
                site.Pagina("Repeater.aspx?fonte=~/Templates/Customizado.xml&qtd=2"));
            Assert.Equal("<tr class=\"topo\"><td>Papel <b>sulfite</b> A4 75 g</td></tr><tr class=\"rodape\"><td>Caneta azul</td></tr>",
                site.Pagina("Repeater.aspx?fonte=~/Templates/Customizado.xml&qtd=2&palavrasUnidade=1"));

            // Three items need the item section, which this template lacks: the error reaches the page.
            int status;
            string contentType;
            // Only the status is checked here, since the body of this failure is not asserted.
            site.Pagina("Repeater.aspx?fonte=~/Templates/SemItem.xml&qtd=3", out status, out contentType);
            Assert.Equal(500, status);
        }

        [Fact]
        public void MultiploPeloNome()
        {
            // template=tabela picks one named template inside Multiplo.xml, with its own header
            // row and the closing fim row.
            Assert.Equal("<tr><th>Item</th></tr><tr><td>Papel <b>sulfite</b> A4 75 g</td></tr><tr><td>Caneta azul</td></tr><tr><td>Grampeador de mesa</td></tr><tr><td>fim</td></tr>",
                site.Pagina("Repeater.aspx?fonte=~/Templates/Multiplo.xml&template=tabela&qtd=3"));
            Assert.Equal("<li>Papel <b>sulfite</b> A4 75 g</li><li>Caneta azul</li>",
                site.Pagina("Repeater.aspx?fonte=~/Templates/Multiplo.xml&template=lista&qtd=2"));
            // A name the file does not hold gives an empty page, still with status 200 because
            // this overload asserts it.
            Assert.Equal("", site.Pagina("Repeater.aspx?fonte=~/Templates/Multiplo.xml&template=grade&qtd=2"));
        }
    }
}
