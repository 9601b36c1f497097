using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using _ixvivex.Dominus;
using Xunit;

namespace Dominus.Tests
{
    public class FormsTests
    {
        public FormsTests()
        {
            SqlServerTeste.Iniciar();
        }

        [Fact]
        public void ExclusaoMultiplaExcluiAsLinhasMarcadas()
        {
            frmGrade grade = new frmGrade();
            grade.Show();
            grade.gridConsulta.Rows[0].Cells[0].Value = true;
            grade.gridConsulta.Rows[2].Cells[0].Value = true;

            // Shown deletes the rows one by one through the grid form's own Excluir, last first, and the timer
            // closes the dialog with OK a second after the last.
            frmExclusaoMultipla frm = new frmExclusaoMultipla(grade);
            frm.Show();
            Esperar(() => frm.IsDisposed || !frm.Visible);

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal(new[] { "Clips", "Caneta" }, grade.excluidos);
            Assert.Equal(new[] { "Papel" }, grade.dtConsulta.Rows.Cast<DataRow>().Select(l => l["nm_produto"]));
            grade.Close();
        }

        [Fact]
        public void GridPosicaoColunaMoveAColuna()
        {
            frmGrade grade = new frmGrade();
            grade.Show();
            frmGridPosicaoColuna frm = new frmGridPosicaoColuna(grade, grade.gridConsulta);
            frm.Show();
            ListBox lstColuna = Campo<ListBox>(frm, "lstColuna");
            Button btnAcima = Campo<Button>(frm, "btnAcima");

            // The price column goes up two places, ahead of the columns with a lower Index.
            lstColuna.SelectedIndex = 3;
            btnAcima.PerformClick();
            btnAcima.PerformClick();
            Assert.Equal(1, lstColuna.SelectedIndex);
            Campo<Button>(frm, "btnOK").PerformClick();

            Assert.Equal(new[] { "fl_marcado", "vl_preco", "sq_produto", "nm_produto" },
                grade.gridConsulta.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name));
            grade.Close();
        }

        [Fact]
        public void MensagemAtualizacaoAdiaEContaOsSegundos()
        {
            frmMensagemAtualizacao frm = new frmMensagemAtualizacao("Contabilidade", "12 127.0.0.1");
            frm.Show();
            Campo<Button>(frm, "btnAdiarAtualizacao").PerformClick();
            Assert.True(TimerRelease.Instance.AtualizacaoFoiAdiada);
            Assert.True(frm.IsDisposed);

            // The countdown ends at 30 with its timer stopped; without the updater the form stays open.
            frmMensagemAtualizacaoCritica critica = new frmMensagemAtualizacaoCritica("Contabilidade", "12 127.0.0.1");
            critica.Show();
            MethodInfo tick = typeof(frmMensagemAtualizacaoCritica).GetMethod("timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
            for (int i = 0; i < 29; i++)
            {
                tick.Invoke(critica, new object[] { critica, EventArgs.Empty });
            }
            Assert.Equal(30, Campo<ProgressBar>(critica, "progressBar").Value);
            Assert.Equal("1 segundos para reiniciar o sistema. Aguarde...", Campo<Label>(critica, "lblSegundo").Text);
            Assert.False(Campo<Timer>(critica, "timer").Enabled);
            Assert.True(critica.Visible);
            critica.Dispose();
        }

        private static void Esperar(Func<bool> condicao)
        {
            DateTime fim = DateTime.Now.AddSeconds(15);
            while (!condicao() && DateTime.Now < fim)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            Assert.True(condicao());
        }

        private static T Campo<T>(object objeto, string nome)
        {
            return (T)objeto.GetType().GetField(nome, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }

        /// <summary>
        /// A small grid form in the shape frmExclusaoMultipla and frmGridPosicaoColuna expect.
        /// </summary>
        private class frmGrade : Form
        {
            public DataGridView gridConsulta = new DataGridView();
            public DataTable dtConsulta = new DataTable();
            public List<object> excluidos = new List<object>();

            public frmGrade()
            {
                dtConsulta.Columns.Add("fl_marcado", typeof(bool));
                dtConsulta.Columns.Add("sq_produto", typeof(int));
                dtConsulta.Columns.Add("nm_produto");
                dtConsulta.Columns.Add("vl_preco", typeof(decimal));
                dtConsulta.Rows.Add(false, 1, "Caneta", 2.5m);
                dtConsulta.Rows.Add(false, 2, "Papel", 27.9m);
                dtConsulta.Rows.Add(false, 3, "Clips", 4m);
                gridConsulta.Name = "gridConsulta";
                gridConsulta.AllowUserToAddRows = false;
                gridConsulta.Dock = DockStyle.Fill;
                Controls.Add(gridConsulta);
                gridConsulta.DataSource = dtConsulta;
            }

            private void Excluir()
            {
                excluidos.Add(gridConsulta.CurrentRow.Cells["nm_produto"].Value);
            }
        }
    }
}
