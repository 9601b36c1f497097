using System.Data;
using Licitari.LicitariService;
using Xunit;

namespace Licitari.Tests
{
    public class ServicoTests
    {
        public ServicoTests()
        {
            Ambiente.Preparar();
        }

        [Fact]
        public void ClienteFazAsQuatroChamadas()
        {
            WSLicitariSoapClient licitari = new WSLicitariSoapClient();

            DataTable dtMunicipio = licitari.getMunicipioByUF(ServiceKey.Key, "BA").Tables[0];
            Assert.Equal(5, dtMunicipio.Rows.Count);
            Assert.Equal("Salvador", dtMunicipio.Rows[0]["nm_municipio"]);

            DataTable dtLicitacao = licitari.getLicitacaoByMunicipio(ServiceKey.Key, "BA", "2927408").Tables[0];
            Assert.Equal(2, dtLicitacao.Rows.Count);
            Assert.Equal(2, dtLicitacao.Rows[1]["sq_licitacao"]);

            DataTable dtItens = licitari.getItensByLicitacao(ServiceKey.Key, "12345678000195", "2026", 1).Tables[0];
            Assert.Equal(4, dtItens.Rows.Count);
            Assert.Equal(120.5, dtItens.Rows[3]["qt_itemLicitacao"]);

            Assert.Equal(1, licitari.getVersaoInternet(ServiceKey.Key).Tables[0].Rows.Count);

        }
    }
}
