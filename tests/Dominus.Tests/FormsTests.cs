/*
 * Drives the Windows Forms screens of Dominus and its example module in-process: multiple
 * deletion, column ordering, the update notices and the log browser frmLog. Helpers look up
 * controls and fields by name through Campo, click buttons, and invoke private handlers through
 * reflection. Each action is wrapped in Mensagens, whose result must be empty. A modal pick list
 * is answered by NoModal, which must be armed before the click that opens the list, because that
 * click blocks until the list closes. The frmLog tests run under Entrada.Executar, open the form
 * through AbrirLog, and search through Buscar before they select rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using _ixvivex.Dominus;
using _ixvivex.Dominus.Exemplo;
using Xunit;
using static Formularios;

namespace Dominus.Tests
{
    public class FormsTests
    {
        [Fact]
        public void ExclusaoMultiplaExcluiAsLinhasMarcadas()
        {
            // The form is shown before its grid is read, and rows 0 and 3 are then marked through
            // the check cell in the first column.
            frmProduto grade = new frmProduto();
            grade.Show();
            DataGridView gridConsulta = Campo<DataGridView>(grade, "gridConsulta");
            gridConsulta.Rows[0].Cells[0].Value = true;
            gridConsulta.Rows[3].Cells[0].Value = true;

            // Shown deletes the rows one by one through the grid form's own Excluir, last first, and the timer
            // closes the dialog with OK a second after the last.
            StringWriter saida = new StringWriter();
            // Console output is redirected to capture the Excluído line that each deletion prints,
            // and it is restored once the dialog is gone.
            TextWriter console = Console.Out;
            Console.SetOut(saida);
            frmExclusaoMultipla frm = new frmExclusaoMultipla(grade);
            frm.Show();
            // Esperar pumps until the dialog is disposed or hidden, so the output is complete when
            // it is compared.
            Esperar(() => frm.IsDisposed || !frm.Visible);
            Console.SetOut(console);

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("Excluído: Clips" + Environment.NewLine + "Excluído: Caneta" + Environment.NewLine, saida.ToString());
            // The two unmarked products remain in dtConsulta in their original order.
            Assert.Equal(new[] { "Papel A4", "Grampeador" }, Campo<DataTable>(grade, "dtConsulta").Rows.Cast<DataRow>().Select(l => l["nm_produto"]));
            grade.Close();
        }

        [Fact]
        public void GridPosicaoColunaMoveAColuna()
        {
            frmProduto grade = new frmProduto();
            grade.Show();
            DataGridView gridConsulta = Campo<DataGridView>(grade, "gridConsulta");
            // The dialog edits the grid's column order, and its list shows the columns by
            // position, so index 3 is the fourth column.
            frmGridPosicaoColuna frm = new frmGridPosicaoColuna(grade, gridConsulta);
            frm.Show();
            ListBox lstColuna = Campo<ListBox>(frm, "lstColuna");
            Button btnAcima = Campo<Button>(frm, "btnAcima");

            // The price column goes up two places, ahead of the columns with a lower Index.
            lstColuna.SelectedIndex = 3;
            btnAcima.PerformClick();
            btnAcima.PerformClick();
            // Two moves up from 3 leave the selection on 1, which follows the moved item.
            Assert.Equal(1, lstColuna.SelectedIndex);
            Campo<Button>(frm, "btnOK").PerformClick();

            // Ordering by DisplayIndex shows the order that OK applied to the grid.
            Assert.Equal(new[] { "fl_marcado", "vl_preco", "sq_produto", "nm_produto" },
                gridConsulta.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name));
            grade.Close();
        }

        [Fact]
        public void MensagemAtualizacaoAdiaEContaOsSegundos()
        {
            // The adiar click sets the flag on the shared TimerRelease instance and disposes the
            // form.
            frmMensagemAtualizacao frm = new frmMensagemAtualizacao("Contabilidade", "12 127.0.0.1");
            frm.Show();
            Campo<Button>(frm, "btnAdiarAtualizacao").PerformClick();
            Assert.True(TimerRelease.Instance.AtualizacaoFoiAdiada);
            Assert.True(frm.IsDisposed);

            // The countdown ends at 30 with its timer stopped; without the updater the form stays open.
            frmMensagemAtualizacaoCritica critica = new frmMensagemAtualizacaoCritica("Contabilidade", "12 127.0.0.1");
            critica.Show();
            MethodInfo tick = typeof(frmMensagemAtualizacaoCritica).GetMethod("timer_Tick", BindingFlags.NonPublic | BindingFlags.Instance);
            // The private tick is invoked 29 times through reflection instead of waiting on the
            // real timer.
            for (int i = 0; i < 29; i++)
            {
                tick.Invoke(critica, new object[] { critica, EventArgs.Empty });
            }
            Assert.Equal(30, Campo<ProgressBar>(critica, "progressBar").Value);
            Assert.Equal("1 segundos para reiniciar o sistema. Aguarde...", Campo<Label>(critica, "lblSegundo").Text);
            Assert.False(Campo<System.Windows.Forms.Timer>(critica, "timer").Enabled);
            Assert.True(critica.Visible);
            critica.Dispose();
        }

        [Fact]
        public void LogBuscaComFiltroEListas()
        {
            // The body runs through Entrada.Executar with a configuration built for this cpf, as
            // in the other frmLog tests.
            Entrada.Executar(Entrada.Configuracao("52998224725"), BuscarComFiltro);
        }

        private static void BuscarComFiltro()
        {
            frmLog frm = AbrirLog();
            // Typing in the quick search before any search has nothing to filter.
            Campo<TextBox>(frm, "txtBuscarUsuario").Text = "Maria";
            // The operation is chosen before the filter controls are looked up in pFiltros, by
            // their full names with the suffixes included.
            EscolherOperacao(frm, "Empenho");
            Panel pFiltros = Campo<Panel>(frm, "pFiltros");

            // The key flag "Anulado" set to Não is sent in @chave as fl_anulado:0|: only the empenho not annulled.
            ((RadioButton)pFiltros.Controls.Find("fl_anulado&2FiltroNao", true)[0]).Checked = true;
            // With Não checked, only sq_log 3 matches.
            Assert.Equal(new[] { 3 }, Buscar(frm));

            // The user comes from frmListUsuario, which frmLog finds through the program's exe (here Entrada.exe).
            ((RadioButton)pFiltros.Controls.Find("fl_anulado&2FiltroTodos", true)[0]).Checked = true;
            // NoModal is armed before the list button is clicked, because the click opens
            // frmListUsuario modally and blocks until it closes.
            NoModal<frmListUsuario>(lista => Escolher(lista, lista.gridConsulta, "nu_cpf", "52998224725"));
            ((Button)pFiltros.Controls.Find("btnListOperacao", true)[0]).PerformClick();
            // Picking a user fills both the cpf filter and the listing label that shows the name.
            Assert.Equal("52998224725", pFiltros.Controls.Find("nu_cpf&1Filtro", true)[0].Text);
            Assert.Equal("Maria da Silva", pFiltros.Controls.Find("nu_cpf&1ListagemFiltro", true)[0].Text);
            Assert.Equal(new[] { 4 }, Buscar(frm));
            frm.Close();
        }

        [Fact]
        public void LogAbreRegistroComTabelaFilha()
        {
            Entrada.Executar(Entrada.Configuracao("52998224725"), AbrirRegistro);
        }

        private static void AbrirRegistro()
        {
            frmLog frm = AbrirLog();
            // The search result is not checked here; the search only fills gridConsultaLog so that
            // log 1 can be selected.
            Buscar(frm);
            SelecionarLogs(frm, 1);
            // The double click opens the selected entry in pDadosLog and adds a tab for each child
            // table.
            Invocar(frm, "gridView_DoubleClick");

            // The child table gets its own tab, its codes shown by their ds_tipo descriptions.
            TabPage aba = Campo<TabControl>(frm, "tabFilhos").TabPages.Cast<TabPage>().Single();
            Assert.Equal("Itens da Nota", aba.Text);
            DataGridView grid = (DataGridView)aba.Controls[0];
            Assert.Equal(new[] { "Papel A4|Produto", "Manutenção da impressora|Serviço" },
                grid.Rows.Cast<DataGridViewRow>().Select(l => l.Cells["ds_item"].Value + "|" + l.Cells["tp_item"].Value));
            // The value is compared as displayed text, with a comma as the decimal separator.
            Assert.Equal("1500,75", Campo<Panel>(frm, "pDadosLog").Controls.Find("vl_total&3Filtro", true)[0].Text);
            frm.Close();
        }

        [Fact]
        public void LogComparaDoisRegistros()
        {
            Entrada.Executar(Entrada.Configuracao("52998224725"), Comparar);
        }

        private static void Comparar()
        {
            frmLog frm = AbrirLog();
            Buscar(frm);
            // Both entries are selected for the compare, and CurrentCell is set on the first so
            // that the grid has a current row.
            SelecionarLogs(frm, 1, 2);
            Invocar(frm, "mitCompare_Click");

            // Both entries of nota 5: the total changed, the number did not.
            Color salmao = Color.FromArgb(250, 128, 114);
            // Fields that differ are painted salmon in both panels, and equal ones are not.
            foreach (string painel in new[] { "pCompare1", "pCompare2" })
            {
                Panel p = Campo<Panel>(frm, painel);
                Assert.Equal(salmao, p.Controls.Find("vl_total&3Filtro", true)[0].BackColor);
                Assert.NotEqual(salmao, p.Controls.Find("sq_nota&1Filtro", true)[0].BackColor);
            }
            // Sorting the two totals makes the check independent of which panel got which entry.
            Assert.Equal(new[] { "1000,75", "1500,75" }, new[] { "pCompare1", "pCompare2" }
                .Select(p => Campo<Panel>(frm, p).Controls.Find("vl_total&3Filtro", true)[0].Text).OrderBy(v => v));
            frm.Close();
        }

        /// <summary>
        /// frmLog of Maria for Contabilidade (module 1), with the system chosen and its mapping loaded.
        /// </summary>
        private static frmLog AbrirLog()
        {
            // Each frmLog test starts the database and installs the Forms context on its own
            // thread first, and the form gets module 1 only.
            SqlServerTeste.Iniciar();
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            frmLog frm = new frmLog(new Usuario("52998224725", "senha123", 1, 1), new[] { 1 });
            // Any message box (a failed load or search) is closed and fails the test instead of waiting.
            Assert.Equal("", Mensagens(() =>
            {
                frm.Show();
                // Selecting the first system starts the load of its mapping, and Esperar waits
                // until pOperacao is visible.
                Campo<ComboBox>(frm, "cbbSistema").SelectedIndex = 0;
                Esperar(() => Campo<Panel>(frm, "pOperacao").Visible);
            }));
            return frm;
        }

        private static void EscolherOperacao(frmLog frm, string nmTabela)
        {
            // Armed before the click, the action selects the row whose nm_tabela equals the name
            // and confirms with OK.
            NoModal<frmListOperacao>(lista => Escolher(lista, lista.gridConsulta, "nm_tabela", nmTabela));
            Campo<Button>(frm, "btnListOperacao").PerformClick();
            // lblOperacao holds the chosen table name in Tag, which shows that the pick reached
            // the form.
            Assert.Equal(nmTabela, Campo<Label>(frm, "lblOperacao").Tag);
        }

        private static void Escolher(Form lista, DataGridView grid, string coluna, string valor)
        {
            // Equals is called on the searched string, so a null cell does not throw and only a
            // string cell can match; First throws when no row holds the value.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(l => valor.Equals(l.Cells[coluna].Value)).Cells[0];
            Campo<Button>(lista, "btnOK").PerformClick();
        }

        /// <summary>
        /// Searches March 2026 with the filters set and gives the sq_log found.
        /// </summary>
        private static int[] Buscar(frmLog frm)
        {
            Panel pFiltros = Campo<Panel>(frm, "pFiltros");
            pFiltros.Controls.Find("dt_logInicio&4Filtro", true)[0].Text = "01/03/2026";
            pFiltros.Controls.Find("dt_logFim&5Filtro", true)[0].Text = "31/03/2026";
            Assert.Equal("", Mensagens(() =>
            {
                Campo<Button>(frm, "btnBuscar").PerformClick();
                // DoEvents lets pending messages from the search run before the grid rows are
                // read.
                Application.DoEvents();
            }));
            // The sq_log values are sorted, so the assertions do not depend on the grid's row
            // order.
            return Campo<DataGridView>(frm, "gridConsultaLog").Rows.Cast<DataGridViewRow>().Select(l => Convert.ToInt32(l.Cells["sq_log"].Value)).OrderBy(n => n).ToArray();
        }

        private static void SelecionarLogs(frmLog frm, params int[] logs)
        {
            DataGridView grid = Campo<DataGridView>(frm, "gridConsultaLog");
            // Rows are taken in grid order, not in the order of the arguments.
            DataGridViewRow[] linhas = grid.Rows.Cast<DataGridViewRow>().Where(l => logs.Contains(Convert.ToInt32(l.Cells["sq_log"].Value))).ToArray();
            // Setting CurrentCell can select its row by itself, so the selection is cleared and
            // then rebuilt from exactly the wanted rows.
            grid.CurrentCell = linhas[0].Cells["sq_log"];
            grid.ClearSelection();
            foreach (DataGridViewRow linha in linhas)
            {
                linha.Selected = true;
            }
        }

        private static void Invocar(object objeto, string metodo)
        {
            Assert.Equal("", Mensagens(() =>
            {
                // The handler gets the object itself as sender and empty EventArgs; only
                // non-public instance methods are searched.
                objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objeto, new object[] { objeto, EventArgs.Empty });
                Application.DoEvents();
            }));
        }

        /// <summary>
        /// Acts on the modal form of type T as soon as it is open.
        /// </summary>
        private static void NoModal<T>(Action<T> acao) where T : Form
        {
            // A Forms timer ticks on the UI thread, including inside the modal loop of the form it
            // waits for.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T modal = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (modal != null)
                {
                    // The timer is stopped before the action, so the next tick cannot run the
                    // action again while it is still in progress.
                    timer.Stop();
                    acao(modal);
                }
            };
            timer.Start();
        }
    }
}
