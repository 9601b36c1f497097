namespace Licitari
{
    partial class frmPrincipal
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnTopo = new System.Windows.Forms.Panel();
            this.lblFornecedor = new System.Windows.Forms.Label();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.tsPrincipal = new System.Windows.Forms.ToolStrip();
            this.tsbNovaProposta = new System.Windows.Forms.ToolStripButton();
            this.tsbSalvar = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExportar = new System.Windows.Forms.ToolStripButton();
            this.tsbImprimir = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbExcluir = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCadastro = new System.Windows.Forms.ToolStripButton();
            this.tvPropostas = new System.Windows.Forms.TreeView();
            this.ilPropostas = new System.Windows.Forms.ImageList(this.components);
            this.tabPrincipal = new System.Windows.Forms.TabControl();
            this.tabInicio = new System.Windows.Forms.TabPage();
            this.btnCriarProposta = new System.Windows.Forms.Button();
            this.txtNomeProposta = new System.Windows.Forms.TextBox();
            this.lblNomeProposta = new System.Windows.Forms.Label();
            this.ucLoading1 = new Licitari.ucLoading();
            this.gvLicitacao = new System.Windows.Forms.DataGridView();
            this.nm_orgao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nu_licitacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dt_ano = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ds_objeto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblLicitacoes = new System.Windows.Forms.Label();
            this.bgwLicitacao = new System.ComponentModel.BackgroundWorker();
            this.bgwItens = new System.ComponentModel.BackgroundWorker();
            this.sfdExportar = new System.Windows.Forms.SaveFileDialog();
            this.pnTopo.SuspendLayout();
            this.tsPrincipal.SuspendLayout();
            this.tabPrincipal.SuspendLayout();
            this.tabInicio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvLicitacao)).BeginInit();
            this.SuspendLayout();
            // 
            // pnTopo
            // 
            this.pnTopo.BackgroundImage = global::Licitari.Properties.Resources.bgTitle;
            this.pnTopo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnTopo.Controls.Add(this.lblFornecedor);
            this.pnTopo.Controls.Add(this.lblTitulo);
            this.pnTopo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopo.Location = new System.Drawing.Point(0, 0);
            this.pnTopo.Name = "pnTopo";
            this.pnTopo.Size = new System.Drawing.Size(1000, 60);
            this.pnTopo.TabIndex = 0;
            // 
            // lblFornecedor
            // 
            this.lblFornecedor.AutoSize = true;
            this.lblFornecedor.BackColor = System.Drawing.Color.Transparent;
            this.lblFornecedor.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFornecedor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.lblFornecedor.Location = new System.Drawing.Point(14, 37);
            this.lblFornecedor.Name = "lblFornecedor";
            this.lblFornecedor.Size = new System.Drawing.Size(70, 14);
            this.lblFornecedor.TabIndex = 1;
            this.lblFornecedor.Text = "Fornecedor";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.BackColor = System.Drawing.Color.Transparent;
            this.lblTitulo.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(121)))), ((int)(((byte)(26)))));
            this.lblTitulo.Location = new System.Drawing.Point(12, 9);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(87, 25);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Licitari";
            // 
            // tsPrincipal
            // 
            this.tsPrincipal.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsPrincipal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNovaProposta,
            this.tsbSalvar,
            this.toolStripSeparator1,
            this.tsbExportar,
            this.tsbImprimir,
            this.toolStripSeparator2,
            this.tsbExcluir,
            this.toolStripSeparator3,
            this.tsbCadastro});
            this.tsPrincipal.Location = new System.Drawing.Point(0, 60);
            this.tsPrincipal.Name = "tsPrincipal";
            this.tsPrincipal.Size = new System.Drawing.Size(1000, 25);
            this.tsPrincipal.TabIndex = 1;
            // 
            // tsbNovaProposta
            // 
            this.tsbNovaProposta.Image = global::Licitari.Properties.Resources.icoProposta;
            this.tsbNovaProposta.Name = "tsbNovaProposta";
            this.tsbNovaProposta.Size = new System.Drawing.Size(105, 22);
            this.tsbNovaProposta.Text = "Nova Proposta";
            this.tsbNovaProposta.Click += new System.EventHandler(this.tsbNovaProposta_Click);
            // 
            // tsbSalvar
            // 
            this.tsbSalvar.Image = global::Licitari.Properties.Resources.icoSalvar;
            this.tsbSalvar.Name = "tsbSalvar";
            this.tsbSalvar.Size = new System.Drawing.Size(58, 22);
            this.tsbSalvar.Text = "Salvar";
            this.tsbSalvar.Click += new System.EventHandler(this.tsbSalvar_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbExportar
            // 
            this.tsbExportar.Enabled = false;
            this.tsbExportar.Image = global::Licitari.Properties.Resources.icoExportar;
            this.tsbExportar.Name = "tsbExportar";
            this.tsbExportar.Size = new System.Drawing.Size(70, 22);
            this.tsbExportar.Text = "Exportar";
            this.tsbExportar.Click += new System.EventHandler(this.tsbExportar_Click);
            // 
            // tsbImprimir
            // 
            this.tsbImprimir.Enabled = false;
            this.tsbImprimir.Image = global::Licitari.Properties.Resources.icoPrint;
            this.tsbImprimir.Name = "tsbImprimir";
            this.tsbImprimir.Size = new System.Drawing.Size(73, 22);
            this.tsbImprimir.Text = "Imprimir";
            this.tsbImprimir.Click += new System.EventHandler(this.tsbImprimir_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbExcluir
            // 
            this.tsbExcluir.Enabled = false;
            this.tsbExcluir.Name = "tsbExcluir";
            this.tsbExcluir.Size = new System.Drawing.Size(46, 22);
            this.tsbExcluir.Text = "Excluir";
            this.tsbExcluir.Click += new System.EventHandler(this.tsbExcluir_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbCadastro
            // 
            this.tsbCadastro.Image = global::Licitari.Properties.Resources.icoCadastro2;
            this.tsbCadastro.Name = "tsbCadastro";
            this.tsbCadastro.Size = new System.Drawing.Size(75, 22);
            this.tsbCadastro.Text = "Cadastro";
            this.tsbCadastro.Click += new System.EventHandler(this.tsbCadastro_Click);
            // 
            // tvPropostas
            // 
            this.tvPropostas.Dock = System.Windows.Forms.DockStyle.Left;
            this.tvPropostas.HideSelection = false;
            this.tvPropostas.ImageList = this.ilPropostas;
            this.tvPropostas.Location = new System.Drawing.Point(0, 85);
            this.tvPropostas.Name = "tvPropostas";
            this.tvPropostas.Size = new System.Drawing.Size(250, 555);
            this.tvPropostas.TabIndex = 2;
            this.tvPropostas.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPropostas_AfterSelect);
            this.tvPropostas.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvPropostas_NodeMouseDoubleClick);
            // 
            // ilPropostas
            // 
            this.ilPropostas.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ilPropostas.ImageSize = new System.Drawing.Size(16, 16);
            this.ilPropostas.Images.Add("icoFolder", global::Licitari.Properties.Resources.icoFolder);
            this.ilPropostas.Images.Add("icoPregao", global::Licitari.Properties.Resources.icoPregao);
            this.ilPropostas.Images.Add("icoPropostaFile", global::Licitari.Properties.Resources.icoPropostaFile);
            this.ilPropostas.Images.Add("icoHome", global::Licitari.Properties.Resources.icoHome);
            // 
            // tabPrincipal
            // 
            this.tabPrincipal.Controls.Add(this.tabInicio);
            this.tabPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPrincipal.ImageList = this.ilPropostas;
            this.tabPrincipal.Location = new System.Drawing.Point(250, 85);
            this.tabPrincipal.Name = "tabPrincipal";
            this.tabPrincipal.SelectedIndex = 0;
            this.tabPrincipal.Size = new System.Drawing.Size(750, 555);
            this.tabPrincipal.TabIndex = 3;
            this.tabPrincipal.SelectedIndexChanged += new System.EventHandler(this.tabPrincipal_SelectedIndexChanged);
            // 
            // tabInicio
            // 
            this.tabInicio.BackColor = System.Drawing.Color.White;
            this.tabInicio.Controls.Add(this.btnCriarProposta);
            this.tabInicio.Controls.Add(this.txtNomeProposta);
            this.tabInicio.Controls.Add(this.lblNomeProposta);
            this.tabInicio.Controls.Add(this.ucLoading1);
            this.tabInicio.Controls.Add(this.gvLicitacao);
            this.tabInicio.Controls.Add(this.lblLicitacoes);
            this.tabInicio.ImageKey = "icoHome";
            this.tabInicio.Location = new System.Drawing.Point(4, 23);
            this.tabInicio.Name = "tabInicio";
            this.tabInicio.Padding = new System.Windows.Forms.Padding(3);
            this.tabInicio.Size = new System.Drawing.Size(742, 528);
            this.tabInicio.TabIndex = 0;
            this.tabInicio.Text = "Início";
            // 
            // btnCriarProposta
            // 
            this.btnCriarProposta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCriarProposta.Location = new System.Drawing.Point(430, 490);
            this.btnCriarProposta.Name = "btnCriarProposta";
            this.btnCriarProposta.Size = new System.Drawing.Size(110, 23);
            this.btnCriarProposta.TabIndex = 3;
            this.btnCriarProposta.Text = "&Criar Proposta";
            this.btnCriarProposta.UseVisualStyleBackColor = true;
            this.btnCriarProposta.Click += new System.EventHandler(this.btnCriarProposta_Click);
            // 
            // txtNomeProposta
            // 
            this.txtNomeProposta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtNomeProposta.Location = new System.Drawing.Point(120, 492);
            this.txtNomeProposta.MaxLength = 100;
            this.txtNomeProposta.Name = "txtNomeProposta";
            this.txtNomeProposta.Size = new System.Drawing.Size(300, 20);
            this.txtNomeProposta.TabIndex = 2;
            // 
            // lblNomeProposta
            // 
            this.lblNomeProposta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNomeProposta.AutoSize = true;
            this.lblNomeProposta.Location = new System.Drawing.Point(12, 495);
            this.lblNomeProposta.Name = "lblNomeProposta";
            this.lblNomeProposta.Size = new System.Drawing.Size(98, 13);
            this.lblNomeProposta.TabIndex = 4;
            this.lblNomeProposta.Text = "Nome da proposta:";
            // 
            // ucLoading1
            // 
            this.ucLoading1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ucLoading1.BackColor = System.Drawing.Color.Transparent;
            this.ucLoading1.Location = new System.Drawing.Point(15, 460);
            this.ucLoading1.Name = "ucLoading1";
            this.ucLoading1.Size = new System.Drawing.Size(160, 26);
            this.ucLoading1.TabIndex = 5;
            this.ucLoading1.Visible = false;
            // 
            // gvLicitacao
            // 
            this.gvLicitacao.AllowUserToAddRows = false;
            this.gvLicitacao.AllowUserToDeleteRows = false;
            this.gvLicitacao.AllowUserToResizeRows = false;
            this.gvLicitacao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvLicitacao.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvLicitacao.BackgroundColor = System.Drawing.Color.White;
            this.gvLicitacao.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nm_orgao,
            this.nu_licitacao,
            this.dt_ano,
            this.ds_objeto});
            this.gvLicitacao.Location = new System.Drawing.Point(15, 35);
            this.gvLicitacao.MultiSelect = false;
            this.gvLicitacao.Name = "gvLicitacao";
            this.gvLicitacao.ReadOnly = true;
            this.gvLicitacao.RowHeadersVisible = false;
            this.gvLicitacao.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvLicitacao.Size = new System.Drawing.Size(712, 420);
            this.gvLicitacao.TabIndex = 1;
            // 
            // nm_orgao
            // 
            this.nm_orgao.DataPropertyName = "nm_orgao";
            this.nm_orgao.FillWeight = 150F;
            this.nm_orgao.HeaderText = "Órgão";
            this.nm_orgao.Name = "nm_orgao";
            this.nm_orgao.ReadOnly = true;
            // 
            // nu_licitacao
            // 
            this.nu_licitacao.DataPropertyName = "nu_licitacao";
            this.nu_licitacao.FillWeight = 60F;
            this.nu_licitacao.HeaderText = "Pregão";
            this.nu_licitacao.Name = "nu_licitacao";
            this.nu_licitacao.ReadOnly = true;
            // 
            // dt_ano
            // 
            this.dt_ano.DataPropertyName = "dt_ano";
            this.dt_ano.FillWeight = 40F;
            this.dt_ano.HeaderText = "Ano";
            this.dt_ano.Name = "dt_ano";
            this.dt_ano.ReadOnly = true;
            // 
            // ds_objeto
            // 
            this.ds_objeto.DataPropertyName = "ds_objeto";
            this.ds_objeto.FillWeight = 250F;
            this.ds_objeto.HeaderText = "Objeto";
            this.ds_objeto.Name = "ds_objeto";
            this.ds_objeto.ReadOnly = true;
            // 
            // lblLicitacoes
            // 
            this.lblLicitacoes.AutoSize = true;
            this.lblLicitacoes.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicitacoes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(121)))), ((int)(((byte)(26)))));
            this.lblLicitacoes.Location = new System.Drawing.Point(12, 12);
            this.lblLicitacoes.Name = "lblLicitacoes";
            this.lblLicitacoes.Size = new System.Drawing.Size(470, 14);
            this.lblLicitacoes.TabIndex = 0;
            this.lblLicitacoes.Text = "Licitações do seu município: escolha uma, dê um nome e clique em Criar Proposta";
            // 
            // bgwLicitacao
            // 
            this.bgwLicitacao.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwLicitacao_DoWork);
            this.bgwLicitacao.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwLicitacao_RunWorkerCompleted);
            // 
            // bgwItens
            // 
            this.bgwItens.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwItens_DoWork);
            this.bgwItens.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwItens_RunWorkerCompleted);
            // 
            // sfdExportar
            // 
            this.sfdExportar.DefaultExt = "licitari";
            this.sfdExportar.Filter = "Proposta Licitari (*.licitari)|*.licitari";
            this.sfdExportar.Title = "Exportar proposta";
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.tabPrincipal);
            this.Controls.Add(this.tvPropostas);
            this.Controls.Add(this.tsPrincipal);
            this.Controls.Add(this.pnTopo);
            this.Name = "frmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Licitari";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.pnTopo.ResumeLayout(false);
            this.pnTopo.PerformLayout();
            this.tsPrincipal.ResumeLayout(false);
            this.tsPrincipal.PerformLayout();
            this.tabPrincipal.ResumeLayout(false);
            this.tabInicio.ResumeLayout(false);
            this.tabInicio.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvLicitacao)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnTopo;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.Label lblFornecedor;
        private System.Windows.Forms.ToolStrip tsPrincipal;
        private System.Windows.Forms.ToolStripButton tsbNovaProposta;
        private System.Windows.Forms.ToolStripButton tsbSalvar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tsbExportar;
        private System.Windows.Forms.ToolStripButton tsbImprimir;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbExcluir;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbCadastro;
        private System.Windows.Forms.TreeView tvPropostas;
        private System.Windows.Forms.ImageList ilPropostas;
        private System.Windows.Forms.TabControl tabPrincipal;
        private System.Windows.Forms.TabPage tabInicio;
        private System.Windows.Forms.Label lblLicitacoes;
        private System.Windows.Forms.DataGridView gvLicitacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn nm_orgao;
        private System.Windows.Forms.DataGridViewTextBoxColumn nu_licitacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn dt_ano;
        private System.Windows.Forms.DataGridViewTextBoxColumn ds_objeto;
        private ucLoading ucLoading1;
        private System.Windows.Forms.Label lblNomeProposta;
        private System.Windows.Forms.TextBox txtNomeProposta;
        private System.Windows.Forms.Button btnCriarProposta;
        private System.ComponentModel.BackgroundWorker bgwLicitacao;
        private System.ComponentModel.BackgroundWorker bgwItens;
        private System.Windows.Forms.SaveFileDialog sfdExportar;
    }
}
