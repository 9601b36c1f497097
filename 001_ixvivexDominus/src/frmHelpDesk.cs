/*
 * Shows a fixed dialog with the number of open help desk tickets passed in; OK only closes it.
 */
using System;
using System.Windows.Forms;

namespace _ixvivex.Dominus
{
    public partial class frmHelpDesk : Form
    {
        public frmHelpDesk(int totalChamado)
        {
            InitializeComponent();

            lblMensagem.Text = "Você possui " + totalChamado.ToString() + " chamado(s) em aberto no Help Desk.";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
