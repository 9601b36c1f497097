namespace _ixvivex.MaskDate
{
    partial class txtData
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MaskedTextBox mskData;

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
            this.mskData = new System.Windows.Forms.MaskedTextBox();
            this.SuspendLayout();
            // 
            // mskData
            // 
            this.mskData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mskData.Location = new System.Drawing.Point(0, 0);
            this.mskData.Mask = "00/00/0000";
            this.mskData.Name = "mskData";
            this.mskData.PromptChar = ' ';
            this.mskData.Size = new System.Drawing.Size(94, 20);
            this.mskData.TabIndex = 0;
            this.mskData.ValidatingType = typeof(System.DateTime);
            this.mskData.TextChanged += new System.EventHandler(this.mskData_TextChanged);
            // 
            // txtData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mskData);
            this.Name = "txtData";
            this.Size = new System.Drawing.Size(94, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
