/*
 * Shows a borderless, always-on-top notice that counts down before launching an external updater
 * and ending the UI thread. The timer starts enabled and ticks once a second, updating the
 * countdown text and progress bar. On the thirtieth count it stops and calls Atualizar, which the
 * button can also call at once. Atualizar acts only if the updater executable exists; otherwise
 * the form stays open with the timer stopped.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace _ixvivex.Dominus
{

    public class frmMensagemAtualizacaoCritica : Form
    {
        #region Fields

        private IContainer components;
        private Label label1;
        private ProgressBar progressBar;
        private Label lblSegundo;
        private Label lblTitulo;
        private Timer timer;
        private Button btnAtualizar;

        /// <summary>
        /// These move in step: after n ticks segundo is 30 - n and contador is 1 + n, so at 29
        /// ticks contador reaches 30 while the label reads 1.
        /// </summary>
        private int segundo = 30;
        private int contador = 1;
        private string nmSistema;
        private string parametros;

        #endregion Fields

        #region Constructors

        public frmMensagemAtualizacaoCritica(string nmSistema, string parametros)
        {
            InitializeComponent();

            this.nmSistema = nmSistema;
            this.parametros = parametros;

            lblTitulo.Text = "Atualização do " + this.nmSistema;

            // Places the form at the bottom-right of the working area. Location counts only with a
            // manual start position.
            StartPosition = FormStartPosition.Manual;
            Location = new Point(Screen.GetWorkingArea(this).Right - Width,
                          Screen.GetWorkingArea(this).Bottom - Height);
        }

        #endregion Constructors

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMensagemAtualizacaoCritica));
            label1 = new Label();
            progressBar = new ProgressBar();
            lblSegundo = new Label();
            lblTitulo = new Label();
            timer = new Timer(components);
            btnAtualizar = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.BackColor = Color.Transparent;
            label1.Location = new Point(12, 56);
            label1.Name = "label1";
            label1.Size = new Size(359, 31);
            label1.TabIndex = 0;
            label1.Text = "O Sistema será atualizado em 30 segundos. É o tempo de você salvar o que está fazendo.";
            // 
            // progressBar
            // 
            progressBar.Location = new Point(15, 95);
            progressBar.Maximum = 30;
            progressBar.Minimum = 1;
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(345, 23);
            progressBar.TabIndex = 1;
            progressBar.Value = 1;
            // 
            // lblSegundo
            // 
            lblSegundo.AutoSize = true;
            lblSegundo.BackColor = Color.Transparent;
            lblSegundo.Location = new Point(12, 121);
            lblSegundo.Name = "lblSegundo";
            lblSegundo.Size = new Size(233, 13);
            lblSegundo.TabIndex = 2;
            lblSegundo.Text = "30 segundos para reiniciar o sistema. Aguarde...";
            // 
            // lblTitulo
            // 
            lblTitulo.AutoSize = true;
            lblTitulo.BackColor = Color.Transparent;
            lblTitulo.Font = new Font("Microsoft Sans Serif", 14F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            lblTitulo.Location = new Point(56, 12);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Size = new Size(177, 17);
            lblTitulo.TabIndex = 3;
            lblTitulo.Text = "Atualização do Sistema";
            // 
            // timer
            // 
            timer.Enabled = true;
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
            // 
            // btnAtualizar
            // 
            btnAtualizar.Location = new Point(263, 138);
            btnAtualizar.Name = "btnAtualizar";
            btnAtualizar.Size = new Size(97, 23);
            btnAtualizar.TabIndex = 4;
            btnAtualizar.Text = "Atualizar Agora";
            btnAtualizar.UseVisualStyleBackColor = true;
            btnAtualizar.Click += new EventHandler(btnAtualizar_Click);
            // 
            // frmMensagemAtualizacaoCritica
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            ClientSize = new Size(372, 173);
            Controls.Add(btnAtualizar);
            Controls.Add(lblTitulo);
            Controls.Add(lblSegundo);
            Controls.Add(progressBar);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmMensagemAtualizacao";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "frmMensagemAtualizacao";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            segundo--;
            contador++;
            progressBar.Value = contador;
            lblSegundo.Text = segundo.ToString() + " segundos para reiniciar o sistema. Aguarde...";
            // Stopping first keeps later ticks from pushing contador past the bar's Maximum of 30,
            // where setting Value would throw.
            if (contador == 30)
            {
                timer.Stop();
                Atualizar();
            }
        }

        private void Atualizar()
        {
            string caminhoUp3 = @"C:\alriria\Up3\Up3.exe";
            if (File.Exists(caminhoUp3))
            {
                // The updater receives the system name and the parameters, joined by one space.
                Process.Start(caminhoUp3, nmSistema + " " + parametros);
                System.Windows.Forms.Application.ExitThread();
            }
        }

        private void btnAtualizar_Click(object sender, EventArgs e)
        {
            Atualizar();
        }

        #endregion Methods
    }
}
