/*
 * Reports whether the Windows machine has an internet connection by calling
 * InternetGetConnectedState in wininet.dll through P/Invoke; Conectado returns that result and
 * discards the description flags.
 */
using System.Runtime.InteropServices;

namespace _ixvivex.Funcoes
{
    #region <<< Validations >>>

    /// <summary>
    /// This class checks the internet connection state
    /// </summary>
    public class ConexaoInternet
    {
        [DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
        private static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

        public static bool Conectado()
        {
            int lDescricao;
            return InternetGetConnectedState(out lDescricao, 0);
        }
    }

    #endregion
}
