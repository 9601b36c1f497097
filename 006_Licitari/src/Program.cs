using System;
using System.Windows.Forms;

namespace Licitari
{
    static class Program
    {
        /// <summary>
        /// Sem fornecedor gravado abre o assistente de cadastro; com ele, a janela principal.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (Storage.Instance.Fornecedor.Rows.Count == 0)
            {
                Application.Run(new frmWizard());
            }
            else
            {
                frmPrincipal.nuCnpjCpfForneCredor = Storage.Instance.Fornecedor.Rows[0]["nu_cnpjCpfForneCredor"].ToString();
                Application.Run(new frmPrincipal());
            }
        }
    }
}
