/*
 * Shows a borderless, always-on-top pop-up that offers to update the named system now or later.
 * Choosing now starts an external updater with the system name and parameters, then ends this
 * thread's message loop. Choosing later hands the postponement to the shared TimerRelease instance
 * and closes the form. The constructor subscribes to TimerRelease's postponement event, and
 * Dispose removes that subscription.
 */
namespace _ixvivex.Dominus
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Diagnostics;

    public class frmMensagemAtualizacao : Form
    {
        private IContainer components;
        private Label label1;
        private Label lblTitulo;
        private Timer timer;
        private Label lblSegundo;
        private Button btnAdiarAtualizacao;
        private Button btnAtualizarAgora;
        private string nmSistema;
        private string parametros;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing)
            {
                // The shared instance's event holds a reference to this form, so removing the
                // handler stops a disposed form from staying reachable through it.
                TimerRelease.Instance.AtualizacaoAdiada -= new TimerRelease.AtualizacaoAdiadaEventHandler(this.metodoExecutado);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmMensagemAtualizacao));
            this.label1 = new Label();
            this.lblTitulo = new Label();
            this.timer = new Timer(this.components);
            this.lblSegundo = new Label();
            this.btnAdiarAtualizacao = new Button();
            this.btnAtualizarAgora = new Button();
            base.SuspendLayout();
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(12, 0x38);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x167, 0x1f);
            this.label1.TabIndex = 0;
            this.label1.Text = "O sistema possui uma nova atualização disponível. Para obter acesso aos novos recursos da versão é necessário clicar em Atualizar.";
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.BackColor = Color.Transparent;
            this.lblTitulo.Font = new Font("Microsoft Sans Serif", 14f, FontStyle.Bold, GraphicsUnit.Pixel, 0);
            this.lblTitulo.Location = new Point(0x38, 12);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new Size(0xb1, 0x11);
            this.lblTitulo.TabIndex = 3;
            this.lblTitulo.Text = "Atualização do Sistema";
            this.timer.Enabled = true;
            this.timer.Interval = 0x3e8;
            this.lblSegundo.AutoSize = true;
            this.lblSegundo.BackColor = Color.Transparent;
            this.lblSegundo.Location = new Point(11, 0x53);
            this.lblSegundo.Name = "lblSegundo";
            this.lblSegundo.Size = new Size(0x79, 13);
            this.lblSegundo.TabIndex = 2;
            this.lblSegundo.Text = "Deseja atualizar agora ?";
            this.btnAdiarAtualizacao.Location = new Point(240, 0x8a);
            this.btnAdiarAtualizacao.Name = "btnAdiarAtualizacao";
            this.btnAdiarAtualizacao.Size = new Size(0x7e, 0x17);
            this.btnAdiarAtualizacao.TabIndex = 4;
            this.btnAdiarAtualizacao.Text = "Não, Atualizar Depois.";
            this.btnAdiarAtualizacao.UseVisualStyleBackColor = true;
            this.btnAdiarAtualizacao.Click += new EventHandler(this.btnAdiarAtualizacao_Click);
            this.btnAtualizarAgora.Location = new Point(0x89, 0x8a);
            this.btnAtualizarAgora.Name = "btnAtualizarAgora";
            this.btnAtualizarAgora.Size = new Size(0x61, 0x17);
            this.btnAtualizarAgora.TabIndex = 5;
            this.btnAtualizarAgora.Text = "Sim, Atualizar";
            this.btnAtualizarAgora.UseVisualStyleBackColor = true;
            this.btnAtualizarAgora.Click += new EventHandler(this.btnAtualizarAgora_Click);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((Image) manager.GetObject("$this.BackgroundImage"));
            this.ClientSize = new Size(0x174, 0xac);
            base.Controls.Add(this.btnAtualizarAgora);
            base.Controls.Add(this.btnAdiarAtualizacao);
            base.Controls.Add(this.lblTitulo);
            base.Controls.Add(this.lblSegundo);
            base.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = "frmMensagemAtualizacaoOpcional";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmMensagemAtualizacao";
            base.TopMost = true;
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public void metodoExecutado(object sender, EventArgs e)
        {
        }

        public frmMensagemAtualizacao(string nmSistema, string parametros)
        {
            this.InitializeComponent();
            this.nmSistema = nmSistema;
            this.parametros = parametros;
            // For example, a system name of "Dominus" gives the title "Atualização do Dominus".
            this.lblTitulo.Text = "Atualização do " + this.nmSistema;
            // Anchors the borderless pop-up to the bottom-right of the working area, e.g. a
            // 1920x1040 area at (0, 0) and a 372x172 form give (1548, 868). Location counts only
            // with a manual start position.
            base.StartPosition = FormStartPosition.Manual;
            base.Location = new Point(Screen.GetWorkingArea(this).Right - base.Width, Screen.GetWorkingArea(this).Bottom - base.Height);
            TimerRelease.Instance.AtualizacaoAdiada += new TimerRelease.AtualizacaoAdiadaEventHandler(this.metodoExecutado);
        }

        private void Atualizar()
        {
            string fileName = @"C:\alriria\Up3\Up3.exe";
            // If the updater is missing, nothing happens and the pop-up stays open.
            if (File.Exists(fileName))
            {
                // The name and parameters are joined by one space, so parameters containing spaces
                // become separate arguments.
                Process.Start(fileName, nmSistema + " " + parametros);
                // Ends the message loop on this thread only after the updater has been started.
                Application.ExitThread();
            }
        }

        private void btnAtualizarAgora_Click(object sender, EventArgs e)
        {
            this.Atualizar();
        }

        private void btnAdiarAtualizacao_Click(object sender, EventArgs e)
        {
            // Postponement is recorded before the form closes.
            TimerRelease.Instance.AdiarAtualizacao();
            this.Close();
        }
    }
}
