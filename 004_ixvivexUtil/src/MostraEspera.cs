/*
 * Shows and hides a waiting form. Executar(true) shows the form and repaints it at once;
 * Executar(false) closes and disposes it and drops the reference, so the next Executar(true)
 * creates a fresh form.
 */
using System.Windows.Forms;
using _ixvivex.Funcoes;

namespace _ixvivex.Util
{
    public class MostraEspera
    {
        private frmEspera frm;

        public MostraEspera()
        {
           frm = new frmEspera();
        }
        public void Executar(bool sim)
        {
            if (sim)
            {
                if (frm == null) {
                    frm = new frmEspera();
                }
                frm.Show();
                frm.Refresh();                
            }
            else
            {
                if (frm != null)
                {
                    frm.Close();
                    frm.Dispose();                    
                    frm = null;
                }
            }
        }


    }
}
