/*
 * Lets the user reorder the visible, non-frozen columns of the given DataGridView through a list
 * box. The constructor copies each such column's name and header text into a bound DataTable. The
 * up and down buttons swap a row's contents with its neighbour and move the selection, and the
 * selection handler enables or disables those buttons at the list ends. OK writes the list order
 * into the grid's DisplayIndex values; Cancel closes without touching the grid.
 */
using System;
using System.Windows.Forms;


namespace _ixvivex.Dominus
{
    public partial class frmGridPosicaoColuna : Form
    {

        /// <summary>
        /// Grid whose columns are listed; it is read in the constructor and changed only by OK.
        /// </summary>
        private System.Windows.Forms.DataGridView gridConsulta;

        /// <summary>
        /// Row order here is the column order that OK applies.
        /// </summary>
        private System.Data.DataTable dtColuna = new System.Data.DataTable();

        public frmGridPosicaoColuna(Form frmFilho, System.Windows.Forms.DataGridView gridConsulta)
        {
            InitializeComponent();

            this.gridConsulta = gridConsulta;

            // These names must match the ValueMember and DisplayMember set on the list box, so the
            // list shows header text.
            this.dtColuna.Columns.Add("nmColuna");
            this.dtColuna.Columns.Add("dsColuna");

            for (int i = 0; i < gridConsulta.Columns.Count; i++)
            {

                // Hidden and frozen columns are left out, so they cannot be moved.
                if (gridConsulta.Columns[i].Visible &&
                    !gridConsulta.Columns[i].Frozen)
                {
                    System.Data.DataRow drConsulta = this.dtColuna.NewRow();
                    drConsulta["nmColuna"] = gridConsulta.Columns[i].Name;
                    drConsulta["dsColuna"] = gridConsulta.Columns[i].HeaderText;
                    this.dtColuna.Rows.Add(drConsulta);
                }
            }

            // Binding happens after the rows are filled, so the list shows every row at once.
            lstColuna.DataSource = this.dtColuna;
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnAcima_Click(object sender, EventArgs e)
        {
            if (lstColuna.SelectedIndex >= 0)
            {
                // At the top there is no row above to swap with, so the button is just disabled.
                if (lstColuna.SelectedIndex == 0)
                {
                    btnAcima.Enabled = false;
                }
                else
                {
                    // The row contents are swapped, not the DataRow objects. With index 2
                    // selected, rows 1 and 2 exchange values and the selection moves to 1, which
                    // raises SelectedIndexChanged to update the buttons.
                    String nome = dtColuna.Rows[lstColuna.SelectedIndex - 1]["nmColuna"].ToString();
                    String description = dtColuna.Rows[lstColuna.SelectedIndex - 1]["dsColuna"].ToString();

                    dtColuna.Rows[lstColuna.SelectedIndex - 1]["nmColuna"] = dtColuna.Rows[lstColuna.SelectedIndex]["nmColuna"].ToString();
                    dtColuna.Rows[lstColuna.SelectedIndex - 1]["dsColuna"] = dtColuna.Rows[lstColuna.SelectedIndex]["dsColuna"].ToString();

                    dtColuna.Rows[lstColuna.SelectedIndex]["nmColuna"] = nome;
                    dtColuna.Rows[lstColuna.SelectedIndex]["dsColuna"] = description;

                    lstColuna.SelectedIndex = lstColuna.SelectedIndex - 1;
                }
            }
        }

        private void btnAbaixo_Click(object sender, EventArgs e)
        {
            if (lstColuna.SelectedIndex >= 0)
            {
                // At the bottom there is no row below, so the button is just disabled.
                if (lstColuna.SelectedIndex == (dtColuna.Rows.Count - 1))
                {
                    btnAbaixo.Enabled = false;
                }
                else
                {

                    // Mirror of the upward swap: with index 1 selected, rows 1 and 2 exchange
                    // values and the selection moves to 2.
                    String nome = dtColuna.Rows[lstColuna.SelectedIndex + 1]["nmColuna"].ToString();
                    String description = dtColuna.Rows[lstColuna.SelectedIndex + 1]["dsColuna"].ToString();

                    dtColuna.Rows[lstColuna.SelectedIndex + 1]["nmColuna"] = dtColuna.Rows[lstColuna.SelectedIndex]["nmColuna"].ToString();
                    dtColuna.Rows[lstColuna.SelectedIndex + 1]["dsColuna"] = dtColuna.Rows[lstColuna.SelectedIndex]["dsColuna"].ToString();

                    dtColuna.Rows[lstColuna.SelectedIndex]["nmColuna"] = nome;
                    dtColuna.Rows[lstColuna.SelectedIndex]["dsColuna"] = description;

                    lstColuna.SelectedIndex = lstColuna.SelectedIndex + 1;
                }
            }
        }

        private void lstColuna_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstColuna.SelectedIndex >= 0)
            {
                // Index 0 is tested before the last index, so with a single row "up" is disabled
                // but "down" stays enabled until it is clicked.
                if (lstColuna.SelectedIndex == 0)
                {
                    btnAcima.Enabled = false;
                    btnAbaixo.Enabled = true;
                    return;
                }
                else if (lstColuna.SelectedIndex == (dtColuna.Rows.Count - 1))
                {
                    btnAcima.Enabled = true;
                    btnAbaixo.Enabled = false;
                    return;
                }
                // Middle rows allow both moves; with no selection (-1) the buttons keep their
                // state.
                btnAbaixo.Enabled = true;
                btnAcima.Enabled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // From first row to last, each listed column in turn is sent to the last slot, so the
            // listed columns end in the list's order after the frozen and hidden ones, which the
            // list leaves out. Setting DisplayIndex shifts the other columns; Mono's setter does
            // not shift them, so there the column is sent past the last slot instead.
            for (int i = 0; i < this.dtColuna.Rows.Count; i++)
            {
                foreach (DataGridViewColumn coluna in gridConsulta.Columns)
                {
                    // Matching is by column Name, so the DataTable row points back to its grid
                    // column.
                    if (this.dtColuna.Rows[i]["nmColuna"].ToString() == coluna.Name)
                    {
                        coluna.DisplayIndex = Type.GetType("Mono.Runtime") != null ? gridConsulta.Columns.Count : gridConsulta.Columns.Count - 1;
                    }
                }
            }
            // The grid is already reordered at this point, so closing needs no further step.
            this.Close();
        }
    }
}
