// Stands in for FastReport's report objects (Base, pages, bands, TextObject, ShapeObject, PictureObject,
// TableObject/TableRow/TableCell): the object tree a .frx template describes, with the members Relatorio uses.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using FastReport.Data;

namespace FastReport
{
    public class ObjectCollection : Collection<Base>
    {
        private Base dono;

        public ObjectCollection(Base dono)
        {
            this.dono = dono;
        }

        protected override void InsertItem(int index, Base item)
        {
            if (dono != null)
            {
                item.Parent = dono;
            }
            base.InsertItem(index, item);
        }
    }

    public class Base
    {
        public string Name { get; set; }
        public Base Parent { get; set; }
        public ObjectCollection Objects { get; private set; }

        public Base()
        {
            Name = "";
            Objects = new ObjectCollection(this);
        }

        /// <summary>Every object below this one, at any depth.</summary>
        public ObjectCollection AllObjects
        {
            get
            {
                ObjectCollection todos = new ObjectCollection(null);
                Juntar(todos);
                return todos;
            }
        }

        private void Juntar(ObjectCollection todos)
        {
            foreach (Base b in Objects)
            {
                todos.Add(b);
                b.Juntar(todos);
            }
        }

        public Base FindObject(string name)
        {
            foreach (Base b in AllObjects)
            {
                if (b.Name == name)
                {
                    return b;
                }
            }
            return null;
        }

        public Report Report
        {
            get
            {
                Base b = this;
                while (b != null && !(b is Report))
                {
                    b = b.Parent;
                }
                return b as Report;
            }
        }
    }

    public class ComponentBase : Base
    {
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        public RectangleF Bounds
        {
            get { return new RectangleF(Left, Top, Width, Height); }
            set { Left = value.X; Top = value.Y; Width = value.Width; Height = value.Height; }
        }
    }

    public class ReportPage : Base { }
    public class BandBase : ComponentBase { }
    public class ReportTitleBand : BandBase { }
    public class PageHeaderBand : BandBase { }
    public class PageFooterBand : BandBase { }
    public class ChildBand : BandBase { }

    public class DataBand : BandBase
    {
        private DataSourceBase dataSource;
        internal string nomeFonte;

        /// <summary>Set in code, or named by the template's DataSource attribute and found among the registered data.</summary>
        public DataSourceBase DataSource
        {
            get
            {
                if (dataSource == null && nomeFonte != null && Report != null)
                {
                    return Report.GetDataSource(nomeFonte);
                }
                return dataSource;
            }
            set { dataSource = value; }
        }
    }

    public enum HorzAlign { Left, Center, Right, Justify }
    public enum VertAlign { Top, Center, Bottom }

    [Flags]
    public enum BorderLines { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }

    public class Border
    {
        public BorderLines Lines { get; set; }
        public float Width { get; set; }

        public Border()
        {
            Width = 1;
        }
    }

    public class TextObject : ComponentBase
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        public HorzAlign HorzAlign { get; set; }
        public VertAlign VertAlign { get; set; }
        public bool CanGrow { get; set; }
        public Border Border { get; private set; }

        public TextObject()
        {
            Text = "";
            Font = new Font("Arial", 10);
            Border = new Border();
        }

        /// <summary>Height the text takes at the object's width (2 px padding each side).</summary>
        public float CalcHeight()
        {
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.PageUnit = GraphicsUnit.Pixel;
                return g.MeasureString(Text, Font, (int)Math.Max(Width - 4, 1)).Height;
            }
        }
    }

    /// <summary>
    /// No geometry or colors, and Prepare prints nothing for a shape, whereas FastReport draws it.
    /// </summary>
    public class ShapeObject : ComponentBase { }

    public class PictureObject : ComponentBase
    {
        public Image Image { get; set; }
    }
}

namespace FastReport.Table
{
    public class TableObject : ComponentBase { }
    public class TableRow : ComponentBase { }
    public class TableCell : TextObject { }
}
