using System;
using System.Data;
using System.Windows.Forms;
using _ixvivex.Util;

namespace _ixvivex.Dominus.Exemplo
{
    /// <summary>
    /// A small grid form in the suite's shape: gridConsulta with a tick column first, toolStrip, statusStrip and a
    /// non-public Excluir, for frmExclusaoMultipla and frmGridPosicaoColuna.
    /// </summary>
    public partial class frmProduto : Form
    {
        private DataTable dtConsulta = new DataTable();

        public frmProduto()
        {
            InitializeComponent();

            dtConsulta.Columns.Add("fl_marcado", typeof(bool));
            dtConsulta.Columns.Add("sq_produto", typeof(int));
            dtConsulta.Columns.Add("nm_produto");
            dtConsulta.Columns.Add("vl_preco", typeof(decimal));
            dtConsulta.Rows.Add(false, 1, "Caneta", 2.5m);
            dtConsulta.Rows.Add(false, 2, "Papel A4", 27.9m);
            dtConsulta.Rows.Add(false, 3, "Grampeador", 35m);
            dtConsulta.Rows.Add(false, 4, "Clips", 4m);
            gridConsulta.DataSource = dtConsulta;

            tsMensagem.Text = Constante.MSG_STATUS_CONSULTAR;
            tsContador.Text = dtConsulta.Rows.Count.ToString() + "Registro(s)";
        }

        /// <summary>
        /// Called by frmExclusaoMultipla for each ticked row, made the current row first; it takes the row out of
        /// dtConsulta itself afterwards.
        /// </summary>
        private void Excluir()
        {
            Console.WriteLine("Excluído: " + gridConsulta.CurrentRow.Cells["nm_produto"].Value);
        }

        private void btnExcluir_Click(object sender, EventArgs e)
        {
            gridConsulta.EndEdit();
            new frmExclusaoMultipla(this).ShowDialog();
        }

        private void btnColunas_Click(object sender, EventArgs e)
        {
            new frmGridPosicaoColuna(this, gridConsulta).ShowDialog();
        }
    }
}
