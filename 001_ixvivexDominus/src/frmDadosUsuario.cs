/*
 * Edits a user's e-mail and phone: the constructor copies the given Usuario into the fields, and
 * Save writes the edited text back into that same object, persists it and closes with OK.
 */
using System;
using System.Windows.Forms;

namespace _ixvivex.Dominus
{
    public partial class frmDadosUsuario : Form
    {
        private Usuario usuario;

        public frmDadosUsuario(Usuario usuario)
        {
            InitializeComponent();

            this.usuario = usuario;
            lblUsuario.Text = usuario.NmUsuario;
            txtEmail.Text = usuario.DsEmail;
            txtTelefone.Text = usuario.NuTelefone;
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns with the form still open when a required control, one whose Tag holds a
                // name, is left empty.
                if (!_ixvivex.Util.Funcoes.CamposObrigatorios(this))
                {
                    return;
                }
                usuario.DsEmail = txtEmail.Text;
                usuario.NuTelefone = txtTelefone.Text;
                usuario.SalvarDadosPessoais();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception err)
            {
                _ixvivex.Util.Funcoes.TratarExcecao(err);
            }
        }
    }
}
