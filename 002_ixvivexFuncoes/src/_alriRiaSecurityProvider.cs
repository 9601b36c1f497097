/*
 * Registers a protected-configuration provider in the program's own .config and implements it. Add
 * and Remove open the exe configuration, change the provider list of configProtectedData only when
 * needed, save the file and refresh the cached section. The provider encrypts the section's whole
 * XML with clsCriptografia and, on decrypt, parses the plain text back into the section element.
 */
using System.Configuration;
using System.Xml;

namespace _ixvivex.Funcoes
{
    #region <<< Proteção do Arquivo de Configuração >>>

    /// <summary>
    /// Registra (Add) e retira (Remove) do .config do programa o provider "alriRiaSecurityProvider",
    /// usado em ProtectSection para criptografar seções do arquivo.
    /// </summary>
    public static class _alriRiaSecurityProvider
    {
        private const string Nome = "alriRiaSecurityProvider";

        public static void Add()
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ProtectedConfigurationSection secao = (ProtectedConfigurationSection)configuration.GetSection("configProtectedData");
            // The check stops the name being added twice and skips saving when nothing changes.
            if (secao.Providers[Nome] == null)
            {
                // The assembly-qualified name lets the configuration system load the provider type
                // from this assembly.
                secao.Providers.Add(new ProviderSettings(Nome, typeof(alriRiaProtectedConfigurationProvider).AssemblyQualifiedName));
                configuration.Save();
                // Drops the cached section, so later reads in this process see the new provider
                // list.
                ConfigurationManager.RefreshSection("configProtectedData");
            }
        }

        public static void Remove()
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            ProtectedConfigurationSection secao = (ProtectedConfigurationSection)configuration.GetSection("configProtectedData");
            if (secao.Providers[Nome] != null)
            {
                secao.Providers.Remove(Nome);
                // Sob o Mono a remoção só é gravada com a seção marcada como alterada.
                secao.DefaultProvider = secao.DefaultProvider;
                configuration.Save();
                ConfigurationManager.RefreshSection("configProtectedData");
            }
        }
    }

    /// <summary>
    /// Criptografa e descriptografa a seção do .config com clsCriptografia.
    /// </summary>
    public class alriRiaProtectedConfigurationProvider : ProtectedConfigurationProvider
    {
        public override XmlNode Encrypt(XmlNode node)
        {
            XmlDocument documento = new XmlDocument();
            // OuterXml keeps the section's own tags, and the cipher text becomes element text,
            // which Decrypt reads back through InnerText.
            documento.LoadXml("<EncryptedData>" + new clsCriptografia()._ixvivexCriptografa(node.OuterXml) + "</EncryptedData>");
            return documento.DocumentElement;
        }

        public override XmlNode Decrypt(XmlNode encryptedNode)
        {
            XmlDocument documento = new XmlDocument();
            documento.PreserveWhitespace = true;
            // PreserveWhitespace keeps the restored section's original spacing.
            documento.LoadXml(new clsCriptografia()._ixvivexDescriptografa(encryptedNode.InnerText));
            return documento.DocumentElement;
        }
    }

    #endregion
}
