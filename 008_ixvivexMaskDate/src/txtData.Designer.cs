namespace _ixvivex.MaskDate
{
    partial class txtData
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MaskedTextBox mskTexto;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mskTexto = new System.Windows.Forms.MaskedTextBox();
            this.SuspendLayout();
            // 
            // mskTexto
            // 
            this.mskTexto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mskTexto.Location = new System.Drawing.Point(0, 0);
            this.mskTexto.Mask = "00/00/0000";
            this.mskTexto.Name = "mskTexto";
            this.mskTexto.PromptChar = ' ';
            this.mskTexto.Size = new System.Drawing.Size(94, 20);
            this.mskTexto.TabIndex = 0;
            this.mskTexto.ValidatingType = typeof(System.DateTime);
            this.mskTexto.TextChanged += new System.EventHandler(this.mskTexto_TextChanged);
            // 
            // txtData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mskTexto);
            this.Name = "txtData";
            this.Size = new System.Drawing.Size(94, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
