using System;
using System.Windows.Forms;

namespace _ixvivex.Dominus.Exemplo
{
    /// <summary>
    /// The shared forms that frmLog does not open itself: frmExclusaoMultipla and frmGridPosicaoColuna from a grid
    /// form, the two update notices directly.
    /// </summary>
    public partial class frmExemplo
    {
        private void btnProdutos_Click(object sender, EventArgs e)
        {
            frmProduto frm = new frmProduto();
            frm.MdiParent = this;
            frm.Show();
        }

        private void btnAtualizacao_Click(object sender, EventArgs e)
        {
            AbrirAtualizacao(false);
        }

        private void btnAtualizacaoCritica_Click(object sender, EventArgs e)
        {
            AbrirAtualizacao(true);
        }

        /// <summary>
        /// Opens a notice as TimerRelease does for a newer version; TimerRelease itself never does here, its updater
        /// being a Windows path. The critical one counts down and, without the updater, stays open.
        /// </summary>
        private void AbrirAtualizacao(bool critica)
        {
            try
            {
                SistemaConfiguracao versao = Sistema.getVersaoInternet(new AppConfiguracao().SqSistema);
                string parametros = versao.NrVersao + " " + versao.FtpServidor;
                if (critica)
                {
                    new frmMensagemAtualizacaoCritica(Application.ProductName, parametros).Show();
                }
                else
                {
                    new frmMensagemAtualizacao(Application.ProductName, parametros).Show();
                }
                Escrever("Aviso de atualização aberto: " + parametros);
            }
            catch (Exception err)
            {
                Escrever("Erro: " + err.Message);
            }
        }
    }
}
