using System;
using System.Data;
using System.Windows.Forms;

namespace _ixvivex.Dominus
{
    public partial class frmListUsuario : Form
    {
        // Filled by frmLog from the list spec [sqGrupoEmpresa=...;nuCnpj=...]; a null group lists
        // every user of the CNPJ.
        public string sqgrupoempresa;
        public string nucnpj;
        public DataTable DtConsulta = new DataTable();
        public int IndexGrid = -1;

        public frmListUsuario()
        {
            InitializeComponent();
            gridConsulta.AutoGenerateColumns = false;
        }

        private void frmListUsuario_Load(object sender, EventArgs e)
        {
            try
            {
                DtConsulta = Usuario.Consultar("", sqgrupoempresa, nucnpj);
                gridConsulta.DataSource = DtConsulta;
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
                // The grid shows DtConsulta.DefaultView, so the row index is also the index into
                // that view, which is how frmLog reads the choice.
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
