/*
 * Lets the user pick one operation from a grid. The caller sets sqSistema before showing the
 * dialog, Load fills the grid from Log.Consultar, and OK stores the chosen row index in IndexGrid
 * for the caller to read back.
 */
using System;
using System.Windows.Forms;

namespace _ixvivex.Dominus
{
    public partial class frmListOperacao : Form
    {
        public int sqSistema = -1;
        /// <summary>
        /// Stays -1 unless OK or a double-click closes the dialog with a row selected.
        /// </summary>
        public int IndexGrid = -1;

        public frmListOperacao()
        {
            InitializeComponent();
            // Keeps only the two designer columns, which are bound by DataPropertyName.
            gridConsulta.AutoGenerateColumns = false;
        }

        private void frmListOperacao_Load(object sender, EventArgs e)
        {
            try
            {
                // Only the parent tables of the system are operations; frmLog reads the chosen
                // row's nm_exibicao and nm_tabela from this grid.
                gridConsulta.DataSource = Log.Consultar("", sqSistema, true);
            }
            catch (Exception ex)
            {
                _ixvivex.Util.Funcoes.TratarExcecao(ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (gridConsulta.CurrentRow != null)
            {
                IndexGrid = gridConsulta.CurrentRow.Index;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
