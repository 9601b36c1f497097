/*
 * Checks the encryption helpers of Funcoes and its protected-configuration provider.
 * clsCriptografia turns strings into Base64 ciphertext and back, and passes null through as null.
 * SFile encrypts and decrypts files with an eight-character key from GenerateKey, writing the
 * result either to a file or, through DFM, to a string. The provider test writes an encrypted
 * connectionStrings section into the test host's configuration file and reads it back through
 * ConfigurationManager. It then removes the provider and restores the file in finally.
 */
using System;
using System.Configuration;
using System.IO;
using System.Xml;
using _ixvivex.Funcoes;
using Xunit;

namespace Funcoes.Tests
{
    public class CriptografiaTests
    {
        [Fact]
        public void TextoCriptografadoEmBase64VoltaIgual()
        {
            clsCriptografia criptografia = new clsCriptografia();
            string cifrado = criptografia._ixvivexCriptografa("529.982.247-25 São João <&>");
            Assert.NotEqual("529.982.247-25 São João <&>", cifrado);
            // FromBase64String throws on anything that is not Base64, so this call on its own
            // asserts the format.
            Convert.FromBase64String(cifrado);
            Assert.Equal("529.982.247-25 São João <&>", criptografia._ixvivexDescriptografa(cifrado));
            // An empty string round-trips to an empty string, not to null.
            Assert.Equal("", criptografia._ixvivexDescriptografa(criptografia._ixvivexCriptografa("")));
            Assert.Null(criptografia._ixvivexCriptografa(null));
            Assert.Null(criptografia._ixvivexDescriptografa(null));
        }

        [Fact]
        public void ArquivoCriptografadoEDescriptografado()
        {
            // GetTempFileName creates all three files, and the finally deletes them whether or not
            // the assertions pass.
            string entrada = Path.GetTempFileName(), cifrado = Path.GetTempFileName(), saida = Path.GetTempFileName();
            try
            {
                File.WriteAllText(entrada, "Relatório de notas\nlinha 2");
                string chave = SFile.GenerateKey();
                Assert.Equal(8, chave.Length);
                // No random byte above 127 comes out as '?' (about 128 of the 256 characters)
                string chaves = "";
                // Thirty-two keys of eight characters give 256 characters to count.
                for (int i = 0; i < 32; i++)
                    chaves += SFile.GenerateKey();
                // Split returns one more part than there are '?' characters, so fewer than 16
                // parts means at most 14 question marks.
                Assert.True(chaves.Split('?').Length < 16);

                SFile.EF(entrada, cifrado, chave);
                Assert.NotEqual(File.ReadAllBytes(entrada), File.ReadAllBytes(cifrado));
                SFile.DF(cifrado, saida, chave);
                Assert.Equal("Relatório de notas\nlinha 2", File.ReadAllText(saida));
                // DFM decrypts the same file into a string that must match the text written.
                Assert.Equal("Relatório de notas\nlinha 2", SFile.DFM(cifrado, chave));

                // The file DFM has read can be written again, and a binary file (a BOM, bytes that are
                // no UTF-8) comes back byte for byte
                byte[] binario = { 0xEF, 0xBB, 0xBF, 0x00, 0x80, 0xE3, 0xFF, 0x0D, 0x0A, 0x41 };
                File.WriteAllBytes(entrada, binario);
                SFile.EF(entrada, cifrado, chave);
                SFile.DF(cifrado, saida, chave);
                // This second round trip goes through files only, and the byte arrays must match
                // in length and content.
                Assert.Equal(binario, File.ReadAllBytes(saida));
            }
            finally
            {
                File.Delete(entrada);
                File.Delete(cifrado);
                File.Delete(saida);
            }
        }

        [Fact]
        public void ProviderNoConfigLeSecaoProtegidaESaiNoRemove()
        {
            // The configuration file of the running test host is edited, so its text is saved
            // first and put back in finally.
            string arquivo = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            string original = File.Exists(arquivo) ? File.ReadAllText(arquivo) : null;
            try
            {
                // Add registers the provider, and the Providers collection must then return it
                // under that name with that type.
                _alriRiaSecurityProvider.Add();
                ProtectedConfigurationProvider provider = ProtectedConfiguration.Providers["alriRiaSecurityProvider"];
                Assert.IsType<alriRiaProtectedConfigurationProvider>(provider);

                XmlDocument documento = new XmlDocument();
                documento.Load(arquivo);
                XmlElement secao = documento.CreateElement("connectionStrings");
                secao.InnerXml = "<add name=\"Teste\" connectionString=\"Data Source=127.0.0.1;Initial Catalog=alriria_Dominus\" />";
                XmlElement protegida = documento.CreateElement("connectionStrings");
                protegida.SetAttribute("configProtectionProvider", "alriRiaSecurityProvider");
                // Encrypt takes the plain section and returns the encrypted XML, which is imported
                // into the document and placed under the element that names the provider.
                protegida.AppendChild(documento.ImportNode(provider.Encrypt(secao), true));
                documento.DocumentElement.AppendChild(protegida);
                documento.Save(arquivo);
                // The plain connection string must not appear anywhere in the saved file.
                Assert.DoesNotContain("127.0.0.1", File.ReadAllText(arquivo));

                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // A fresh OpenExeConfiguration sees the section as protected and decrypts it
                // through the provider.
                Assert.True(configuration.ConnectionStrings.SectionInformation.IsProtected);
                Assert.Equal("Data Source=127.0.0.1;Initial Catalog=alriria_Dominus", configuration.ConnectionStrings.ConnectionStrings["Teste"].ConnectionString);

                // After Remove, a new read of configProtectedData has no provider under that name.
                _alriRiaSecurityProvider.Remove();
                configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                Assert.Null(((ProtectedConfigurationSection)configuration.GetSection("configProtectedData")).Providers["alriRiaSecurityProvider"]);
            }
            finally
            {
                if (original == null)
                    File.Delete(arquivo);
                else
                    File.WriteAllText(arquivo, original);
                // RefreshSection makes the next read of configProtectedData go back to the
                // restored file.
                ConfigurationManager.RefreshSection("configProtectedData");
            }
        }
    }
}
