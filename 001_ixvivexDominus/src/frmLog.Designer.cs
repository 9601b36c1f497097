namespace _ixvivex.Dominus
{
    partial class frmLog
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuLog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mitCompare = new System.Windows.Forms.ToolStripMenuItem();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.bgDatabase = new System.ComponentModel.BackgroundWorker();
            this.panel7 = new System.Windows.Forms.Panel();
            this.pLinhaModelo = new System.Windows.Forms.Panel();
            this.pCenter = new System.Windows.Forms.Panel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabConsulta = new System.Windows.Forms.TabPage();
            this.pAllConsulta = new System.Windows.Forms.Panel();
            this.splitConsulta = new System.Windows.Forms.SplitContainer();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.btnBuscar = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.gbFiltros = new System.Windows.Forms.GroupBox();
            this.pFiltros = new System.Windows.Forms.Panel();
            this.lblEscolha = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pOperacao = new System.Windows.Forms.Panel();
            this.btnListOperacao = new System.Windows.Forms.Button();
            this.lblOperacao = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pCarregandoMapa = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.cbbSistema = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.pConsulta = new System.Windows.Forms.Panel();
            this.pCarregando = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.picImgSearch = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblNumRegistros = new System.Windows.Forms.Label();
            this.txtBuscarUsuario = new System.Windows.Forms.TextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gridConsultaLog = new System.Windows.Forms.DataGridView();
            this.pTitulo = new System.Windows.Forms.Panel();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.picLinha = new System.Windows.Forms.PictureBox();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.tabComparacao = new System.Windows.Forms.TabPage();
            this.pAllComparacao = new System.Windows.Forms.Panel();
            this.splitComparacao = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.pCompare1 = new System.Windows.Forms.Panel();
            this.pLinha = new System.Windows.Forms.Panel();
            this.pCabecalhos = new System.Windows.Forms.Panel();
            this.lblDataCabechalhos = new System.Windows.Forms.Label();
            this.picCabechalhos = new System.Windows.Forms.PictureBox();
            this.lblOperacaoCabechalhos = new System.Windows.Forms.Label();
            this.pCompare2 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.pCompareFilho1 = new System.Windows.Forms.Panel();
            this.tabFilhoCompare1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pCompareFilho2 = new System.Windows.Forms.Panel();
            this.tabFilhoCompare2 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnVoltar1 = new System.Windows.Forms.Button();
            this.tabLog = new System.Windows.Forms.TabPage();
            this.pAllLog = new System.Windows.Forms.Panel();
            this.splitLog = new System.Windows.Forms.SplitContainer();
            this.pDadosLog = new System.Windows.Forms.Panel();
            this.pDadosLogFilho = new System.Windows.Forms.Panel();
            this.tabFilhos = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnVoltar2 = new System.Windows.Forms.Button();
            this.ds_operacao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sq_log = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tp_log = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ds_tipo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dt_ano = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nu_cpf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nm_usuario = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dt_log = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuLog.SuspendLayout();
            this.panel7.SuspendLayout();
            this.pCenter.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel15.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabConsulta.SuspendLayout();
            this.pAllConsulta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitConsulta)).BeginInit();
            this.splitConsulta.Panel1.SuspendLayout();
            this.splitConsulta.Panel2.SuspendLayout();
            this.splitConsulta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.gbFiltros.SuspendLayout();
            this.pFiltros.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pOperacao.SuspendLayout();
            this.pCarregandoMapa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pCarregando.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImgSearch)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridConsultaLog)).BeginInit();
            this.pTitulo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLinha)).BeginInit();
            this.tabComparacao.SuspendLayout();
            this.pAllComparacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitComparacao)).BeginInit();
            this.splitComparacao.Panel1.SuspendLayout();
            this.splitComparacao.Panel2.SuspendLayout();
            this.splitComparacao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.pCompare1.SuspendLayout();
            this.pCabecalhos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCabechalhos)).BeginInit();
            this.pCompare2.SuspendLayout();
            this.panel11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.pCompareFilho1.SuspendLayout();
            this.tabFilhoCompare1.SuspendLayout();
            this.pCompareFilho2.SuspendLayout();
            this.tabFilhoCompare2.SuspendLayout();
            this.tabLog.SuspendLayout();
            this.pAllLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitLog)).BeginInit();
            this.splitLog.Panel1.SuspendLayout();
            this.splitLog.Panel2.SuspendLayout();
            this.splitLog.SuspendLayout();
            this.pDadosLogFilho.SuspendLayout();
            this.tabFilhos.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuLog
            // 
            this.contextMenuLog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mitCompare});
            this.contextMenuLog.Name = "contextMenuCargo";
            this.contextMenuLog.Size = new System.Drawing.Size(124, 26);
            // 
            // mitCompare
            // 
            this.mitCompare.Name = "mitCompare";
            this.mitCompare.Size = new System.Drawing.Size(123, 22);
            this.mitCompare.Text = "Compare";
            this.mitCompare.Click += new System.EventHandler(this.mitCompare_Click);
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Column1";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Column2";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Column3";
            // 
            // bgDatabase
            // 
            this.bgDatabase.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgDatabase_DoWork);
            this.bgDatabase.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgDatabase_RunWorkerCompleted);
            // 
            // panel7
            // 
            this.panel7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel7.Controls.Add(this.pLinhaModelo);
            this.panel7.Controls.Add(this.pCenter);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(771, 452);
            this.panel7.TabIndex = 10;
            // 
            // pLinhaModelo
            // 
            this.pLinhaModelo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pLinhaModelo.BackgroundImage")));
            this.pLinhaModelo.Location = new System.Drawing.Point(7, 3);
            this.pLinhaModelo.Name = "pLinhaModelo";
            this.pLinhaModelo.Size = new System.Drawing.Size(13, 10);
            this.pLinhaModelo.TabIndex = 85;
            this.pLinhaModelo.Visible = false;
            // 
            // pCenter
            // 
            this.pCenter.Controls.Add(this.panel22);
            this.pCenter.Controls.Add(this.panel13);
            this.pCenter.Controls.Add(this.panel18);
            this.pCenter.Controls.Add(this.panel15);
            this.pCenter.Controls.Add(this.panel12);
            this.pCenter.Controls.Add(this.tabControl1);
            this.pCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pCenter.Location = new System.Drawing.Point(0, 0);
            this.pCenter.Name = "pCenter";
            this.pCenter.Size = new System.Drawing.Size(771, 452);
            this.pCenter.TabIndex = 10;
            // 
            // panel22
            // 
            this.panel22.BackColor = System.Drawing.SystemColors.Control;
            this.panel22.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel22.Location = new System.Drawing.Point(756, 15);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(15, 422);
            this.panel22.TabIndex = 67;
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.SystemColors.Control;
            this.panel13.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel13.Location = new System.Drawing.Point(4, 15);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(15, 422);
            this.panel13.TabIndex = 66;
            // 
            // panel18
            // 
            this.panel18.Controls.Add(this.panel19);
            this.panel18.Controls.Add(this.panel20);
            this.panel18.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel18.Location = new System.Drawing.Point(4, 437);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(767, 15);
            this.panel18.TabIndex = 65;
            // 
            // panel19
            // 
            this.panel19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel19.Location = new System.Drawing.Point(752, 0);
            this.panel19.Name = "panel19";
            this.panel19.Size = new System.Drawing.Size(15, 15);
            this.panel19.TabIndex = 59;
            // 
            // panel20
            // 
            this.panel20.BackColor = System.Drawing.Color.Transparent;
            this.panel20.Location = new System.Drawing.Point(0, 0);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(15, 15);
            this.panel20.TabIndex = 58;
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.SystemColors.Control;
            this.panel15.Controls.Add(this.panel16);
            this.panel15.Controls.Add(this.panel17);
            this.panel15.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel15.Location = new System.Drawing.Point(4, 0);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(767, 15);
            this.panel15.TabIndex = 64;
            // 
            // panel16
            // 
            this.panel16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel16.Location = new System.Drawing.Point(752, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(15, 15);
            this.panel16.TabIndex = 59;
            // 
            // panel17
            // 
            this.panel17.Location = new System.Drawing.Point(0, 0);
            this.panel17.Name = "panel17";
            this.panel17.Size = new System.Drawing.Size(15, 15);
            this.panel17.TabIndex = 58;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.Transparent;
            this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel12.Location = new System.Drawing.Point(0, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(4, 452);
            this.panel12.TabIndex = 16;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabConsulta);
            this.tabControl1.Controls.Add(this.tabComparacao);
            this.tabControl1.Controls.Add(this.tabLog);
            this.tabControl1.Location = new System.Drawing.Point(14, -9);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(750, 458);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Resize += new System.EventHandler(this.tabControl1_Resize);
            // 
            // tabConsulta
            // 
            this.tabConsulta.BackColor = System.Drawing.SystemColors.Control;
            this.tabConsulta.Controls.Add(this.pAllConsulta);
            this.tabConsulta.Location = new System.Drawing.Point(4, 22);
            this.tabConsulta.Name = "tabConsulta";
            this.tabConsulta.Padding = new System.Windows.Forms.Padding(3);
            this.tabConsulta.Size = new System.Drawing.Size(742, 432);
            this.tabConsulta.TabIndex = 0;
            this.tabConsulta.Text = "Consulta";
            // 
            // pAllConsulta
            // 
            this.pAllConsulta.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pAllConsulta.Controls.Add(this.splitConsulta);
            this.pAllConsulta.Location = new System.Drawing.Point(0, 2);
            this.pAllConsulta.Name = "pAllConsulta";
            this.pAllConsulta.Size = new System.Drawing.Size(737, 422);
            this.pAllConsulta.TabIndex = 11;
            this.pAllConsulta.Paint += new System.Windows.Forms.PaintEventHandler(this.splitConsulta_Paint);
            // 
            // splitConsulta
            // 
            this.splitConsulta.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitConsulta.Location = new System.Drawing.Point(3, 3);
            this.splitConsulta.Name = "splitConsulta";
            this.splitConsulta.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitConsulta.Panel1
            // 
            this.splitConsulta.Panel1.AutoScroll = true;
            this.splitConsulta.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitConsulta.Panel1.Controls.Add(this.pictureBox8);
            this.splitConsulta.Panel1.Controls.Add(this.btnBuscar);
            this.splitConsulta.Panel1.Controls.Add(this.label7);
            this.splitConsulta.Panel1.Controls.Add(this.gbFiltros);
            this.splitConsulta.Panel1.Controls.Add(this.groupBox1);
            this.splitConsulta.Panel1.Resize += new System.EventHandler(this.splitConsulta_Panel1_Resize);
            // 
            // splitConsulta.Panel2
            // 
            this.splitConsulta.Panel2.Controls.Add(this.pConsulta);
            this.splitConsulta.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
            this.splitConsulta.Size = new System.Drawing.Size(731, 416);
            this.splitConsulta.SplitterDistance = 201;
            this.splitConsulta.SplitterIncrement = 3;
            this.splitConsulta.TabIndex = 10;
            this.splitConsulta.Paint += new System.Windows.Forms.PaintEventHandler(this.splitConsulta_Paint);
            this.splitConsulta.Resize += new System.EventHandler(this.splitConsulta_Resize);
            // 
            // pictureBox8
            // 
            this.pictureBox8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox8.Image = global::_ixvivex.Dominus.Properties.Resources.imgKey2;
            this.pictureBox8.Location = new System.Drawing.Point(467, 176);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(15, 19);
            this.pictureBox8.TabIndex = 57;
            this.pictureBox8.TabStop = false;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnBuscar.BackgroundImage = global::_ixvivex.Dominus.Properties.Resources.btnList;
            this.btnBuscar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBuscar.Location = new System.Drawing.Point(311, 174);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new System.Drawing.Size(75, 23);
            this.btnBuscar.TabIndex = 0;
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Visible = false;
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Navy;
            this.label7.Location = new System.Drawing.Point(482, 179);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(247, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Campos chaves devem ser digitados por completo!";
            // 
            // gbFiltros
            // 
            this.gbFiltros.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFiltros.BackColor = System.Drawing.SystemColors.Control;
            this.gbFiltros.Controls.Add(this.pFiltros);
            this.gbFiltros.Location = new System.Drawing.Point(6, 46);
            this.gbFiltros.Name = "gbFiltros";
            this.gbFiltros.Size = new System.Drawing.Size(722, 124);
            this.gbFiltros.TabIndex = 9;
            this.gbFiltros.TabStop = false;
            this.gbFiltros.Text = "FIltros de Pesquisa";
            // 
            // pFiltros
            // 
            this.pFiltros.AutoScroll = true;
            this.pFiltros.Controls.Add(this.lblEscolha);
            this.pFiltros.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pFiltros.Location = new System.Drawing.Point(3, 16);
            this.pFiltros.Name = "pFiltros";
            this.pFiltros.Size = new System.Drawing.Size(716, 105);
            this.pFiltros.TabIndex = 0;
            // 
            // lblEscolha
            // 
            this.lblEscolha.AutoSize = true;
            this.lblEscolha.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblEscolha.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.lblEscolha.Location = new System.Drawing.Point(149, 45);
            this.lblEscolha.Name = "lblEscolha";
            this.lblEscolha.Size = new System.Drawing.Size(397, 16);
            this.lblEscolha.TabIndex = 12;
            this.lblEscolha.Text = "Selecione um sistema e escolha uma operação na lupa acima";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.pOperacao);
            this.groupBox1.Controls.Add(this.pCarregandoMapa);
            this.groupBox1.Controls.Add(this.cbbSistema);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(6, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(722, 42);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "O que deseja procurar";
            // 
            // pOperacao
            // 
            this.pOperacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pOperacao.BackColor = System.Drawing.SystemColors.Control;
            this.pOperacao.Controls.Add(this.btnListOperacao);
            this.pOperacao.Controls.Add(this.lblOperacao);
            this.pOperacao.Controls.Add(this.label1);
            this.pOperacao.Location = new System.Drawing.Point(250, 12);
            this.pOperacao.Name = "pOperacao";
            this.pOperacao.Size = new System.Drawing.Size(469, 27);
            this.pOperacao.TabIndex = 240;
            this.pOperacao.Visible = false;
            // 
            // btnListOperacao
            // 
            this.btnListOperacao.AutoSize = true;
            this.btnListOperacao.BackgroundImage = global::_ixvivex.Dominus.Properties.Resources.btnList;
            this.btnListOperacao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnListOperacao.Location = new System.Drawing.Point(62, 3);
            this.btnListOperacao.Name = "btnListOperacao";
            this.btnListOperacao.Size = new System.Drawing.Size(23, 23);
            this.btnListOperacao.TabIndex = 15;
            this.btnListOperacao.TabStop = false;
            this.btnListOperacao.UseVisualStyleBackColor = true;
            this.btnListOperacao.Click += new System.EventHandler(this.btnListOperacao_Click);
            // 
            // lblOperacao
            // 
            this.lblOperacao.AutoSize = true;
            this.lblOperacao.Location = new System.Drawing.Point(88, 8);
            this.lblOperacao.Name = "lblOperacao";
            this.lblOperacao.Size = new System.Drawing.Size(86, 13);
            this.lblOperacao.TabIndex = 238;
            this.lblOperacao.Tag = "";
            this.lblOperacao.Text = "Listagem Padrão";
            this.lblOperacao.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Operação";
            // 
            // pCarregandoMapa
            // 
            this.pCarregandoMapa.Controls.Add(this.label8);
            this.pCarregandoMapa.Controls.Add(this.pictureBox4);
            this.pCarregandoMapa.Location = new System.Drawing.Point(250, 16);
            this.pCarregandoMapa.Name = "pCarregandoMapa";
            this.pCarregandoMapa.Size = new System.Drawing.Size(135, 24);
            this.pCarregandoMapa.TabIndex = 239;
            this.pCarregandoMapa.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(24, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(103, 13);
            this.label8.TabIndex = 8;
            this.label8.Text = "Carregando dados...";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(0, 0);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(22, 22);
            this.pictureBox4.TabIndex = 7;
            this.pictureBox4.TabStop = false;
            // 
            // cbbSistema
            // 
            this.cbbSistema.BackColor = System.Drawing.Color.White;
            this.cbbSistema.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSistema.FormattingEnabled = true;
            this.cbbSistema.Location = new System.Drawing.Point(57, 17);
            this.cbbSistema.Name = "cbbSistema";
            this.cbbSistema.Size = new System.Drawing.Size(187, 21);
            this.cbbSistema.TabIndex = 1;
            this.cbbSistema.SelectedIndexChanged += new System.EventHandler(this.cbbSistema_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "Sistema";
            // 
            // pConsulta
            // 
            this.pConsulta.BackColor = System.Drawing.SystemColors.Control;
            this.pConsulta.Controls.Add(this.pCarregando);
            this.pConsulta.Controls.Add(this.pictureBox2);
            this.pConsulta.Controls.Add(this.picImgSearch);
            this.pConsulta.Controls.Add(this.panel4);
            this.pConsulta.Controls.Add(this.txtBuscarUsuario);
            this.pConsulta.Controls.Add(this.panel3);
            this.pConsulta.Controls.Add(this.gridConsultaLog);
            this.pConsulta.Controls.Add(this.pTitulo);
            this.pConsulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pConsulta.Location = new System.Drawing.Point(0, 0);
            this.pConsulta.Name = "pConsulta";
            this.pConsulta.Size = new System.Drawing.Size(731, 211);
            this.pConsulta.TabIndex = 0;
            // 
            // pCarregando
            // 
            this.pCarregando.Controls.Add(this.label6);
            this.pCarregando.Controls.Add(this.pictureBox1);
            this.pCarregando.Location = new System.Drawing.Point(7, 89);
            this.pCarregando.Name = "pCarregando";
            this.pCarregando.Size = new System.Drawing.Size(135, 24);
            this.pCarregando.TabIndex = 6;
            this.pCarregando.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label6.Location = new System.Drawing.Point(24, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(103, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Carregando dados...";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(22, 22);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.pictureBox2.Location = new System.Drawing.Point(0, 226);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(732, 1);
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // picImgSearch
            // 
            this.picImgSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picImgSearch.Image = ((System.Drawing.Image)(resources.GetObject("picImgSearch.Image")));
            this.picImgSearch.Location = new System.Drawing.Point(704, 38);
            this.picImgSearch.Name = "picImgSearch";
            this.picImgSearch.Size = new System.Drawing.Size(18, 18);
            this.picImgSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picImgSearch.TabIndex = 5;
            this.picImgSearch.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.Controls.Add(this.lblNumRegistros);
            this.panel4.Location = new System.Drawing.Point(0, 189);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(732, 22);
            this.panel4.TabIndex = 4;
            // 
            // lblNumRegistros
            // 
            this.lblNumRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumRegistros.Location = new System.Drawing.Point(571, 4);
            this.lblNumRegistros.Name = "lblNumRegistros";
            this.lblNumRegistros.Size = new System.Drawing.Size(159, 13);
            this.lblNumRegistros.TabIndex = 1;
            this.lblNumRegistros.Text = "Registros: ";
            this.lblNumRegistros.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNumRegistros.UseMnemonic = false;
            // 
            // txtBuscarUsuario
            // 
            this.txtBuscarUsuario.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBuscarUsuario.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBuscarUsuario.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.txtBuscarUsuario.Location = new System.Drawing.Point(513, 37);
            this.txtBuscarUsuario.Name = "txtBuscarUsuario";
            this.txtBuscarUsuario.Size = new System.Drawing.Size(211, 21);
            this.txtBuscarUsuario.TabIndex = 4;
            this.txtBuscarUsuario.Text = "Pesquise aqui";
            this.txtBuscarUsuario.TextChanged += new System.EventHandler(this.txtBuscarUsuario_TextChanged);
            this.txtBuscarUsuario.Enter += new System.EventHandler(this.txtBuscar_Enter);
            this.txtBuscarUsuario.Leave += new System.EventHandler(this.txtBuscar_Leave);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel3.BackgroundImage")));
            this.panel3.Location = new System.Drawing.Point(1, 27);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(731, 6);
            this.panel3.TabIndex = 3;
            // 
            // gridConsultaLog
            // 
            this.gridConsultaLog.AllowUserToAddRows = false;
            this.gridConsultaLog.AllowUserToDeleteRows = false;
            this.gridConsultaLog.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Lavender;
            this.gridConsultaLog.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gridConsultaLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridConsultaLog.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridConsultaLog.BackgroundColor = System.Drawing.Color.White;
            this.gridConsultaLog.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.gridConsultaLog.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gridConsultaLog.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridConsultaLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridConsultaLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ds_operacao,
            this.sq_log,
            this.tp_log,
            this.ds_tipo,
            this.dt_ano,
            this.nu_cpf,
            this.nm_usuario,
            this.dt_log});
            this.gridConsultaLog.ContextMenuStrip = this.contextMenuLog;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridConsultaLog.DefaultCellStyle = dataGridViewCellStyle3;
            this.gridConsultaLog.GridColor = System.Drawing.SystemColors.Control;
            this.gridConsultaLog.Location = new System.Drawing.Point(7, 64);
            this.gridConsultaLog.Name = "gridConsultaLog";
            this.gridConsultaLog.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridConsultaLog.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.gridConsultaLog.RowHeadersVisible = false;
            this.gridConsultaLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridConsultaLog.Size = new System.Drawing.Size(718, 125);
            this.gridConsultaLog.TabIndex = 2;
            this.gridConsultaLog.DoubleClick += new System.EventHandler(this.gridView_DoubleClick);
            // 
            // pTitulo
            // 
            this.pTitulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pTitulo.BackColor = System.Drawing.SystemColors.Control;
            this.pTitulo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pTitulo.BackgroundImage")));
            this.pTitulo.Controls.Add(this.btnImprimir);
            this.pTitulo.Controls.Add(this.picLinha);
            this.pTitulo.Controls.Add(this.lblTitulo);
            this.pTitulo.Location = new System.Drawing.Point(1, 1);
            this.pTitulo.Name = "pTitulo";
            this.pTitulo.Size = new System.Drawing.Size(731, 25);
            this.pTitulo.TabIndex = 1;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImprimir.Image = global::_ixvivex.Dominus.Properties.Resources.btnImprimir;
            this.btnImprimir.Location = new System.Drawing.Point(700, 0);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(24, 24);
            this.btnImprimir.TabIndex = 2;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // picLinha
            // 
            this.picLinha.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picLinha.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.picLinha.Location = new System.Drawing.Point(-1, 24);
            this.picLinha.Name = "picLinha";
            this.picLinha.Size = new System.Drawing.Size(1276, 1);
            this.picLinha.TabIndex = 1;
            this.picLinha.TabStop = false;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.BackColor = System.Drawing.Color.Transparent;
            this.lblTitulo.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitulo.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTitulo.Location = new System.Drawing.Point(3, 2);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(112, 18);
            this.lblTitulo.TabIndex = 0;
            this.lblTitulo.Text = "Listagem de Logs";
            // 
            // tabComparacao
            // 
            this.tabComparacao.BackColor = System.Drawing.SystemColors.Control;
            this.tabComparacao.Controls.Add(this.pAllComparacao);
            this.tabComparacao.Controls.Add(this.btnVoltar1);
            this.tabComparacao.Location = new System.Drawing.Point(4, 22);
            this.tabComparacao.Name = "tabComparacao";
            this.tabComparacao.Padding = new System.Windows.Forms.Padding(3);
            this.tabComparacao.Size = new System.Drawing.Size(742, 432);
            this.tabComparacao.TabIndex = 1;
            this.tabComparacao.Text = "Comparação";
            // 
            // pAllComparacao
            // 
            this.pAllComparacao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pAllComparacao.Controls.Add(this.splitComparacao);
            this.pAllComparacao.Location = new System.Drawing.Point(2, 3);
            this.pAllComparacao.Name = "pAllComparacao";
            this.pAllComparacao.Size = new System.Drawing.Size(735, 396);
            this.pAllComparacao.TabIndex = 79;
            this.pAllComparacao.Paint += new System.Windows.Forms.PaintEventHandler(this.splitConsulta_Paint);
            // 
            // splitComparacao
            // 
            this.splitComparacao.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitComparacao.Location = new System.Drawing.Point(2, 2);
            this.splitComparacao.Name = "splitComparacao";
            this.splitComparacao.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitComparacao.Panel1
            // 
            this.splitComparacao.Panel1.AutoScroll = true;
            this.splitComparacao.Panel1.Controls.Add(this.splitContainer3);
            this.splitComparacao.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitConsulta_Paint);
            // 
            // splitComparacao.Panel2
            // 
            this.splitComparacao.Panel2.Controls.Add(this.splitContainer4);
            this.splitComparacao.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitConsulta_Paint);
            this.splitComparacao.Size = new System.Drawing.Size(730, 391);
            this.splitComparacao.SplitterDistance = 243;
            this.splitComparacao.TabIndex = 11;
            this.splitComparacao.Paint += new System.Windows.Forms.PaintEventHandler(this.splitConsulta_Paint);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.AutoScroll = true;
            this.splitContainer3.Panel1.Controls.Add(this.pCompare1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.AutoScroll = true;
            this.splitContainer3.Panel2.Controls.Add(this.pCompare2);
            this.splitContainer3.Size = new System.Drawing.Size(730, 243);
            this.splitContainer3.SplitterDistance = 359;
            this.splitContainer3.TabIndex = 0;
            this.splitContainer3.Paint += new System.Windows.Forms.PaintEventHandler(this.splitConsulta_Paint);
            // 
            // pCompare1
            // 
            this.pCompare1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pCompare1.AutoScroll = true;
            this.pCompare1.BackColor = System.Drawing.SystemColors.Control;
            this.pCompare1.Controls.Add(this.pLinha);
            this.pCompare1.Controls.Add(this.pCabecalhos);
            this.pCompare1.Location = new System.Drawing.Point(0, 0);
            this.pCompare1.Name = "pCompare1";
            this.pCompare1.Size = new System.Drawing.Size(359, 243);
            this.pCompare1.TabIndex = 0;
            this.pCompare1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pCompare1_Scroll);
            // 
            // pLinha
            // 
            this.pLinha.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pLinha.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pLinha.BackgroundImage")));
            this.pLinha.Location = new System.Drawing.Point(0, 27);
            this.pLinha.Name = "pLinha";
            this.pLinha.Size = new System.Drawing.Size(364, 9);
            this.pLinha.TabIndex = 84;
            // 
            // pCabecalhos
            // 
            this.pCabecalhos.Controls.Add(this.lblDataCabechalhos);
            this.pCabecalhos.Controls.Add(this.picCabechalhos);
            this.pCabecalhos.Controls.Add(this.lblOperacaoCabechalhos);
            this.pCabecalhos.Dock = System.Windows.Forms.DockStyle.Top;
            this.pCabecalhos.Location = new System.Drawing.Point(0, 0);
            this.pCabecalhos.Name = "pCabecalhos";
            this.pCabecalhos.Size = new System.Drawing.Size(359, 27);
            this.pCabecalhos.TabIndex = 83;
            // 
            // lblDataCabechalhos
            // 
            this.lblDataCabechalhos.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDataCabechalhos.BackColor = System.Drawing.SystemColors.Control;
            this.lblDataCabechalhos.Location = new System.Drawing.Point(66, 8);
            this.lblDataCabechalhos.Name = "lblDataCabechalhos";
            this.lblDataCabechalhos.Size = new System.Drawing.Size(295, 19);
            this.lblDataCabechalhos.TabIndex = 57;
            this.lblDataCabechalhos.Text = "Data:";
            // 
            // picCabechalhos
            // 
            this.picCabechalhos.Image = global::_ixvivex.Dominus.Properties.Resources.imgNota;
            this.picCabechalhos.Location = new System.Drawing.Point(7, 8);
            this.picCabechalhos.Name = "picCabechalhos";
            this.picCabechalhos.Size = new System.Drawing.Size(15, 13);
            this.picCabechalhos.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCabechalhos.TabIndex = 56;
            this.picCabechalhos.TabStop = false;
            // 
            // lblOperacaoCabechalhos
            // 
            this.lblOperacaoCabechalhos.AutoSize = true;
            this.lblOperacaoCabechalhos.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblOperacaoCabechalhos.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.lblOperacaoCabechalhos.Location = new System.Drawing.Point(28, 6);
            this.lblOperacaoCabechalhos.Name = "lblOperacaoCabechalhos";
            this.lblOperacaoCabechalhos.Size = new System.Drawing.Size(83, 16);
            this.lblOperacaoCabechalhos.TabIndex = 0;
            this.lblOperacaoCabechalhos.Text = "Funcionário";
            // 
            // pCompare2
            // 
            this.pCompare2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pCompare2.AutoScroll = true;
            this.pCompare2.BackColor = System.Drawing.SystemColors.Control;
            this.pCompare2.Controls.Add(this.panel10);
            this.pCompare2.Controls.Add(this.panel11);
            this.pCompare2.Location = new System.Drawing.Point(0, 0);
            this.pCompare2.Name = "pCompare2";
            this.pCompare2.Size = new System.Drawing.Size(367, 243);
            this.pCompare2.TabIndex = 0;
            this.pCompare2.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pCompare2_Scroll);
            // 
            // panel10
            // 
            this.panel10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel10.BackgroundImage")));
            this.panel10.Location = new System.Drawing.Point(2, 27);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(360, 10);
            this.panel10.TabIndex = 86;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.SystemColors.Control;
            this.panel11.Controls.Add(this.label2);
            this.panel11.Controls.Add(this.pictureBox7);
            this.panel11.Controls.Add(this.label3);
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 0);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(367, 27);
            this.panel11.TabIndex = 85;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(326, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 57;
            this.label2.Text = "Data:";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::_ixvivex.Dominus.Properties.Resources.imgKey2;
            this.pictureBox7.Location = new System.Drawing.Point(7, 8);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(15, 19);
            this.pictureBox7.TabIndex = 56;
            this.pictureBox7.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(114)))), ((int)(((byte)(198)))));
            this.label3.Location = new System.Drawing.Point(28, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Funcionário";
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.pCompareFilho1);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.pCompareFilho2);
            this.splitContainer4.Size = new System.Drawing.Size(730, 144);
            this.splitContainer4.SplitterDistance = 361;
            this.splitContainer4.TabIndex = 1;
            this.splitContainer4.Paint += new System.Windows.Forms.PaintEventHandler(this.splitConsulta_Paint);
            // 
            // pCompareFilho1
            // 
            this.pCompareFilho1.Controls.Add(this.tabFilhoCompare1);
            this.pCompareFilho1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pCompareFilho1.Location = new System.Drawing.Point(0, 0);
            this.pCompareFilho1.Name = "pCompareFilho1";
            this.pCompareFilho1.Size = new System.Drawing.Size(361, 144);
            this.pCompareFilho1.TabIndex = 1;
            // 
            // tabFilhoCompare1
            // 
            this.tabFilhoCompare1.Controls.Add(this.tabPage3);
            this.tabFilhoCompare1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFilhoCompare1.Location = new System.Drawing.Point(0, 0);
            this.tabFilhoCompare1.Name = "tabFilhoCompare1";
            this.tabFilhoCompare1.SelectedIndex = 0;
            this.tabFilhoCompare1.Size = new System.Drawing.Size(361, 144);
            this.tabFilhoCompare1.TabIndex = 1;
            this.tabFilhoCompare1.SelectedIndexChanged += new System.EventHandler(this.tab_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(353, 118);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "tabPage3";
            // 
            // pCompareFilho2
            // 
            this.pCompareFilho2.Controls.Add(this.tabFilhoCompare2);
            this.pCompareFilho2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pCompareFilho2.Location = new System.Drawing.Point(0, 0);
            this.pCompareFilho2.Name = "pCompareFilho2";
            this.pCompareFilho2.Size = new System.Drawing.Size(365, 144);
            this.pCompareFilho2.TabIndex = 1;
            // 
            // tabFilhoCompare2
            // 
            this.tabFilhoCompare2.Controls.Add(this.tabPage2);
            this.tabFilhoCompare2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFilhoCompare2.Location = new System.Drawing.Point(0, 0);
            this.tabFilhoCompare2.Name = "tabFilhoCompare2";
            this.tabFilhoCompare2.SelectedIndex = 0;
            this.tabFilhoCompare2.Size = new System.Drawing.Size(365, 144);
            this.tabFilhoCompare2.TabIndex = 2;
            this.tabFilhoCompare2.SelectedIndexChanged += new System.EventHandler(this.tab_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(357, 118);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "tabPage2";
            // 
            // btnVoltar1
            // 
            this.btnVoltar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnVoltar1.BackColor = System.Drawing.SystemColors.Control;
            this.btnVoltar1.ForeColor = System.Drawing.Color.Black;
            this.btnVoltar1.Location = new System.Drawing.Point(1, 400);
            this.btnVoltar1.Name = "btnVoltar1";
            this.btnVoltar1.Size = new System.Drawing.Size(75, 23);
            this.btnVoltar1.TabIndex = 78;
            this.btnVoltar1.Text = "Voltar";
            this.btnVoltar1.UseVisualStyleBackColor = false;
            this.btnVoltar1.Click += new System.EventHandler(this.pVoltar_Click);
            // 
            // tabLog
            // 
            this.tabLog.BackColor = System.Drawing.SystemColors.Control;
            this.tabLog.Controls.Add(this.pAllLog);
            this.tabLog.Controls.Add(this.btnVoltar2);
            this.tabLog.Location = new System.Drawing.Point(4, 22);
            this.tabLog.Name = "tabLog";
            this.tabLog.Padding = new System.Windows.Forms.Padding(3);
            this.tabLog.Size = new System.Drawing.Size(742, 432);
            this.tabLog.TabIndex = 2;
            this.tabLog.Text = "Log";
            // 
            // pAllLog
            // 
            this.pAllLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pAllLog.Controls.Add(this.splitLog);
            this.pAllLog.Location = new System.Drawing.Point(2, 3);
            this.pAllLog.Name = "pAllLog";
            this.pAllLog.Size = new System.Drawing.Size(736, 397);
            this.pAllLog.TabIndex = 80;
            this.pAllLog.Paint += new System.Windows.Forms.PaintEventHandler(this.splitConsulta_Paint);
            // 
            // splitLog
            // 
            this.splitLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitLog.Location = new System.Drawing.Point(3, 3);
            this.splitLog.Name = "splitLog";
            this.splitLog.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitLog.Panel1
            // 
            this.splitLog.Panel1.AutoScroll = true;
            this.splitLog.Panel1.Controls.Add(this.pDadosLog);
            this.splitLog.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.splitConsulta_Paint);
            // 
            // splitLog.Panel2
            // 
            this.splitLog.Panel2.Controls.Add(this.pDadosLogFilho);
            this.splitLog.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitConsulta_Paint);
            this.splitLog.Size = new System.Drawing.Size(731, 391);
            this.splitLog.SplitterDistance = 248;
            this.splitLog.TabIndex = 13;
            this.splitLog.Paint += new System.Windows.Forms.PaintEventHandler(this.splitConsulta_Paint);
            // 
            // pDadosLog
            // 
            this.pDadosLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pDadosLog.AutoScroll = true;
            this.pDadosLog.BackColor = System.Drawing.SystemColors.Control;
            this.pDadosLog.Location = new System.Drawing.Point(0, 0);
            this.pDadosLog.Name = "pDadosLog";
            this.pDadosLog.Size = new System.Drawing.Size(731, 248);
            this.pDadosLog.TabIndex = 1;
            this.pDadosLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pDadosLog_MouseUp);
            // 
            // pDadosLogFilho
            // 
            this.pDadosLogFilho.BackColor = System.Drawing.SystemColors.Control;
            this.pDadosLogFilho.Controls.Add(this.tabFilhos);
            this.pDadosLogFilho.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pDadosLogFilho.Location = new System.Drawing.Point(0, 0);
            this.pDadosLogFilho.Name = "pDadosLogFilho";
            this.pDadosLogFilho.Size = new System.Drawing.Size(731, 139);
            this.pDadosLogFilho.TabIndex = 2;
            // 
            // tabFilhos
            // 
            this.tabFilhos.Controls.Add(this.tabPage1);
            this.tabFilhos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFilhos.Location = new System.Drawing.Point(0, 0);
            this.tabFilhos.Name = "tabFilhos";
            this.tabFilhos.SelectedIndex = 0;
            this.tabFilhos.Size = new System.Drawing.Size(731, 139);
            this.tabFilhos.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(723, 113);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            // 
            // btnVoltar2
            // 
            this.btnVoltar2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnVoltar2.BackColor = System.Drawing.SystemColors.Control;
            this.btnVoltar2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnVoltar2.Location = new System.Drawing.Point(1, 400);
            this.btnVoltar2.Name = "btnVoltar2";
            this.btnVoltar2.Size = new System.Drawing.Size(75, 23);
            this.btnVoltar2.TabIndex = 79;
            this.btnVoltar2.Text = "Voltar";
            this.btnVoltar2.UseVisualStyleBackColor = false;
            this.btnVoltar2.Click += new System.EventHandler(this.pVoltar_Click);
            // 
            // ds_operacao
            // 
            this.ds_operacao.DataPropertyName = "ds_operacao";
            this.ds_operacao.HeaderText = "Operação";
            this.ds_operacao.Name = "ds_operacao";
            this.ds_operacao.ReadOnly = true;
            // 
            // sq_log
            // 
            this.sq_log.DataPropertyName = "sq_log";
            this.sq_log.HeaderText = "Código";
            this.sq_log.Name = "sq_log";
            this.sq_log.ReadOnly = true;
            // 
            // tp_log
            // 
            this.tp_log.DataPropertyName = "tp_log";
            this.tp_log.HeaderText = "Tipo";
            this.tp_log.Name = "tp_log";
            this.tp_log.ReadOnly = true;
            this.tp_log.Visible = false;
            // 
            // ds_tipo
            // 
            this.ds_tipo.DataPropertyName = "ds_tipo";
            this.ds_tipo.HeaderText = "Tipo";
            this.ds_tipo.Name = "ds_tipo";
            this.ds_tipo.ReadOnly = true;
            // 
            // dt_ano
            // 
            this.dt_ano.DataPropertyName = "dt_ano";
            this.dt_ano.HeaderText = "Ano";
            this.dt_ano.Name = "dt_ano";
            this.dt_ano.ReadOnly = true;
            this.dt_ano.Visible = false;
            // 
            // nu_cpf
            // 
            this.nu_cpf.DataPropertyName = "nu_cpf";
            this.nu_cpf.HeaderText = "CPF Usuário";
            this.nu_cpf.Name = "nu_cpf";
            this.nu_cpf.ReadOnly = true;
            // 
            // nm_usuario
            // 
            this.nm_usuario.DataPropertyName = "nm_usuario";
            this.nm_usuario.HeaderText = "Nome Usuário";
            this.nm_usuario.Name = "nm_usuario";
            this.nm_usuario.ReadOnly = true;
            // 
            // dt_log
            // 
            this.dt_log.DataPropertyName = "dt_log";
            this.dt_log.HeaderText = "Data";
            this.dt_log.Name = "dt_log";
            this.dt_log.ReadOnly = true;
            // 
            // frmLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(771, 452);
            this.Controls.Add(this.panel7);
            this.DoubleBuffered = true;
            this.Name = "frmLog";
            this.Text = "Gerenciador de Logs";
            this.Load += new System.EventHandler(this.FormLog_Load);
            this.contextMenuLog.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.pCenter.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabConsulta.ResumeLayout(false);
            this.pAllConsulta.ResumeLayout(false);
            this.splitConsulta.Panel1.ResumeLayout(false);
            this.splitConsulta.Panel1.PerformLayout();
            this.splitConsulta.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitConsulta)).EndInit();
            this.splitConsulta.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.gbFiltros.ResumeLayout(false);
            this.pFiltros.ResumeLayout(false);
            this.pFiltros.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pOperacao.ResumeLayout(false);
            this.pOperacao.PerformLayout();
            this.pCarregandoMapa.ResumeLayout(false);
            this.pCarregandoMapa.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pCarregando.ResumeLayout(false);
            this.pCarregando.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImgSearch)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridConsultaLog)).EndInit();
            this.pTitulo.ResumeLayout(false);
            this.pTitulo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLinha)).EndInit();
            this.tabComparacao.ResumeLayout(false);
            this.pAllComparacao.ResumeLayout(false);
            this.splitComparacao.Panel1.ResumeLayout(false);
            this.splitComparacao.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitComparacao)).EndInit();
            this.splitComparacao.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.pCompare1.ResumeLayout(false);
            this.pCabecalhos.ResumeLayout(false);
            this.pCabecalhos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picCabechalhos)).EndInit();
            this.pCompare2.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.pCompareFilho1.ResumeLayout(false);
            this.tabFilhoCompare1.ResumeLayout(false);
            this.pCompareFilho2.ResumeLayout(false);
            this.tabFilhoCompare2.ResumeLayout(false);
            this.tabLog.ResumeLayout(false);
            this.pAllLog.ResumeLayout(false);
            this.splitLog.Panel1.ResumeLayout(false);
            this.splitLog.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitLog)).EndInit();
            this.splitLog.ResumeLayout(false);
            this.pDadosLogFilho.ResumeLayout(false);
            this.tabFilhos.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel7;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.ComponentModel.BackgroundWorker bgDatabase;
        private System.Windows.Forms.ContextMenuStrip contextMenuLog;
        private System.Windows.Forms.ToolStripMenuItem mitCompare;
        private System.Windows.Forms.Panel pCenter;
        private System.Windows.Forms.Panel pLinhaModelo;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabConsulta;
        private System.Windows.Forms.Panel pAllConsulta;
        private System.Windows.Forms.SplitContainer splitConsulta;
        private System.Windows.Forms.PictureBox pictureBox8;
        private System.Windows.Forms.Button btnBuscar;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox gbFiltros;
        private System.Windows.Forms.Panel pFiltros;
        private System.Windows.Forms.Label lblEscolha;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pOperacao;
        private System.Windows.Forms.Button btnListOperacao;
        private System.Windows.Forms.Label lblOperacao;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pCarregandoMapa;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.ComboBox cbbSistema;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel pConsulta;
        private System.Windows.Forms.Panel pCarregando;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox picImgSearch;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblNumRegistros;
        private System.Windows.Forms.TextBox txtBuscarUsuario;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView gridConsultaLog;
        private System.Windows.Forms.Panel pTitulo;
        private System.Windows.Forms.PictureBox picLinha;
        private System.Windows.Forms.Label lblTitulo;
        private System.Windows.Forms.TabPage tabComparacao;
        private System.Windows.Forms.Panel pAllComparacao;
        private System.Windows.Forms.SplitContainer splitComparacao;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Panel pCompare1;
        private System.Windows.Forms.Panel pLinha;
        private System.Windows.Forms.Panel pCabecalhos;
        private System.Windows.Forms.Label lblDataCabechalhos;
        private System.Windows.Forms.PictureBox picCabechalhos;
        private System.Windows.Forms.Label lblOperacaoCabechalhos;
        private System.Windows.Forms.Panel pCompare2;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Panel pCompareFilho1;
        private System.Windows.Forms.TabControl tabFilhoCompare1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel pCompareFilho2;
        private System.Windows.Forms.TabControl tabFilhoCompare2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabLog;
        private System.Windows.Forms.Panel pAllLog;
        private System.Windows.Forms.SplitContainer splitLog;
        private System.Windows.Forms.Panel pDadosLog;
        private System.Windows.Forms.Panel pDadosLogFilho;
        private System.Windows.Forms.TabControl tabFilhos;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btnVoltar2;
        private System.Windows.Forms.Button btnVoltar1;
        private System.Windows.Forms.Button btnImprimir;
        private System.Windows.Forms.DataGridViewTextBoxColumn ds_operacao;
        private System.Windows.Forms.DataGridViewTextBoxColumn sq_log;
        private System.Windows.Forms.DataGridViewTextBoxColumn tp_log;
        private System.Windows.Forms.DataGridViewTextBoxColumn ds_tipo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dt_ano;
        private System.Windows.Forms.DataGridViewTextBoxColumn nu_cpf;
        private System.Windows.Forms.DataGridViewTextBoxColumn nm_usuario;
        private System.Windows.Forms.DataGridViewTextBoxColumn dt_log;
    }
}
