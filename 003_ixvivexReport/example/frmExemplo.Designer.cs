namespace _ixvivex.Report.Exemplo
{
	partial class frmExemplo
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
			this.gridProdutos = new System.Windows.Forms.DataGridView();
			this.btnImprimir = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.gridProdutos)).BeginInit();
			this.SuspendLayout();
			// 
			// gridProdutos
			// 
			this.gridProdutos.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridProdutos.Name = "gridProdutos";
			this.gridProdutos.ReadOnly = true;
			this.gridProdutos.TabIndex = 0;
			// 
			// btnImprimir
			// 
			this.btnImprimir.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnImprimir.Name = "btnImprimir";
			this.btnImprimir.Size = new System.Drawing.Size(500, 30);
			this.btnImprimir.TabIndex = 1;
			this.btnImprimir.Text = "Imprimir";
			this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
			// 
			// frmExemplo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(500, 300);
			this.Controls.Add(this.gridProdutos);
			this.Controls.Add(this.btnImprimir);
			this.Name = "frmExemplo";
			this.Text = "Produtos";
			this.Load += new System.EventHandler(this.frmExemplo_Load);
			this.Shown += new System.EventHandler(this.frmExemplo_Shown);
			((System.ComponentModel.ISupportInitialize)(this.gridProdutos)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView gridProdutos;
		private System.Windows.Forms.Button btnImprimir;
	}
}
