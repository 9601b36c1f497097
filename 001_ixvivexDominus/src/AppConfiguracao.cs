/*
 * Reads and writes settings in the running executable's own configuration file. The instance
 * properties read appSettings entries from a Configuration loaded once in the constructor. All of
 * them except VersaoAtual pass the stored text through clsCriptografia decryption. The static
 * setters each reopen the file, encrypt the value and save it. CriptografarConfig separately
 * protects the connectionStrings section with a custom provider.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using System.Reflection;
using _ixvivex.Funcoes;
using _ixvivex.Dados;


namespace _ixvivex.Dominus
{
    public class AppConfiguracao
    {
        
        /// <summary>
        /// Loaded once in the constructor and never reloaded, so values saved later through the
        /// static setters are read only by an instance created after the save.
        /// </summary>
        private Configuration configuration;

        public string NuCpf
        {
            get
            {
                clsCriptografia criptografia = new clsCriptografia();

                try
                {
                    return criptografia._ixvivexDescriptografa(configuration.AppSettings.Settings["NuCpf"].Value);
                }
                catch (Exception e)
                {
                    // A missing key, an undecryptable value or any other error ends up here, and
                    // the caller sees only this message because the caught exception is not passed
                    // on as the inner exception.
                    throw new Exception("Arquivo de configuração corrompido! Não foi possível resgatar o cpf do usuário.");
                }
            }
        }

        public int SqSistema
        {
            get
            {
                clsCriptografia criptografia = new clsCriptografia();

                try
                {
                    // The decrypted text must be numeric; otherwise Convert.ToInt32 throws and the
                    // catch replaces that error with the message below.
                    return Convert.ToInt32(criptografia._ixvivexDescriptografa(configuration.AppSettings.Settings["SqSistema"].Value));
                }
                catch (Exception e)
                {
                    throw new Exception("Arquivo de configuração corrompido! Não foi possível resgatar o sequencial do sistema.");
                }
            }
        }

        public string NuCnpj
        {
            get
            {
                clsCriptografia criptografia = new clsCriptografia();

                try
                {
                    string value = configuration.AppSettings.Settings["NuCnpj"].Value;
                    // A present but empty or null value is returned as it is, without decryption,
                    // so an unset CNPJ reads as empty instead of failing; a missing key still
                    // throws and lands in the catch.
                    return string.IsNullOrEmpty(value) ? value : criptografia._ixvivexDescriptografa(configuration.AppSettings.Settings["NuCnpj"].Value);
                }
                catch (Exception e)
                {
                    throw new Exception("Arquivo de configuração corrompido! Não foi possível resgatar o CNPJ.");
                }
            }
        }

        public int SqGrupoEmpresa
        {
            get
            {
                clsCriptografia criptografia = new clsCriptografia();

                try
                {
                    return int.Parse(criptografia._ixvivexDescriptografa(configuration.AppSettings.Settings["SqGrupoEmpresa"].Value));
                }
                catch (Exception e)
                {
                    throw new Exception("Arquivo de configuração corrompido! Não foi possível resgatar o SqGrupoEmpresa.");
                }
            }
        }

        public int VersaoAtual
        {
            get
            {
                try
                {
                    // Unlike the other settings, this value is stored and parsed as plain text.
                    return int.Parse(configuration.AppSettings.Settings["VersaoAtual"].Value);
                }
                catch (Exception e)
                {
                    throw new Exception("Arquivo de configuração corrompido! Não foi possível resgatar a Versão Atual.");
                }
            }
        }

       
        
        public string SgFormulario
        {
            get
            {
                clsCriptografia criptografia = new clsCriptografia();

                try
                {
                    return criptografia._ixvivexDescriptografa(configuration.AppSettings.Settings["SgFormulario"].Value);
                }
                catch (Exception e)
                {
                    throw new Exception("Arquivo de configuração corrompido! Não foi possível resgatar o Formulário.");
                }
            }
        }

        public string EmpresaSistema
        {
            get
            {
                clsCriptografia criptografia = new clsCriptografia();

                try
                {
                    return criptografia._ixvivexDescriptografa(configuration.AppSettings.Settings["EmpresaSistema"].Value);
                }
                catch (Exception e)
                {
                    throw new Exception("Arquivo de configuração corrompido! Não foi possível resgatar os sistemas das empresas.");
                }
            }
        }

        
        public AppConfiguracao()
        {
            // The path of the entry assembly is used, so this opens the configuration of the
            // running executable, not of the library containing this class.
            configuration = ConfigurationManager.OpenExeConfiguration(Assembly.GetEntryAssembly().Location);
            // Without a file there is nothing to read, so the object is never created in that
            // case.
            if (!configuration.HasFile)
                throw new Exception("Não foi encontrado o arquivo de configuração do Sistema.");
        }

        public static void setNuCpf(String nuCpf)
        {
            setKeyAppSettings("NuCpf", nuCpf);
        }
        
        public static void setSgFormulario(String sgFormulario)
        {
            setKeyAppSettings("SgFormulario", sgFormulario);
        }

        public static void setNuCnpj(String nuCnpj)
        {
            setKeyAppSettings("NuCnpj", nuCnpj);
        }

        public static void setSqGrupoEmpresa(int sqGrupoEmpresa)
        {
            setKeyAppSettings("SqGrupoEmpresa", sqGrupoEmpresa.ToString());
        }

        /// <summary>
        /// The key must already exist in appSettings, because the value is only assigned through
        /// the indexer and never added. Each call opens and saves the file on its own, so setting
        /// two values means two separate writes.
        /// </summary>
        private static void setKeyAppSettings(String key, String value)
        {
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(Assembly.GetEntryAssembly().Location);
            if (configuration.HasFile)
            {
                clsCriptografia criptografia = new clsCriptografia();
                configuration.AppSettings.Settings[key].Value = criptografia._ixvivexCriptografa(value);
           
                configuration.Save();
              
            }
            else
                throw new Exception("Não foi encontrado o arquivo de configuração do Sistema.");
        }

        private static String getPathByAssembly()
        {
            String path = "";

            // Keeps every segment but the last, each followed by a backslash, giving the folder
            // with a trailing separator: C:\App\bin\x.dll gives C:\App\bin\. Unlike the rest of
            // the class, this uses the executing assembly, not the entry assembly.
            String[] arrayPath = Assembly.GetExecutingAssembly().Location.Split('\\');
            for (int i = 0; i < arrayPath.Length-1; i++)
            {
                path = path + arrayPath[i] + "\\";
            }
            return path;
        }

        public static void CriptografarConfig()
        {
            // The provider is registered only for the duration of this call and removed at the
            // end, also when protecting or saving throws.
            _alriRiaSecurityProvider.Add();
            try
            {
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(Assembly.GetEntryAssembly().Location);
                // Protection runs only when a file exists and its connectionStrings section is not
                // protected yet, so repeated calls leave an already protected file untouched.
                if (configuration.HasFile && !configuration.ConnectionStrings.SectionInformation.IsProtected)
                {
                    configuration.ConnectionStrings.SectionInformation.ProtectSection("alriRiaSecurityProvider");

                    configuration.Save();
                }
            }
            finally
            {
                _alriRiaSecurityProvider.Remove();
            }
        }
    }
}
