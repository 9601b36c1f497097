/*
 * Deletes, one at a time and with a progress bar, every row checked in the first column of the
 * gridConsulta of the form passed in. The constructor collects the checked row indices; Shown
 * gathers that form's non-public instance methods and starts the first step. Each Excluir step
 * selects the row and calls the form's private Excluir by reflection. It then removes the row from
 * the DataTable and starts the BackgroundWorker, whose completion handler runs the next step. At
 * the end, PrepararModoConsultar restores the form's toolbar and tabs and starts a timer that
 * closes this dialog.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using _ixvivex.Dados;
using DevComponents.DotNetBar;
using System.Reflection;
using _ixvivex.Util;

namespace _ixvivex.Dominus
{
    public class frmExclusaoMultipla : Office2007Form
    {
        /// <summary>
        /// Grid row indices of the checked rows, stored from last row to first; the constructor
        /// shows why that order matters.
        /// </summary>
        private ArrayList listIndices = new ArrayList();
        private Form frmFilho;
        /// <summary>
        /// Number of checked rows; it is the progress bar maximum and the stop condition in
        /// bgw_RunWorkerCompleted.
        /// </summary>
        private int totalRegistro = 0; 

        //Grid
        DataGridView gridConsulta;
        TabControl paginas;

        DataTable dtConsulta;
        /// <summary>
        /// Position in listIndices of the record being deleted. It also counts finished deletions,
        /// which is what DoWork reports as progress.
        /// </summary>
        int indiceAtual = 0;
        /// <summary>
        /// Filled in the Shown handler and searched by name in Excluir, so Excluir must not run
        /// before Shown.
        /// </summary>
        MethodInfo[] metodos;
        /// <summary>
        /// Cached on first use in Excluir so the method list is scanned for it only once.
        /// </summary>
        MethodInfo retornarClick;

        private IContainer components = null;
        private ProgressBar progressBar;
        private Label lblTitulo;
        private StatusStrip statusStrip1;
        private BackgroundWorker bgw;
        private Label lblTotal;
        private Timer timer;

        public frmExclusaoMultipla(Form frmFilho)
        {
            InitializeComponent();

            this.frmFilho = frmFilho;

            Control[] c = frmFilho.Controls.Find("gridConsulta", true);
            if (c.Length > 0)
            {
                Control[] c1 = frmFilho.Controls.Find("paginas", true);
                if(c1.Length > 0)
                {
                    paginas = c1[0] as TabControl;
                    // While this handler is attached, tabs disabled during deletion can't be
                    // selected; Dispose detaches it.
                    paginas.Selecting += new TabControlCancelEventHandler(paginas_Selecting);
                }

                gridConsulta = c[0] as DataGridView;
                dtConsulta = gridConsulta.DataSource as DataTable;
                int tamanho = gridConsulta.Rows.Count;
                // Scanning from the last row down stores indices in descending order. Each step
                // deletes the view row at its index, which shifts only later rows, so the smaller
                // indices still left stay valid: with rows 1 and 4 checked, 4 is deleted first and
                // row 1 keeps index 1.
                for (int i = tamanho - 1; i >= 0; i--)
                {
                    // A null cell counts as unchecked; otherwise the cell's text must parse as a
                    // boolean.
                    bool varChecked = gridConsulta.Rows[i].Cells[0].Value == null ? false : Convert.ToBoolean(gridConsulta.Rows[i].Cells[0].Value.ToString());

                    if (varChecked)
                    {
                        totalRegistro++;
                        listIndices.Add(i);
                    }
                }//end for
            }//endif

        }

        //Cancelar alteração de pagina enquanto salva
        private void paginas_Selecting(object sender, TabControlCancelEventArgs e)
        {
            //false para alterar
            e.Cancel = !e.TabPage.Enabled;
        }

        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            // The worker deletes nothing itself; it only reports indiceAtual, so the progress and
            // completion handlers, and with them the next deletion, run back on the UI thread.
            bgw.ReportProgress(indiceAtual);
        }

        void Excluir()
        {
            int i = Convert.ToInt32(listIndices[indiceAtual].ToString());
            // Makes this record the grid's current cell before the form's methods are invoked.
            gridConsulta.CurrentCell = gridConsulta.Rows[i].Cells[0];

            if (retornarClick == null)
            {
                for (int r = 0; r < metodos.Length; r++)
                {
                    if (metodos[r].Name == "btnRetornar_Click")
                    {
                        retornarClick = metodos[r];
                        break;
                    }
                }//End For
            }//End IF

            //Bloqueia as paginas enquanto Exclui
            if (paginas != null)
            {
                // Only when the form has a paginas control are all its tabs disabled and
                // btnRetornar_Click invoked with a placeholder sender and empty EventArgs.
                for (int j = 0; j < paginas.TabCount; j++)
                {
                    paginas.TabPages[j].Enabled = false;
                }

                //Retornar
                retornarClick.Invoke(frmFilho, new object[] { new object(), new EventArgs() });
            }//endif

            //Invoca método Privado 'Excluir'
            for (int k = 0; k < metodos.Length; k++)
            {
                // Only the first non-public method named Excluir is invoked, with no arguments.
                if (metodos[k].Name == "Excluir")
                {
                    try
                    {
                        metodos[k].Invoke(frmFilho, null);
                    }
                    catch (TargetInvocationException ex)
                    {

                        // A failure inside the invoked method arrives wrapped in
                        // TargetInvocationException. The inner exception is reported together with
                        // that row's TargetException column value when the grid has such a column.
                        if (gridConsulta.Columns.Contains("TargetException"))
                        {
                            String sqRegistro = gridConsulta.Rows[i].Cells["TargetException"].Value.ToString();
                            String mensagem = "Falha em " + frmFilho.Text + ": " + sqRegistro + ".";
                            _ixvivex.Util.Funcoes.TratarExcecao(mensagem, ex.InnerException);
                        }
                        else
                        {
                            _ixvivex.Util.Funcoes.TratarExcecao(ex.InnerException);
                        }

                        //Desfaz modo Excluir
                        PrepararModoConsultar(true);
                        // Returning here stops the chain. The worker is not restarted, the
                        // remaining checked rows stay in place, and PrepararModoConsultar(true)
                        // leads to the dialog closing.
                        return;
                    }//end catch
                    break;
                }//endif
            }//endfor

            if (dtConsulta != null)
            {
                if (dtConsulta.Rows.Count > 0)
                {
                    //Remove o registro do DataSource
                    dtConsulta.DefaultView[i].Delete();
                    // AcceptChanges makes the deleted row leave the table at once, so the
                    // Rows.Count shown below and the indices used by later steps reflect the
                    // removal.
                    dtConsulta.AcceptChanges();

                    Control[] c1 = frmFilho.Controls.Find("statusStrip", true);
                    if (c1.Length > 0)
                    {
                        StatusStrip statusStrip = c1[0] as StatusStrip;
                        if (statusStrip.Items.ContainsKey("tsContador"))
                        {
                            statusStrip.Items["tsContador"].Text = dtConsulta.Rows.Count.ToString() + "Registro(s)";
                        }
                    }

                    // Advanced before the worker starts, so DoWork reports the number of rows
                    // already deleted.
                    indiceAtual++;
                    bgw.RunWorkerAsync();
                }//end if
            }//end if
        }

        //Retorna todos os campos
        private void PrepararModoConsultar(bool cancelado)
        {
            //Retorna os formulário que estavam bloqueado
            if(paginas != null)
            {
                for (int i = 0; i < paginas.TabCount; i++)
                {
                    paginas.TabPages[i].Enabled = true;
                }
            }//End if

            AtivarCampo(new string[] {
                    "btnIncluir",
                    "btnAutoInsert",
                    "btnExcluir",
                    "btnImprimir"
                }, true);
               
            AtivarCampo(new string[] {
                    "btnGravar",
                    "btnCancelar",
                    "btnConsultar"
                }, false);

            // The form's navigator is hidden as part of returning it to query mode.
            Control[] c = frmFilho.Controls.Find("bNavigator", true);
            if (c.Length > 0)
            {
                BindingNavigator bNavigator = c[0] as BindingNavigator;
                bNavigator.Visible = false;
            }//endif

            Control[] c1 = frmFilho.Controls.Find("statusStrip", true);
            if(c1.Length > 0)
            {
                StatusStrip statusStrip = c1[0] as StatusStrip;
                if (statusStrip.Items.ContainsKey("tsMensagem"))
                {
                    statusStrip.Items["tsMensagem"].Text = Constante.MSG_STATUS_CONSULTAR;
                }

                if (statusStrip.Items.ContainsKey("tsContador"))
                {
                    statusStrip.Items["tsContador"].Text = dtConsulta.Rows.Count.ToString() + "Registro(s)";
                }
            }//endif
            
            // Setting the bar to its maximum is what lets FormClosing accept the close that the
            // timer triggers.
            progressBar.Value = progressBar.Maximum;

            if (cancelado)
            {
                lblTitulo.Text = "Cancelando exclusão. Aguarde...";
            }

            lblTotal.Text = totalRegistro.ToString() + " de " + totalRegistro.ToString() + " Registro(s)";
            progressBar.Refresh();
            lblTotal.Refresh();
            lblTitulo.Refresh();

            // After one second the Tick handler closes the dialog with DialogResult OK, also after
            // a cancelled run.
            timer.Enabled = true;    
        }

        /// <summary>
        /// Names not found on the form's toolStrip are skipped, and nothing changes when the form
        /// has no toolStrip.
        /// </summary>
        void AtivarCampo(string[] controls, bool sim)
        {
            Control[] c = frmFilho.Controls.Find("toolStrip", true);
            if (c.Length > 0)
            {
                ToolStrip toolStripFilho = c[0] as ToolStrip;
                for (int i = 0; i < controls.Length; i++)
                {
                    ToolStripItem[] t = toolStripFilho.Items.Find(controls[i], true);
                    if (t.Length > 0)
                    {
                        t[0].Enabled = sim;
                    }
                }//end for
            }//end if
        }

        private void bgw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressPercentage carries indiceAtual, a record count rather than a percentage,
            // which fits because the bar's maximum is totalRegistro: with 3 records, after the
            // first deletion the bar is at 1 and the label reads 1 de 3 Registro(s).
            progressBar.Value = e.ProgressPercentage;
            lblTotal.Text = e.ProgressPercentage.ToString() + " de " + totalRegistro.ToString() + " Registro(s)";
            progressBar.Refresh();
            lblTotal.Refresh();
            lblTitulo.Refresh();
        }

        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // True while a checked row remains: with 3 rows, steps run at indiceAtual 0, 1 and 2,
            // and at 3 the form goes back to query mode.
            if (indiceAtual <= totalRegistro-1)
            {
                Excluir();
            }
            else
            {
                PrepararModoConsultar(false);
            }//endif
        }

        private void frmExclusaoMultipla_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while the bar is below its maximum. With no checked rows, Maximum
            // is 0 and equals Value, so the user can close the dialog, and the timer is not
            // started in that case.
            if (progressBar.Value != progressBar.Maximum)
            {
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        private void frmExclusaoMultipla_Shown(object sender, EventArgs e)
        {
            lblTotal.Text = "1 de " + totalRegistro.ToString() + " Registro(s)";
            // Set before the first step so every reported progress value, at most totalRegistro,
            // stays within range.
            this.progressBar.Maximum = totalRegistro;
            
            //Metodos invocaveis de frmFilho
            metodos = frmFilho.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance);

            if (listIndices.Count > 0)
            {
                Excluir();
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && paginas != null)
            {
                // Detaches from the form's TabControl, which outlives this dialog, so that control
                // no longer holds a reference to it.
                paginas.Selecting -= new TabControlCancelEventHandler(paginas_Selecting);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: bgw reports progress, and the timer's interval is 1000 ms; both are
        /// wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblTitulo = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.bgw = new System.ComponentModel.BackgroundWorker();
            this.lblTotal = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(10, 45);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(372, 23);
            this.progressBar.TabIndex = 0;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.BackColor = System.Drawing.Color.Transparent;
            this.lblTitulo.Location = new System.Drawing.Point(10, 29);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(110, 13);
            this.lblTitulo.TabIndex = 1;
            this.lblTitulo.Text = "Excluíndo. Aguarde...";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Transparent;
            this.statusStrip1.Location = new System.Drawing.Point(0, 93);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(394, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // bgw
            // 
            this.bgw.WorkerReportsProgress = true;
            this.bgw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_DoWork);
            this.bgw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgw_ProgressChanged);
            this.bgw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_RunWorkerCompleted);
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.BackColor = System.Drawing.Color.Transparent;
            this.lblTotal.Location = new System.Drawing.Point(12, 71);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(96, 13);
            this.lblTotal.TabIndex = 3;
            this.lblTotal.Text = "1 de 10 Registro(s)";
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // frmExclusaoMultipla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(394, 115);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lblTitulo);
            this.Controls.Add(this.progressBar);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExclusaoMultipla";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Exclusão Múltipla";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmExclusaoMultipla_FormClosing);
            this.Shown += new System.EventHandler(this.frmExclusaoMultipla_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
