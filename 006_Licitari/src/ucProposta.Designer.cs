namespace Licitari
{
    partial class ucProposta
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucProposta));
            this.pnConsulta = new System.Windows.Forms.Panel();
            this.txtPesquisar = new System.Windows.Forms.TextBox();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pnDashed = new System.Windows.Forms.Panel();
            this.superGridControl = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.ico_cotado = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.sq_produto = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.nm_produto = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.ds_produto = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.ds_marca = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.sg_unidade = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.qt_itemLicitacao = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.vl_itemProposta = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.vl_itemTotal = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblVlTotal = new System.Windows.Forms.Label();
            this.lblResumo = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pnConsulta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.pnDashed.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnConsulta
            // 
            this.pnConsulta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnConsulta.BackColor = System.Drawing.Color.White;
            this.pnConsulta.Controls.Add(this.txtPesquisar);
            this.pnConsulta.Controls.Add(this.pictureBox7);
            this.pnConsulta.Location = new System.Drawing.Point(3, 3);
            this.pnConsulta.Name = "pnConsulta";
            this.pnConsulta.Size = new System.Drawing.Size(733, 22);
            this.pnConsulta.TabIndex = 175;
            this.pnConsulta.Paint += new System.Windows.Forms.PaintEventHandler(this.pnConsulta_Paint);
            // 
            // txtPesquisar
            // 
            this.txtPesquisar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPesquisar.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPesquisar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPesquisar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtPesquisar.Location = new System.Drawing.Point(4, 4);
            this.txtPesquisar.MaxLength = 300;
            this.txtPesquisar.Name = "txtPesquisar";
            this.txtPesquisar.Size = new System.Drawing.Size(706, 13);
            this.txtPesquisar.TabIndex = 1;
            this.txtPesquisar.Text = "Pesquisar";
            this.txtPesquisar.TextChanged += new System.EventHandler(this.txtPesquisar_TextChanged);
            this.txtPesquisar.Enter += new System.EventHandler(this.txtPesquisar_Enter);
            this.txtPesquisar.Leave += new System.EventHandler(this.txtPesquisar_Leave);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox7.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox7.Image")));
            this.pictureBox7.Location = new System.Drawing.Point(715, 4);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(13, 13);
            this.pictureBox7.TabIndex = 0;
            this.pictureBox7.TabStop = false;
            // 
            // pnDashed
            // 
            this.pnDashed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnDashed.BackColor = System.Drawing.Color.Transparent;
            this.pnDashed.Controls.Add(this.superGridControl);
            this.pnDashed.Controls.Add(this.panel5);
            this.pnDashed.Controls.Add(this.pnConsulta);
            this.pnDashed.Location = new System.Drawing.Point(3, 9);
            this.pnDashed.Name = "pnDashed";
            this.pnDashed.Size = new System.Drawing.Size(739, 391);
            this.pnDashed.TabIndex = 177;
            this.pnDashed.Paint += new System.Windows.Forms.PaintEventHandler(this.pnDashed_Paint);
            // 
            // superGridControl
            // 
            this.superGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.superGridControl.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.superGridControl.HScrollBarVisible = false;
            this.superGridControl.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.superGridControl.Location = new System.Drawing.Point(3, 26);
            this.superGridControl.Name = "superGridControl";
            this.superGridControl.PrimaryGrid.ColumnAutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.superGridControl.PrimaryGrid.Columns.Add(this.ico_cotado);
            this.superGridControl.PrimaryGrid.Columns.Add(this.sq_produto);
            this.superGridControl.PrimaryGrid.Columns.Add(this.nm_produto);
            this.superGridControl.PrimaryGrid.Columns.Add(this.ds_produto);
            this.superGridControl.PrimaryGrid.Columns.Add(this.ds_marca);
            this.superGridControl.PrimaryGrid.Columns.Add(this.sg_unidade);
            this.superGridControl.PrimaryGrid.Columns.Add(this.qt_itemLicitacao);
            this.superGridControl.PrimaryGrid.Columns.Add(this.vl_itemProposta);
            this.superGridControl.PrimaryGrid.Columns.Add(this.vl_itemTotal);
            this.superGridControl.Size = new System.Drawing.Size(733, 332);
            this.superGridControl.TabIndex = 275;
            this.superGridControl.CellClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellClickEventArgs>(this.superGridControl_CellClick);
            this.superGridControl.CellMouseLeave += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellEventArgs>(this.superGridControl_CellMouseLeave);
            this.superGridControl.CellMouseMove += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellMouseEventArgs>(this.superGridControl_CellMouseMove);
            this.superGridControl.CellValueChanged += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellValueChangedEventArgs>(this.superGridControl_CellValueChanged);
            // 
            // ico_cotado
            // 
            this.ico_cotado.AdjustSortImagePositionByMargin = true;
            this.ico_cotado.AllowEdit = false;
            this.ico_cotado.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
            this.ico_cotado.CellStyles.Default.ImageAlignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
            this.ico_cotado.DataPropertyName = "ico_cotado";
            this.ico_cotado.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridImageEditControl);
            this.ico_cotado.FillWeight = 35;
            this.ico_cotado.HeaderText = " ";
            this.ico_cotado.InfoImageAlignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
            this.ico_cotado.Name = "ico_cotado";
            this.ico_cotado.Width = 35;
            // 
            // sq_produto
            // 
            this.sq_produto.AllowEdit = false;
            this.sq_produto.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
            this.sq_produto.DataPropertyName = "sq_produto";
            this.sq_produto.FillWeight = 80;
            this.sq_produto.HeaderText = "Código";
            this.sq_produto.Name = "sq_produto";
            this.sq_produto.Width = 60;
            // 
            // nm_produto
            // 
            this.nm_produto.AllowEdit = false;
            this.nm_produto.DataPropertyName = "nm_produto";
            this.nm_produto.FillWeight = 300;
            this.nm_produto.HeaderText = "Item";
            this.nm_produto.Name = "nm_produto";
            this.nm_produto.Width = 300;
            // 
            // ds_produto
            // 
            this.ds_produto.AllowEdit = false;
            this.ds_produto.DataPropertyName = "ds_produto";
            this.ds_produto.FillWeight = 150;
            this.ds_produto.HeaderText = "Descrição";
            this.ds_produto.Name = "ds_produto";
            this.ds_produto.Width = 150;
            // 
            // ds_marca
            // 
            this.ds_marca.DataPropertyName = "ds_marca";
            this.ds_marca.HeaderText = "Marca";
            this.ds_marca.Name = "ds_marca";
            // 
            // sg_unidade
            // 
            this.sg_unidade.AllowEdit = false;
            this.sg_unidade.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
            this.sg_unidade.DataPropertyName = "sg_unidade";
            this.sg_unidade.FillWeight = 80;
            this.sg_unidade.HeaderText = "UND";
            this.sg_unidade.Name = "sg_unidade";
            this.sg_unidade.Width = 80;
            // 
            // qt_itemLicitacao
            // 
            this.qt_itemLicitacao.AllowEdit = false;
            this.qt_itemLicitacao.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
            this.qt_itemLicitacao.DataPropertyName = "qt_itemLicitacao";
            this.qt_itemLicitacao.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.qt_itemLicitacao.HeaderText = "Qtd.";
            this.qt_itemLicitacao.Name = "qt_itemLicitacao";
            // 
            // vl_itemProposta
            // 
            this.vl_itemProposta.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleRight;
            this.vl_itemProposta.DataPropertyName = "vl_itemProposta";
            this.vl_itemProposta.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.vl_itemProposta.FillWeight = 150;
            this.vl_itemProposta.HeaderText = "Valor Unitário";
            this.vl_itemProposta.Name = "vl_itemProposta";
            this.vl_itemProposta.Width = 150;
            // 
            // vl_itemTotal
            // 
            this.vl_itemTotal.AllowEdit = false;
            this.vl_itemTotal.CellStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleRight;
            this.vl_itemTotal.DataPropertyName = "vl_itemTotal";
            this.vl_itemTotal.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.vl_itemTotal.FillWeight = 150;
            this.vl_itemTotal.HeaderText = "Total";
            this.vl_itemTotal.Name = "vl_itemTotal";
            this.vl_itemTotal.Width = 150;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
            this.panel5.Controls.Add(this.lblVlTotal);
            this.panel5.Controls.Add(this.lblResumo);
            this.panel5.Location = new System.Drawing.Point(3, 357);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(733, 31);
            this.panel5.TabIndex = 177;
            // 
            // lblVlTotal
            // 
            this.lblVlTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVlTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblVlTotal.Location = new System.Drawing.Point(551, 4);
            this.lblVlTotal.Name = "lblVlTotal";
            this.lblVlTotal.Size = new System.Drawing.Size(177, 23);
            this.lblVlTotal.TabIndex = 2;
            this.lblVlTotal.Text = "Total: R$ 0,00";
            this.lblVlTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblResumo
            // 
            this.lblResumo.AutoSize = true;
            this.lblResumo.BackColor = System.Drawing.Color.Transparent;
            this.lblResumo.Location = new System.Drawing.Point(4, 9);
            this.lblResumo.Name = "lblResumo";
            this.lblResumo.Size = new System.Drawing.Size(46, 13);
            this.lblResumo.TabIndex = 1;
            this.lblResumo.Text = "Resumo";
            this.lblResumo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.Location = new System.Drawing.Point(335, 271);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(411, 146);
            this.panel1.TabIndex = 178;
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 30000;
            this.toolTip.InitialDelay = 1000;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 1000;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // ucProposta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::Licitari.Properties.Resources.bgOnda;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.pnDashed);
            this.Controls.Add(this.panel1);
            this.Name = "ucProposta";
            this.Size = new System.Drawing.Size(746, 416);
            this.Load += new System.EventHandler(this.ucProposta_Load);
            this.pnConsulta.ResumeLayout(false);
            this.pnConsulta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.pnDashed.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnConsulta;
        private System.Windows.Forms.TextBox txtPesquisar;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Panel pnDashed;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lblResumo;
        private System.Windows.Forms.Label lblVlTotal;
        private System.Windows.Forms.ToolTip toolTip;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl superGridControl;
        private DevComponents.DotNetBar.SuperGrid.GridColumn ico_cotado;
        private DevComponents.DotNetBar.SuperGrid.GridColumn sq_produto;
        private DevComponents.DotNetBar.SuperGrid.GridColumn nm_produto;
        private DevComponents.DotNetBar.SuperGrid.GridColumn ds_produto;
        private DevComponents.DotNetBar.SuperGrid.GridColumn ds_marca;
        private DevComponents.DotNetBar.SuperGrid.GridColumn sg_unidade;
        private DevComponents.DotNetBar.SuperGrid.GridColumn qt_itemLicitacao;
        private DevComponents.DotNetBar.SuperGrid.GridColumn vl_itemProposta;
        private DevComponents.DotNetBar.SuperGrid.GridColumn vl_itemTotal;
    }
}
