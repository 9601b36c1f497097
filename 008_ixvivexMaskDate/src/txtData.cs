using System;
using System.Windows.Forms;

namespace _ixvivex.MaskDate
{
    /// <summary>
    /// Date box in dd/MM/yyyy. A UserControl holding the masked box, so it takes a transparent
    /// BackColor.
    /// </summary>
    public partial class txtData : UserControl
    {
        public delegate void TextEventHandler(object sender, EventArgs e);

        public new event TextEventHandler TextChanged;

        private bool validaFeriado;
        private bool visibleCalendar = true;

        public txtData()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The date with the mask's literals; blanks where no digit was typed. A date with time
        /// ("05/03/2024 00:00:00") keeps only the date.
        /// </summary>
        public override string Text
        {
            get { return this.mskTexto.Text; }
            set
            {
                DateTime data;
                if (value != null && value.Length > 10 && DateTime.TryParse(value, out data))
                    value = data.ToString("dd/MM/yyyy");
                this.mskTexto.Text = value;
            }
        }

        public bool ReadOnly
        {
            get { return this.mskTexto.ReadOnly; }
            set { this.mskTexto.ReadOnly = value; }
        }

        public bool ValidaFeriado
        {
            get { return this.validaFeriado; }
            set { this.validaFeriado = value; }
        }

        public bool VisibleCalendar
        {
            get { return this.visibleCalendar; }
            set { this.visibleCalendar = value; }
        }

        /// <summary>
        /// The masked box takes every colour but Transparent, which only the control itself
        /// supports.
        /// </summary>
        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                if (value != System.Drawing.Color.Transparent)
                    this.mskTexto.BackColor = value;
            }
        }

        private void mskTexto_TextChanged(object sender, EventArgs e)
        {
            if (this.TextChanged != null)
                this.TextChanged(this, e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.mskTexto.Focus();
        }
    }
}
