// Stand-in for DevComponents.DotNetBar.SuperGrid.SuperGridControl (DotNetBar SuperGrid): the grid
// is a DataGridView bound to the DataTable's DefaultView, showing only the designer columns.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.SuperGrid
{
    public enum ColumnAutoSizeMode
    {
        None,
        Fill
    }

    /// <summary>
    /// No filter row or filter expression editor exists in this stub, so SysFunction is only
    /// stored, whereas SuperGrid uses it to color system functions in filter expressions.
    /// </summary>
    public class FilterExprColors
    {
        public Color SysFunction { get; set; }
    }

    public class SuperGridControl : Control
    {
        private DataGridView gvGrade;
        private GridPanel primaryGrid;
        private FilterExprColors filterExprColors = new FilterExprColors();

        public event EventHandler<GridCellClickEventArgs> CellClick;
        public event EventHandler<GridCellMouseEventArgs> CellMouseMove;
        public event EventHandler<GridCellEventArgs> CellMouseLeave;
        public event EventHandler<GridCellValueChangedEventArgs> CellValueChanged;

        public SuperGridControl()
        {
            gvGrade = new DataGridView();
            gvGrade.Dock = DockStyle.Fill;
            gvGrade.AllowUserToAddRows = false;
            gvGrade.AllowUserToDeleteRows = false;
            gvGrade.AllowUserToResizeRows = false;
            gvGrade.AutoGenerateColumns = false;
            gvGrade.RowHeadersVisible = false;
            gvGrade.BackgroundColor = Color.White;
            gvGrade.MultiSelect = false;
            gvGrade.CellClick += gvGrade_CellClick;
            gvGrade.CellMouseMove += gvGrade_CellMouseMove;
            gvGrade.CellMouseLeave += gvGrade_CellMouseLeave;
            gvGrade.CellValueChanged += gvGrade_CellValueChanged;
            gvGrade.DataError += gvGrade_DataError;
            Controls.Add(gvGrade);
            primaryGrid = new GridPanel(gvGrade);
        }

        public GridPanel PrimaryGrid
        {
            get { return primaryGrid; }
        }

        public FilterExprColors FilterExprColors
        {
            get { return filterExprColors; }
        }

        public bool HScrollBarVisible
        {
            get { return gvGrade.ScrollBars == ScrollBars.Both; }
            set { gvGrade.ScrollBars = value ? ScrollBars.Both : ScrollBars.Vertical; }
        }

        /// <summary>
        /// Stored and never read; nothing here is licensed, unlike DotNetBar, which reads the key
        /// to license the control.
        /// </summary>
        public string LicenseKey { get; set; }

        private GridCell getCelula(int linha, int coluna)
        {
            return coluna < 0 ? null : primaryGrid.GetCell(linha, coluna);
        }

        private void gvGrade_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            GridCell celula = getCelula(e.RowIndex, e.ColumnIndex);
            if (celula != null && CellClick != null)
                CellClick(this, new GridCellClickEventArgs(celula));
        }

        private void gvGrade_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            GridCell celula = getCelula(e.RowIndex, e.ColumnIndex);
            if (celula != null && CellMouseMove != null)
                CellMouseMove(this, new GridCellMouseEventArgs(celula));
        }

        private void gvGrade_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            GridCell celula = getCelula(e.RowIndex, e.ColumnIndex);
            if (celula != null && CellMouseLeave != null)
                CellMouseLeave(this, new GridCellEventArgs(celula));
        }

        private void gvGrade_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // O DataGridView do Mono não volta o foco à grade antes de tirar o editor: o foco iria ao
            // próximo controle (a pesquisa, que refiltra e revincula) no meio do Enter ou Tab.
            if (gvGrade.EditingControl != null && gvGrade.EditingControl.ContainsFocus)
                gvGrade.Focus();
            GridCell celula = getCelula(e.RowIndex, e.ColumnIndex);
            if (celula != null && e.RowIndex >= 0 && CellValueChanged != null)
                CellValueChanged(this, new GridCellValueChangedEventArgs(celula));
        }

        /// <summary>
        /// Texto que não é número desfaz a edição; na coluna de double o vazio vale 0.
        /// </summary>
        private void gvGrade_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            bool vazio = primaryGrid.Columns[e.ColumnIndex].EditorType == typeof(GridDoubleInputEditControl) &&
                gvGrade.EditingControl != null && gvGrade.EditingControl.Text.Trim() == "";
            gvGrade.CancelEdit();
            if (vazio)
            {
                int linha = e.RowIndex;
                int coluna = e.ColumnIndex;
                BeginInvoke((MethodInvoker)delegate { gvGrade[coluna, linha].Value = 0d; });
            }
        }
    }
}
