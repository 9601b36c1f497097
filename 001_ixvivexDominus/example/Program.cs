using System;
using System.Windows.Forms;

namespace _ixvivex.Dominus.Exemplo
{
    /// <summary>
    /// Logs the seeded user in, writes a Log, starts TimerRelease and opens frmLog: bash 001_ixvivexDominus/example/start.sh [cpf [senha]]
    /// </summary>
    public class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new frmExemplo(args));
        }
    }
}
