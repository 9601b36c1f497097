/*
 * Captures the values of a form's input controls into a table and writes them back into a form
 * later, matching each control by name and runtime type. Copiar clears the table and walks the
 * control tree recursively; Colar walks the target form's tree and restores each control that has
 * a matching row. The table is static, so a copy taken through one instance can be pasted through
 * another instance wrapping a different form.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace _ixvivex.Dominus
{
    public class CopiarColar
    {
        private Form form;
        /// <summary>
        /// Shared by all instances and created lazily by CriarColunas; it stays null until the
        /// first Copiar, which is what Colar checks before pasting.
        /// </summary>
        private static DataTable dtCopiarColar;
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
                // Value is typed as object so each row keeps the control's native value (string,
                // bool, DateTime or decimal) for the direct casts in setControls.
                dtCopiarColar.Columns.Add("Value", Type.GetType("System.Object"));
            }
        }

        public void Copiar()
        {
            this.CriarColunas();
            // Earlier captures are discarded, so the table only holds the latest copy.
            dtCopiarColar.Rows.Clear();
            getControls(form);

        }

        private void getControls(Control c)
        {
            foreach (Control obj in c.Controls)
            {
                String tipo = obj.GetType().ToString();
                // The order of the checks decides which value a control gets; control types
                // matching no branch get no row.
                if (obj is TextBoxBase || obj is ComboBox)
                    dtCopiarColar.Rows.Add(obj.Name, tipo, obj.Text);
                else if (obj is CheckBox)
                    dtCopiarColar.Rows.Add(obj.Name, tipo, ((CheckBox)obj).Checked);
                else if (obj is RadioButton)
                    dtCopiarColar.Rows.Add(obj.Name, tipo, ((RadioButton)obj).Checked);
                else if (obj is DateTimePicker)
                    dtCopiarColar.Rows.Add(obj.Name, tipo, ((DateTimePicker)obj).Value);
                else if (obj is NumericUpDown)
                    dtCopiarColar.Rows.Add(obj.Name, tipo, ((NumericUpDown)obj).Value);
                // Recursion runs for every child, matched or not, so controls nested in containers
                // are captured too.
                getControls(obj);
            }
        }

        private void setControls(Control c)
        {
            foreach (Control obj in c.Controls)
            {
                // The type string must match exactly, so a same-named control of another class is
                // skipped; when several rows match, only the first is used.
                DataRow[] rows = dtCopiarColar.Select("Field = '" + obj.Name + "' and Type = '" + obj.GetType().ToString() + "'");
                if (rows.Length > 0)
                {
                    object valor = rows[0]["Value"];
                    if (obj is TextBoxBase || obj is ComboBox)
                        obj.Text = valor.ToString();
                    else if (obj is CheckBox)
                        ((CheckBox)obj).Checked = (bool)valor;
                    else if (obj is RadioButton)
                        ((RadioButton)obj).Checked = (bool)valor;
                    else if (obj is DateTimePicker)
                        ((DateTimePicker)obj).Value = (DateTime)valor;
                    else if (obj is NumericUpDown)
                        ((NumericUpDown)obj).Value = (decimal)valor;
                }
                setControls(obj);
            }
        }

        public void Colar()
        {
            if (dtCopiarColar != null)
            {
                setControls(form);
            }
        }
    }
}
