// Stand-in for DevComponents.DotNetBar.SuperGrid.GridContainer/GridPanel/GridColumn (DotNetBar
// SuperGrid): the columns become DataGridView columns each time the grid binds.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.SuperGrid
{
    public class GridContainer
    {
        protected DataGridView gvGrade;

        public GridCell GetCell(int rowIndex, int columnIndex)
        {
            return new GridCell(gvGrade, ((GridPanel)this).Columns[columnIndex], rowIndex);
        }
    }

    public class GridPanel : GridContainer
    {
        private GridColumnCollection columns;
        private object dataSource;

        internal GridPanel(DataGridView gvGrade)
        {
            this.gvGrade = gvGrade;
            columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns
        {
            get { return columns; }
        }

        /// <summary>
        /// Kept but never read: Vincular always binds with the DataGridView's AutoGenerateColumns
        /// off, so only Columns appear, whereas SuperGrid, with this true, adds a column for each
        /// field of the data source.
        /// </summary>
        public bool AutoGenerateColumns { get; set; }

        public ColumnAutoSizeMode ColumnAutoSizeMode
        {
            get { return gvGrade.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill ? ColumnAutoSizeMode.Fill : ColumnAutoSizeMode.None; }
            set { gvGrade.AutoSizeColumnsMode = value == ColumnAutoSizeMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                DataTable dtAnterior = dataSource as DataTable;
                if (dtAnterior != null)
                    dtAnterior.Columns.CollectionChanged -= Colunas_CollectionChanged;
                dataSource = value;
                DataTable dt = value as DataTable;
                if (dt != null)
                    dt.Columns.CollectionChanged += Colunas_CollectionChanged;
                Vincular();
            }
        }

        /// <summary>
        /// Uma coluna incluída na tabela depois do vínculo só aparece vinculando de novo.
        /// </summary>
        private void Colunas_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            Vincular();
        }

        internal void Vincular()
        {
            // A linha em edição fica com o valor aceito: desvincular sem terminar a edição a deixaria aberta.
            if (gvGrade.DataSource != null)
                gvGrade.BindingContext[gvGrade.DataSource].EndCurrentEdit();
            gvGrade.DataSource = null;
            gvGrade.Columns.Clear();
            foreach (GridColumn coluna in columns)
                gvGrade.Columns.Add(coluna.CriarColuna());
            DataTable dt = dataSource as DataTable;
            gvGrade.DataSource = dt != null ? dt.DefaultView : dataSource;
        }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private List<GridColumn> lista = new List<GridColumn>();
        private GridPanel grid;

        internal GridColumnCollection(GridPanel grid)
        {
            this.grid = grid;
        }

        public void Add(GridColumn coluna)
        {
            coluna.ColumnIndex = lista.Count;
            lista.Add(coluna);
            if (grid.DataSource != null)
                grid.Vincular();
        }

        public GridColumn this[int index]
        {
            get { return lista[index]; }
        }

        public GridColumn this[string name]
        {
            get { return lista.Find(c => c.Name == name); }
        }

        public IEnumerator<GridColumn> GetEnumerator()
        {
            return lista.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return lista.GetEnumerator();
        }
    }

    public class GridColumn
    {
        private CellVisualStyles cellStyles = new CellVisualStyles();

        public GridColumn()
        {
            AllowEdit = true;
            FillWeight = 100;
            Width = 100;
        }

        public string Name { get; set; }
        public string HeaderText { get; set; }
        public string DataPropertyName { get; set; }
        public bool AllowEdit { get; set; }
        public Type EditorType { get; set; }
        public int FillWeight { get; set; }
        public int Width { get; set; }
        public int ColumnIndex { get; internal set; }
        /// <summary>
        /// Both are stored only and no DataGridView column gets them, while SuperGrid uses them to
        /// place a column's info image and sort image.
        /// </summary>
        public Style.Alignment InfoImageAlignment { get; set; }
        public bool AdjustSortImagePositionByMargin { get; set; }

        public CellVisualStyles CellStyles
        {
            get { return cellStyles; }
        }

        internal DataGridViewColumn CriarColuna()
        {
            DataGridViewColumn coluna;
            // Only these two EditorType values change the column; any other gives a plain text
            // column, whereas SuperGrid hosts an editor of the EditorType named.
            if (EditorType == typeof(GridImageEditControl))
                coluna = new DataGridViewImageColumn();
            else
                coluna = new DataGridViewTextBoxColumn();
            coluna.Name = Name;
            coluna.HeaderText = HeaderText;
            coluna.DataPropertyName = DataPropertyName;
            coluna.ReadOnly = !AllowEdit;
            coluna.FillWeight = FillWeight;
            coluna.Width = Width;
            // Header clicks never sort here, while SuperGrid by default sorts a column when its
            // header is clicked.
            coluna.SortMode = DataGridViewColumnSortMode.NotSortable;
            coluna.DefaultCellStyle.Alignment = Style.AlignmentConverter.ToContentAlignment(cellStyles.Default.Alignment);
            if (EditorType == typeof(GridDoubleInputEditControl))
                coluna.ValueType = typeof(double);
            return coluna;
        }
    }

    public class CellVisualStyles
    {
        private Style.CellVisualStyle padrao = new Style.CellVisualStyle();

        public Style.CellVisualStyle Default
        {
            get { return padrao; }
        }
    }

    public class GridImageEditControl
    {
    }

    public class GridDoubleInputEditControl
    {
    }
}

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    public enum Alignment
    {
        MiddleLeft,
        MiddleCenter,
        MiddleRight
    }

    public class CellVisualStyle
    {
        public Alignment Alignment { get; set; }
        public Alignment ImageAlignment { get; set; }
    }

    internal static class AlignmentConverter
    {
        internal static System.Windows.Forms.DataGridViewContentAlignment ToContentAlignment(Alignment alinhamento)
        {
            switch (alinhamento)
            {
                case Alignment.MiddleCenter: return System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                case Alignment.MiddleRight: return System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                default: return System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            }
        }
    }
}
