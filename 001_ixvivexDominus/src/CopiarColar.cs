using System;
using System.Windows.Forms;
using System.Data;

namespace _ixvivex.Dominus
{
    public class CopiarColar
    {
        private Form form;
        private DataTable dtCopiarColar;
        public CopiarColar(Form form)
        {
            this.form = form;
        }

        private void CriarColunas()
        {
            if (dtCopiarColar == null)
            {
                dtCopiarColar = new DataTable();
                dtCopiarColar.Columns.Add("Field");
                dtCopiarColar.Columns.Add("Type");
                dtCopiarColar.Columns.Add("Value", Type.GetType("System.Object"));
            }
        }

        public void Copiar()
        {
            this.CriarColunas();
            getControls(form);

        }

        private void getControls(Control c)
        {
            foreach (Control obj in c.Controls)
            {
                String valor = obj.GetType().ToString();
                getControls(obj);
            }
        }

        public void Colar()
        {

        }
    }
}
