using _ixvivex.Funcoes;
using Xunit;

namespace Funcoes.Tests
{
    public class AmbienteTests
    {
        [Fact]
        public void TipoDaAplicacaoETokenDoAssembly()
        {
            // The test domain has no entry assembly, as under ASP.NET: the calling assembly stands in.
            Assert.Equal(ApplicationType.WebForms, ApplicationDetails.getApplicationType());
            Assert.Same(GetType().Assembly, ApplicationDetails.getAssembly());
            Assert.Equal("null", ApplicationDetails.PublicKeyToken);
        }
    }
}
