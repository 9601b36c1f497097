namespace _ixvivex.Dominus.Exemplo
{
    partial class frmExemplo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pInfo = new System.Windows.Forms.Panel();
            this.txtResultado = new System.Windows.Forms.TextBox();
            this.pBotoes = new System.Windows.Forms.FlowLayoutPanel();
            this.btnGravarLog = new System.Windows.Forms.Button();
            this.btnLog = new System.Windows.Forms.Button();
            this.btnProdutos = new System.Windows.Forms.Button();
            this.btnAtualizacao = new System.Windows.Forms.Button();
            this.btnAtualizacaoCritica = new System.Windows.Forms.Button();
            this.pInfo.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // pInfo
            // 
            this.pInfo.Controls.Add(this.txtResultado);
            this.pInfo.Controls.Add(this.pBotoes);
            this.pInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.pInfo.Location = new System.Drawing.Point(0, 0);
            this.pInfo.Name = "pInfo";
            this.pInfo.Size = new System.Drawing.Size(340, 600);
            this.pInfo.TabIndex = 0;
            // 
            // txtResultado
            // 
            this.txtResultado.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtResultado.Location = new System.Drawing.Point(0, 0);
            this.txtResultado.Multiline = true;
            this.txtResultado.Name = "txtResultado";
            this.txtResultado.ReadOnly = true;
            this.txtResultado.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtResultado.Size = new System.Drawing.Size(340, 530);
            this.txtResultado.TabIndex = 0;
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnGravarLog);
            this.pBotoes.Controls.Add(this.btnLog);
            this.pBotoes.Controls.Add(this.btnProdutos);
            this.pBotoes.Controls.Add(this.btnAtualizacao);
            this.pBotoes.Controls.Add(this.btnAtualizacaoCritica);
            this.pBotoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pBotoes.Location = new System.Drawing.Point(0, 530);
            this.pBotoes.Name = "pBotoes";
            this.pBotoes.Size = new System.Drawing.Size(340, 70);
            this.pBotoes.TabIndex = 1;
            // 
            // btnGravarLog
            // 
            this.btnGravarLog.Name = "btnGravarLog";
            this.btnGravarLog.Size = new System.Drawing.Size(100, 25);
            this.btnGravarLog.TabIndex = 0;
            this.btnGravarLog.Text = "Gravar Log";
            this.btnGravarLog.UseVisualStyleBackColor = true;
            this.btnGravarLog.Click += new System.EventHandler(this.btnGravarLog_Click);
            // 
            // btnLog
            // 
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(100, 25);
            this.btnLog.TabIndex = 1;
            this.btnLog.Text = "Log do Sistema";
            this.btnLog.UseVisualStyleBackColor = true;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // btnProdutos
            // 
            this.btnProdutos.Name = "btnProdutos";
            this.btnProdutos.Size = new System.Drawing.Size(100, 25);
            this.btnProdutos.TabIndex = 2;
            this.btnProdutos.Text = "Produtos";
            this.btnProdutos.UseVisualStyleBackColor = true;
            this.btnProdutos.Click += new System.EventHandler(this.btnProdutos_Click);
            // 
            // btnAtualizacao
            // 
            this.btnAtualizacao.Name = "btnAtualizacao";
            this.btnAtualizacao.Size = new System.Drawing.Size(100, 25);
            this.btnAtualizacao.TabIndex = 3;
            this.btnAtualizacao.Text = "Atualização";
            this.btnAtualizacao.UseVisualStyleBackColor = true;
            this.btnAtualizacao.Click += new System.EventHandler(this.btnAtualizacao_Click);
            // 
            // btnAtualizacaoCritica
            // 
            this.btnAtualizacaoCritica.Name = "btnAtualizacaoCritica";
            this.btnAtualizacaoCritica.Size = new System.Drawing.Size(130, 25);
            this.btnAtualizacaoCritica.TabIndex = 4;
            this.btnAtualizacaoCritica.Text = "Atualização Crítica";
            this.btnAtualizacaoCritica.UseVisualStyleBackColor = true;
            this.btnAtualizacaoCritica.Click += new System.EventHandler(this.btnAtualizacaoCritica_Click);
            // 
            // frmExemplo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 600);
            this.Controls.Add(this.pInfo);
            this.IsMdiContainer = true;
            this.Name = "frmExemplo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Dominus - exemplo";
            this.Shown += new System.EventHandler(this.frmExemplo_Shown);
            this.pInfo.ResumeLayout(false);
            this.pInfo.PerformLayout();
            this.pBotoes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pInfo;
        private System.Windows.Forms.TextBox txtResultado;
        private System.Windows.Forms.FlowLayoutPanel pBotoes;
        private System.Windows.Forms.Button btnGravarLog;
        private System.Windows.Forms.Button btnLog;
        private System.Windows.Forms.Button btnProdutos;
        private System.Windows.Forms.Button btnAtualizacao;
        private System.Windows.Forms.Button btnAtualizacaoCritica;
    }
}
