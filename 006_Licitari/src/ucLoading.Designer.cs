namespace Licitari
{
    partial class ucLoading
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucLoading));
            this.pnLoading = new System.Windows.Forms.Panel();
            this.label41 = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.pnLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.SuspendLayout();
            // 
            // pnLoading
            // 
            this.pnLoading.BackColor = System.Drawing.Color.White;
            this.pnLoading.Controls.Add(this.label41);
            this.pnLoading.Controls.Add(this.pictureBox8);
            this.pnLoading.Location = new System.Drawing.Point(0, 0);
            this.pnLoading.Name = "pnLoading";
            this.pnLoading.Size = new System.Drawing.Size(160, 26);
            this.pnLoading.TabIndex = 179;
            this.pnLoading.Visible = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label41.ForeColor = System.Drawing.Color.FromArgb(165, 165, 165);
            this.label41.Location = new System.Drawing.Point(17, 2);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(120, 14);
            this.label41.TabIndex = 58;
            this.label41.Text = "Carregando... Aguarde.";
            // 
            // pictureBox8
            // 
            this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
            this.pictureBox8.Location = new System.Drawing.Point(0, 0);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(16, 16);
            this.pictureBox8.TabIndex = 0;
            this.pictureBox8.TabStop = false;
            // 
            // ucLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.pnLoading);
            this.Name = "ucLoading";
            this.Size = new System.Drawing.Size(160, 26);
            this.pnLoading.ResumeLayout(false);
            this.pnLoading.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnLoading;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.PictureBox pictureBox8;
    }
}
