// Stand-in for DevComponents.DotNetBar.SuperGrid.GridCell and the cell event arguments
// (DotNetBar SuperGrid): a cell of the DataGridView, by row and column.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.SuperGrid
{
    public class GridCell
    {
        private DataGridView gvGrade;
        private GridColumn gridColumn;
        private int rowIndex;

        internal GridCell(DataGridView gvGrade, GridColumn gridColumn, int rowIndex)
        {
            this.gvGrade = gvGrade;
            this.gridColumn = gridColumn;
            this.rowIndex = rowIndex;
        }

        public GridColumn GridColumn
        {
            get { return gridColumn; }
        }

        public int RowIndex
        {
            get { return rowIndex; }
        }

        public int ColumnIndex
        {
            get { return gridColumn.ColumnIndex; }
        }

        public Rectangle Bounds
        {
            get { return gvGrade.GetCellDisplayRectangle(ColumnIndex, rowIndex, false); }
        }

        /// <summary>
        /// Na coluna de double o valor é sempre um double: vazio vale 0.
        /// </summary>
        public object Value
        {
            get
            {
                object valor = gvGrade[ColumnIndex, rowIndex].Value;
                if (gridColumn.EditorType == typeof(GridDoubleInputEditControl))
                    return (valor == null || valor == DBNull.Value || valor.ToString().Trim() == "") ? 0d : Convert.ToDouble(valor);
                return valor;
            }
            set
            {
                gvGrade[ColumnIndex, rowIndex].Value = value;
            }
        }

        public void BeginEdit(bool selectAll)
        {
            if (rowIndex < 0 || gvGrade[ColumnIndex, rowIndex].ReadOnly)
                return;
            gvGrade.CurrentCell = gvGrade[ColumnIndex, rowIndex];
            gvGrade.BeginEdit(selectAll);
        }
    }

    public class GridCellEventArgs : EventArgs
    {
        private GridCell gridCell;

        public GridCellEventArgs(GridCell gridCell)
        {
            this.gridCell = gridCell;
        }

        public GridCell GridCell
        {
            get { return gridCell; }
        }
    }

    public class GridCellClickEventArgs : GridCellEventArgs
    {
        public GridCellClickEventArgs(GridCell gridCell) : base(gridCell)
        {
        }
    }

    public class GridCellMouseEventArgs : GridCellEventArgs
    {
        public GridCellMouseEventArgs(GridCell gridCell) : base(gridCell)
        {
        }
    }

    public class GridCellValueChangedEventArgs : GridCellEventArgs
    {
        public GridCellValueChangedEventArgs(GridCell gridCell) : base(gridCell)
        {
        }
    }
}
