using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.ComponentModel;

namespace _ixvivex.Util 
{
    public partial class ReportFilter: Form 
    {
        private IContainer components;
        private Panel pnlFiltro;
        private GroupBox grbValorCampo;
        private TextBox txtTexto;
        private MaskDate.txtData mskData;
        private MaskedTextBox mskInteiro;
        private GroupBox groupBox1;
        private Button btnOk;
        private Button btnCancelar;
        private MaskDate.txtData mskData2;
        private Label lblDataFinal;
        private Label lblDataInicial;
        private CheckedListBox chkTags;
        private Button btnListagem;
        private RadioButton rdNao;
        private RadioButton rdSim;
        private ComboBox comboBox;
        private string relatorio;
        private DataTable dtTags = new DataTable();
        private DataTable dtFiltro = new DataTable();
        private List<ReportFilterResult> resultCollection = new List<ReportFilterResult>();
        private int? anoValido;
        private string frmListName;
        private string elementList;
        private string software;
        private Hashtable propriedadesForm = new Hashtable();
        private DataTable dtComboBox = new DataTable();

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportFilter));
            this.pnlFiltro = new System.Windows.Forms.Panel();
            this.grbValorCampo = new System.Windows.Forms.GroupBox();
            this.comboBox = new System.Windows.Forms.ComboBox();
            this.rdNao = new System.Windows.Forms.RadioButton();
            this.rdSim = new System.Windows.Forms.RadioButton();
            this.btnListagem = new System.Windows.Forms.Button();
            this.lblDataFinal = new System.Windows.Forms.Label();
            this.lblDataInicial = new System.Windows.Forms.Label();
            this.txtTexto = new System.Windows.Forms.TextBox();
            this.mskInteiro = new System.Windows.Forms.MaskedTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkTags = new System.Windows.Forms.CheckedListBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.mskData2 = new _ixvivex.MaskDate.txtData();
            this.mskData = new _ixvivex.MaskDate.txtData();
            this.pnlFiltro.SuspendLayout();
            this.grbValorCampo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFiltro
            // 
            this.pnlFiltro.Controls.Add(this.grbValorCampo);
            this.pnlFiltro.Controls.Add(this.groupBox1);
            this.pnlFiltro.Controls.Add(this.btnOk);
            this.pnlFiltro.Controls.Add(this.btnCancelar);
            this.pnlFiltro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFiltro.Location = new System.Drawing.Point(0, 0);
            this.pnlFiltro.Name = "pnlFiltro";
            this.pnlFiltro.Size = new System.Drawing.Size(405, 263);
            this.pnlFiltro.TabIndex = 52;
            // 
            // grbValorCampo
            // 
            this.grbValorCampo.Controls.Add(this.comboBox);
            this.grbValorCampo.Controls.Add(this.rdNao);
            this.grbValorCampo.Controls.Add(this.rdSim);
            this.grbValorCampo.Controls.Add(this.btnListagem);
            this.grbValorCampo.Controls.Add(this.lblDataFinal);
            this.grbValorCampo.Controls.Add(this.lblDataInicial);
            this.grbValorCampo.Controls.Add(this.mskData2);
            this.grbValorCampo.Controls.Add(this.txtTexto);
            this.grbValorCampo.Controls.Add(this.mskData);
            this.grbValorCampo.Controls.Add(this.mskInteiro);
            this.grbValorCampo.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbValorCampo.Location = new System.Drawing.Point(164, 0);
            this.grbValorCampo.Name = "grbValorCampo";
            this.grbValorCampo.Size = new System.Drawing.Size(241, 120);
            this.grbValorCampo.TabIndex = 8;
            this.grbValorCampo.TabStop = false;
            this.grbValorCampo.Text = "Valor do Campo";
            // 
            // comboBox
            // 
            this.comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox.FormattingEnabled = true;
            this.comboBox.Location = new System.Drawing.Point(17, 68);
            this.comboBox.Name = "comboBox";
            this.comboBox.Size = new System.Drawing.Size(182, 21);
            this.comboBox.TabIndex = 9;
            this.comboBox.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            this.comboBox.SelectedValueChanged += new System.EventHandler(this.comboBox_SelectedValueChanged);
            // 
            // rdNao
            // 
            this.rdNao.AutoSize = true;
            this.rdNao.Location = new System.Drawing.Point(171, 95);
            this.rdNao.Name = "rdNao";
            this.rdNao.Size = new System.Drawing.Size(45, 17);
            this.rdNao.TabIndex = 98;
            this.rdNao.Text = "Não";
            this.rdNao.UseVisualStyleBackColor = true;
            this.rdNao.CheckedChanged += new System.EventHandler(this.rdSim_CheckedChanged);
            // 
            // rdSim
            // 
            this.rdSim.AutoSize = true;
            this.rdSim.Location = new System.Drawing.Point(171, 72);
            this.rdSim.Name = "rdSim";
            this.rdSim.Size = new System.Drawing.Size(42, 17);
            this.rdSim.TabIndex = 97;
            this.rdSim.Text = "Sim";
            this.rdSim.UseVisualStyleBackColor = true;
            this.rdSim.CheckedChanged += new System.EventHandler(this.rdSim_CheckedChanged);
            // 
            // btnListagem
            // 
            this.btnListagem.AutoSize = true;
            this.btnListagem.Image = ((System.Drawing.Image)(resources.GetObject("btnListagem.Image")));
            this.btnListagem.Location = new System.Drawing.Point(164, 14);
            this.btnListagem.Name = "btnListagem";
            this.btnListagem.Size = new System.Drawing.Size(23, 23);
            this.btnListagem.TabIndex = 96;
            this.btnListagem.TabStop = false;
            this.btnListagem.UseVisualStyleBackColor = true;
            this.btnListagem.Click += new System.EventHandler(this.btnListagem_Click);
            // 
            // lblDataFinal
            // 
            this.lblDataFinal.AutoSize = true;
            this.lblDataFinal.Location = new System.Drawing.Point(69, 92);
            this.lblDataFinal.Name = "lblDataFinal";
            this.lblDataFinal.Size = new System.Drawing.Size(55, 13);
            this.lblDataFinal.TabIndex = 9;
            this.lblDataFinal.Text = "Data Final";
            // 
            // lblDataInicial
            // 
            this.lblDataInicial.AutoSize = true;
            this.lblDataInicial.Location = new System.Drawing.Point(3, 92);
            this.lblDataInicial.Name = "lblDataInicial";
            this.lblDataInicial.Size = new System.Drawing.Size(60, 13);
            this.lblDataInicial.TabIndex = 8;
            this.lblDataInicial.Text = "Data Inicial";
            // 
            // txtTexto
            // 
            this.txtTexto.Location = new System.Drawing.Point(5, 69);
            this.txtTexto.MaxLength = 120;
            this.txtTexto.Name = "txtTexto";
            this.txtTexto.Size = new System.Drawing.Size(160, 20);
            this.txtTexto.TabIndex = 6;
            this.txtTexto.Tag = "Nome";
            this.txtTexto.TextChanged += new System.EventHandler(this.txtTexto_TextChanged);
            this.txtTexto.Leave += new System.EventHandler(this.mskInteiro_Leave);
            // 
            // mskInteiro
            // 
            this.mskInteiro.HidePromptOnLeave = true;
            this.mskInteiro.Location = new System.Drawing.Point(5, 16);
            this.mskInteiro.Mask = "99999999999999999999999999";
            this.mskInteiro.Name = "mskInteiro";
            this.mskInteiro.PromptChar = ' ';
            this.mskInteiro.Size = new System.Drawing.Size(160, 20);
            this.mskInteiro.TabIndex = 4;
            this.mskInteiro.Tag = "";
            this.mskInteiro.TextChanged += new System.EventHandler(this.mskInteiro_TextChanged);
            this.mskInteiro.Leave += new System.EventHandler(this.mskInteiro_Leave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkTags);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(164, 263);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Campos";
            // 
            // chkTags
            // 
            this.chkTags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkTags.FormattingEnabled = true;
            this.chkTags.Location = new System.Drawing.Point(3, 16);
            this.chkTags.Name = "chkTags";
            this.chkTags.Size = new System.Drawing.Size(158, 244);
            this.chkTags.TabIndex = 0;
            this.chkTags.SelectedIndexChanged += new System.EventHandler(this.chkTags_SelectedIndexChanged);
            // 
            // btnOk
            // 
            this.btnOk.Image = ((System.Drawing.Image)(resources.GetObject("btnOk.Image")));
            this.btnOk.Location = new System.Drawing.Point(197, 229);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(81, 31);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.Location = new System.Drawing.Point(282, 229);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(81, 31);
            this.btnCancelar.TabIndex = 4;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // mskData2
            // 
            this.mskData2.BackColor = System.Drawing.Color.Transparent;
            this.mskData2.Location = new System.Drawing.Point(99, 42);
            this.mskData2.Name = "mskData2";
            this.mskData2.ReadOnly = false;
            this.mskData2.Size = new System.Drawing.Size(94, 21);
            this.mskData2.TabIndex = 7;
            this.mskData2.Tag = "";
            this.mskData2.ValidaFeriado = false;
            this.mskData2.Leave += new System.EventHandler(this.mskData2_Leave);
            // 
            // mskData
            // 
            this.mskData.BackColor = System.Drawing.Color.Transparent;
            this.mskData.Location = new System.Drawing.Point(5, 42);
            this.mskData.Name = "mskData";
            this.mskData.ReadOnly = false;
            this.mskData.Size = new System.Drawing.Size(94, 21);
            this.mskData.TabIndex = 5;
            this.mskData.Tag = "";
            this.mskData.ValidaFeriado = false;
            this.mskData.Leave += new System.EventHandler(this.mskData_Leave);
            // 
            // ReportFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancelar;
            this.ClientSize = new System.Drawing.Size(405, 263);
            this.Controls.Add(this.pnlFiltro);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Filtros";
            this.Load += new System.EventHandler(this.ReportFilter_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ReportFilter_KeyUp);
            this.pnlFiltro.ResumeLayout(false);
            this.grbValorCampo.ResumeLayout(false);
            this.grbValorCampo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
