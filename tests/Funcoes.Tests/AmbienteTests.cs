using System;
using System.Reflection;
using _ixvivex.Funcoes;
using Xunit;

namespace Funcoes.Tests
{
    public class AmbienteTests
    {
        [Fact]
        public void TipoDaAplicacaoETokenDoAssembly()
        {
            Assembly entrada = Assembly.GetEntryAssembly();
            Assert.Equal(entrada != null ? ApplicationType.WindowsForms : ApplicationType.WebForms, ApplicationDetails.getApplicationType());

            Assembly assembly = entrada ?? typeof(ApplicationDetails).Assembly;
            byte[] token = assembly.GetName().GetPublicKeyToken();
            string esperado = token == null || token.Length == 0 ? "null" : BitConverter.ToString(token).Replace("-", "").ToLower();
            Assert.Equal(esperado, ApplicationDetails.PublicKeyToken);
            Assert.Same(entrada ?? GetType().Assembly, ApplicationDetails.getAssembly());
        }

        [Fact]
        public void ConexaoInternetResponde()
        {
            ConexaoInternet.Conectado();
        }
    }
}
