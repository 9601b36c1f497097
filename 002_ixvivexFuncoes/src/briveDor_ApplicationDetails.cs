/*
 * Reads details of the running application through reflection. getAssembly takes the entry
 * assembly, or the calling assembly when there is none. PublicKeyToken parses the token out of
 * that assembly's full name, and getApplicationType reports WindowsForms exactly when an entry
 * assembly exists.
 */
using System;
using System.Reflection;

namespace _ixvivex.Funcoes
{
    #region <<< Get System And Assembly Informations >>>

    public enum ApplicationType
    {
        WindowsForms,
        WebForms
    }

    public class ApplicationDetails
    {
        /// <summary>
        /// _alriRiaPublicKeyToken
        /// </summary>
        public static string _alriRiaPublicKeyToken = "50ab10872ac3d576";

        /// <summary>
        /// Get the PUBLIC Key Token for the Assembly
        /// 
        /// Obs: Using these properties you can check if it's a correct assembly 
        /// </summary>
        public static string PublicKeyToken
        {
            get
            {
                try
                {
                    // FullName has the form "Name, Version=..., Culture=..., PublicKeyToken=...".
                    // The fourth comma piece is split on '=' to take the token.
                    return getAssembly().FullName.Split(Convert.ToChar(","))[3].Split(Convert.ToChar("="))[1].ToString();
                }
                catch (Exception err)
                {
                    // Failures, such as a name with too few pieces, are rethrown as a plain
                    // Exception carrying only the message.
                    throw new Exception(err.Message);
                }
            }
        }

        public static Assembly getAssembly()
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetEntryAssembly();
            if (assembly == null)
                assembly = System.Reflection.Assembly.GetCallingAssembly();
            return assembly;
        }
        /// <summary>
        /// Get Application Type Informations
        /// </summary>
        public static ApplicationType getApplicationType()
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetEntryAssembly();
            if (assembly != null)
                return ApplicationType.WindowsForms;
            return ApplicationType.WebForms;
        }
    }
    #endregion
}
