/*
 * Drives the supplier registration wizard through its tabs on the UI thread. The user chooses a
 * state on the map, lets bgwMunicipio load its cities, picks a city, then fills in general data
 * and address. Each step goes through Próximo, which either moves on or shows a message that
 * Formularios.Mensagens captures. The selected tab index then shows whether the step was refused.
 * Helpers click controls as a user would, calling protected or private handlers by reflection, and
 * the last test reads what Finalizar wrote with a new Storage.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Licitari.Tests
{
    public class WizardTests
    {
        public WizardTests()
        {
            Ambiente.Preparar();
        }

        /// <summary>
        /// Clica no mapa o nome do estado, como faz o usuário.
        /// </summary>
        private static void ClicarEstado(frmWizard frm, string nmEstado)
        {
            // The state names are child controls of the WebBrowser, and First throws
            // InvalidOperationException if none has that text. OnClick is protected, hence the
            // reflection call.
            Control link = Formularios.Controle<WebBrowser>(frm, "wbEstados").Controls.Cast<Control>().First(c => c.Text == nmEstado);
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { EventArgs.Empty });
        }

        private static void Proximo(frmWizard frm)
        {
            Formularios.Controle<Button>(frm, "btnProximo").PerformClick();
            BackgroundWorker bgwMunicipio = Formularios.Campo<BackgroundWorker>(frm, "bgwMunicipio");
            // The worker is fetched after the click and waited on, so callers can read gvMunicipio
            // at once.
            Formularios.Esperar(() => !bgwMunicipio.IsBusy);
        }

        private static void ClicarMunicipio(frmWizard frm, string nmMunicipio)
        {
            DataGridView gvMunicipio = Formularios.Controle<DataGridView>(frm, "gvMunicipio");
            // Every row with that name gets a click, passing column 0 and the row index. A null
            // cell Value would throw here.
            for (int i = 0; i < gvMunicipio.Rows.Count; i++)
            {
                if (gvMunicipio["nm_municipio", i].Value.ToString() == nmMunicipio)
                {
                    typeof(frmWizard).GetMethod("gvMunicipio_CellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(frm, new object[] { gvMunicipio, new DataGridViewCellEventArgs(0, i) });
                }
            }
        }

        private static void PreencherDadosGerais(frmWizard frm, string cnpj)
        {
            Formularios.Controle<MaskedTextBox>(frm, "mskCnpjCpf").Text = cnpj;
            Formularios.Controle<TextBox>(frm, "txtRazao").Text = "Papelaria Sergipana Ltda";
            Formularios.Controle<MaskedTextBox>(frm, "mskIM").Text = "12345";
            // fl_eppMe is never set here, and CadastroGravaNoStorage expects it to be saved as
            // false.
            Formularios.Controle<CheckBox>(frm, "chkSimples").Checked = true;
        }

        private static void PreencherEndereco(frmWizard frm)
        {
            Formularios.Controle<TextBox>(frm, "txtEndereco").Text = "Rua da Frente";
            Formularios.Controle<TextBox>(frm, "txtNumero").Text = "10";
            Formularios.Controle<TextBox>(frm, "txtBairro").Text = "Centro";
            Formularios.Controle<MaskedTextBox>(frm, "mskCep").Text = "49010000";
        }

        [Fact]
        public void EstadoCarregaMunicipiosEPesquisaFiltra()
        {
            Ambiente.NaThreadUI(() =>
            {
                using (frmWizard frm = new frmWizard())
                {
                    frm.Show();
                    ClicarEstado(frm, "Sergipe");
                    Proximo(frm);

                    DataGridView gvMunicipio = Formularios.Controle<DataGridView>(frm, "gvMunicipio");
                    Assert.Equal(4, gvMunicipio.Rows.Count);
                    Assert.Equal("Aracaju", gvMunicipio["nm_municipio", 0].Value);

                    // The search ignores case: "lag" matches a name starting with a capital L and
                    // leaves one row.
                    Formularios.Controle<TextBox>(frm, "txtPesquisarMunicipio").Text = "lag";
                    Assert.Equal(1, gvMunicipio.Rows.Count);
                    Assert.Equal("2803500", gvMunicipio["cd_municipio", 0].Value);
                }
            });
        }

        [Fact]
        public void ProximoSemMunicipioAvisa()
        {
            Ambiente.NaThreadUI(() =>
            {
                using (frmWizard frm = new frmWizard())
                {
                    frm.Show();
                    // Voltar e outro estado enquanto Sergipe ainda carrega: vale o último escolhido.
                    // Sergipe é buscado na thread do BackgroundWorker; o fim da busca só corre quando
                    // esta thread volta ao laço de mensagens.
                    ClicarEstado(frm, "Sergipe");
                    Formularios.Controle<Button>(frm, "btnProximo").PerformClick();
                    // The sleep lets Sergipe's search finish on the worker thread while its
                    // completion waits in the queue. That completion is handled only after Bahia
                    // has been chosen.
                    Thread.Sleep(1000);
                    Formularios.Controle<Button>(frm, "btnAnterior").PerformClick();
                    ClicarEstado(frm, "Bahia");
                    Proximo(frm);
                    // Bahia's list is shown, so the stale Sergipe result did not overwrite it.
                    Assert.Equal("Salvador", Formularios.Controle<DataGridView>(frm, "gvMunicipio")["nm_municipio", 0].Value);

                    string mensagem = Formularios.Mensagens(() => Proximo(frm));
                    Assert.Contains("Informe o nome da sua cidade", mensagem);
                    // Tab 1 holds the city list; staying there means Próximo was refused.
                    Assert.Equal(1, Formularios.Controle<TabControl>(frm, "tabWizard").SelectedIndex);
                }
            });
        }

        [Fact]
        public void DadosGeraisExigemCamposECnpjValido()
        {
            Ambiente.NaThreadUI(() =>
            {
                using (frmWizard frm = new frmWizard())
                {
                    frm.Show();
                    TabControl tabWizard = Formularios.Controle<TabControl>(frm, "tabWizard");
                    ClicarEstado(frm, "Sergipe");
                    Proximo(frm);
                    ClicarMunicipio(frm, "Lagarto");
                    Proximo(frm);
                    // Tab 2 holds the general data.
                    Assert.Equal(2, tabWizard.SelectedIndex);

                    PreencherDadosGerais(frm, "11222333000181");
                    Formularios.Controle<TextBox>(frm, "txtRazao").Text = "";
                    // The message names the missing field in brackets, and the wizard stays on tab
                    // 2.
                    Assert.Contains("[Razão]", Formularios.Mensagens(() => Proximo(frm)));
                    Assert.Equal(2, tabWizard.SelectedIndex);

                    // Only the last digit differs from the CNPJ accepted above, and this one is
                    // rejected.
                    PreencherDadosGerais(frm, "11222333000180");
                    Assert.Contains("O CNPJ está no formato inválido!", Formularios.Mensagens(() => Proximo(frm)));
                    Assert.Equal(2, tabWizard.SelectedIndex);
                }
            });
        }

        [Fact]
        public void CadastroGravaNoStorage()
        {
            // Finalizar ends in Application.Restart, which refuses to run without an entry assembly.
            // Without that refusal the test run itself would be relaunched.
            Assert.Null(Assembly.GetEntryAssembly());
            Ambiente.NaThreadUI(() =>
            {
                using (frmWizard frm = new frmWizard())
                {
                    frm.Show();
                    ClicarEstado(frm, "Sergipe");
                    Proximo(frm);
                    ClicarMunicipio(frm, "Aracaju");
                    Proximo(frm);
                    PreencherDadosGerais(frm, "11222333000181");
                    Proximo(frm);
                    PreencherEndereco(frm);
                    Proximo(frm);
                    // Tab 4 is the last one, so all earlier validations passed.
                    Assert.Equal(4, Formularios.Controle<TabControl>(frm, "tabWizard").SelectedIndex);

                    // The record is written before this exception, as the checks after NaThreadUI
                    // show.
                    Assert.Throws<NotSupportedException>(() => Formularios.Controle<Button>(frm, "btnFinalizar").PerformClick());
                }

                // Na edição, outro estado sem clicar numa cidade não passa com a cidade gravada.
                frmPrincipal.nuCnpjCpfForneCredor = "11222333000181";
                using (frmWizard frm = new frmWizard(true))
                {
                    frm.Show();
                    Proximo(frm);
                    Formularios.Controle<Button>(frm, "btnAnterior").PerformClick();
                    ClicarEstado(frm, "Bahia");
                    Proximo(frm);
                    Assert.Contains("Informe o nome da sua cidade", Formularios.Mensagens(() => Proximo(frm)));
                    Assert.Equal(1, Formularios.Controle<TabControl>(frm, "tabWizard").SelectedIndex);
                }
            });

            // cd_municipio is the code of the clicked city row, and sg_uf is the chosen state's
            // abbreviation.
            DataRow dr = new Storage().Fornecedor.Rows[0];
            Assert.Equal("11222333000181", dr["nu_cnpjCpfForneCredor"]);
            Assert.Equal("Papelaria Sergipana Ltda", dr["nm_forneCredor"]);
            Assert.Equal("SE", dr["sg_uf"]);
            Assert.Equal("2800308", dr["cd_municipio"]);
            Assert.Equal(true, dr["fl_simples"]);
            Assert.Equal(false, dr["fl_eppMe"]);
        }
    }
}
