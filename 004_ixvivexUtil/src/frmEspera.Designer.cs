namespace _ixvivex.Util
{
    partial class frmEspera
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox picCarregando;
        private System.Windows.Forms.Label lblAguarde;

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
            this.picCarregando = new System.Windows.Forms.PictureBox();
            this.lblAguarde = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picCarregando)).BeginInit();
            this.SuspendLayout();
            // 
            // picCarregando
            // 
            this.picCarregando.Image = global::_ixvivex.Util.Properties.Resources.loader;
            this.picCarregando.Location = new System.Drawing.Point(12, 12);
            this.picCarregando.Name = "picCarregando";
            this.picCarregando.Size = new System.Drawing.Size(32, 32);
            this.picCarregando.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCarregando.TabIndex = 0;
            this.picCarregando.TabStop = false;
            // 
            // lblAguarde
            // 
            this.lblAguarde.AutoSize = true;
            this.lblAguarde.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAguarde.Location = new System.Drawing.Point(52, 20);
            this.lblAguarde.Name = "lblAguarde";
            this.lblAguarde.Size = new System.Drawing.Size(120, 16);
            this.lblAguarde.TabIndex = 1;
            this.lblAguarde.Text = "Aguarde...";
            // 
            // frmEspera
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(184, 56);
            this.Controls.Add(this.lblAguarde);
            this.Controls.Add(this.picCarregando);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmEspera";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aguarde";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.picCarregando)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
