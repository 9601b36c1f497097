using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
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

        private static void ClicarEstado(frmWizard frm, string sgUF)
        {
            WebBrowser wbEstados = Ambiente.Controle<WebBrowser>(frm, "wbEstados");
            HtmlElementCollection links = wbEstados.Document.GetElementsByTagName("a");
            for (int i = 0; i < links.Count; i++)
            {
                if (links[i].GetAttribute("id") == sgUF)
                {
                    links[i].InvokeMember("click");
                }
            }
        }

        private static void Proximo(frmWizard frm)
        {
            Ambiente.Controle<Button>(frm, "btnProximo").PerformClick();
            BackgroundWorker bgwMunicipio = Ambiente.Campo<BackgroundWorker>(frm, "bgwMunicipio");
            Ambiente.Esperar(() => !bgwMunicipio.IsBusy);
        }

        private static void ClicarMunicipio(frmWizard frm, string nmMunicipio)
        {
            DataGridView gvMunicipio = Ambiente.Controle<DataGridView>(frm, "gvMunicipio");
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
            Ambiente.Controle<MaskedTextBox>(frm, "mskCnpjCpf").Text = cnpj;
            Ambiente.Controle<TextBox>(frm, "txtRazao").Text = "Papelaria Sergipana Ltda";
            Ambiente.Controle<MaskedTextBox>(frm, "mskIM").Text = "12345";
            Ambiente.Controle<CheckBox>(frm, "chkSimples").Checked = true;
        }

        private static void PreencherEndereco(frmWizard frm)
        {
            Ambiente.Controle<TextBox>(frm, "txtEndereco").Text = "Rua da Frente";
            Ambiente.Controle<TextBox>(frm, "txtNumero").Text = "10";
            Ambiente.Controle<TextBox>(frm, "txtBairro").Text = "Centro";
            Ambiente.Controle<MaskedTextBox>(frm, "mskCep").Text = "49010000";
        }

        [Fact]
        public void EstadoCarregaMunicipiosEPesquisaFiltra()
        {
            Ambiente.NaThreadUI(() =>
            {
                using (frmWizard frm = new frmWizard())
                {
                    frm.Show();
                    ClicarEstado(frm, "SE");
                    Proximo(frm);

                    DataGridView gvMunicipio = Ambiente.Controle<DataGridView>(frm, "gvMunicipio");
                    Assert.Equal(4, gvMunicipio.Rows.Count);
                    Assert.Equal("Aracaju", gvMunicipio["nm_municipio", 0].Value);

                    Ambiente.Controle<TextBox>(frm, "txtPesquisarMunicipio").Text = "lag";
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
                    ClicarEstado(frm, "BA");
                    Proximo(frm);

                    string mensagem = Ambiente.Mensagens(() => Proximo(frm));
                    Assert.Contains("Informe o nome da sua cidade", mensagem);
                    Assert.Equal(1, Ambiente.Controle<TabControl>(frm, "tabWizard").SelectedIndex);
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
                    TabControl tabWizard = Ambiente.Controle<TabControl>(frm, "tabWizard");
                    ClicarEstado(frm, "SE");
                    Proximo(frm);
                    ClicarMunicipio(frm, "Lagarto");
                    Proximo(frm);
                    Assert.Equal(2, tabWizard.SelectedIndex);

                    PreencherDadosGerais(frm, "11222333000181");
                    Ambiente.Controle<TextBox>(frm, "txtRazao").Text = "";
                    Assert.Contains("[Razão]", Ambiente.Mensagens(() => Proximo(frm)));
                    Assert.Equal(2, tabWizard.SelectedIndex);

                    PreencherDadosGerais(frm, "11222333000180");
                    Assert.Contains("O CNPJ está no formato inválido!", Ambiente.Mensagens(() => Proximo(frm)));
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
                    ClicarEstado(frm, "SE");
                    Proximo(frm);
                    ClicarMunicipio(frm, "Aracaju");
                    Proximo(frm);
                    PreencherDadosGerais(frm, "11222333000181");
                    Proximo(frm);
                    PreencherEndereco(frm);
                    Proximo(frm);
                    Assert.Equal(4, Ambiente.Controle<TabControl>(frm, "tabWizard").SelectedIndex);

                    Assert.Throws<NotSupportedException>(() => Ambiente.Controle<Button>(frm, "btnFinalizar").PerformClick());
                }
            });

            DataRow dr = new Storage().Fornecedor.Rows[0];
            Assert.Equal("11222333000181", dr["nu_cnpjCpfForneCredor"]);
            Assert.Equal("Papelaria Sergipana Ltda", dr["nm_forneCredor"]);
            Assert.Equal("SE", dr["sg_uf"]);
            Assert.Equal("2800308", dr["cd_municipio"]);
            Assert.Equal(true, dr["fl_simples"]);
            Assert.Equal(false, dr["fl_eppMe"]);
        }

        [Fact]
        public void EdicaoMostraEGravaOCadastro()
        {
            DataRow dr = Storage.Instance.Fornecedor.NewRow();
            dr["nu_cnpjCpfForneCredor"] = "11222333000181";
            dr["nm_forneCredor"] = "Papelaria Sergipana Ltda";
            dr["ds_endereco"] = "Rua da Frente";
            dr["nu_endereco"] = "10";
            dr["nm_bairro"] = "Centro";
            dr["sg_uf"] = "BA";
            dr["cd_municipio"] = "2910800";
            dr["nu_cep"] = "44001000";
            dr["nu_im"] = "12345";
            dr["fl_simples"] = false;
            dr["fl_eppMe"] = true;
            Storage.Instance.Fornecedor.Rows.Add(dr);
            Storage.Instance.Save();
            frmPrincipal.nuCnpjCpfForneCredor = "11222333000181";

            Ambiente.NaThreadUI(() =>
            {
                using (frmWizard frm = new frmWizard(true))
                {
                    frm.Show();
                    Assert.Equal("Papelaria Sergipana Ltda", Ambiente.Controle<TextBox>(frm, "txtRazao").Text);
                    Assert.True(Ambiente.Controle<CheckBox>(frm, "chkEppME").Checked);
                    Assert.True(Ambiente.Controle<MaskedTextBox>(frm, "mskCnpjCpf").ReadOnly);

                    Proximo(frm);
                    DataGridView gvMunicipio = Ambiente.Controle<DataGridView>(frm, "gvMunicipio");
                    Assert.Equal(5, gvMunicipio.Rows.Count);
                    Assert.True(gvMunicipio.Rows[1].Selected);
                    Proximo(frm);
                    Ambiente.Controle<TextBox>(frm, "txtRazao").Text = "Papelaria Baiana Ltda";
                    Proximo(frm);
                    Proximo(frm);
                    Ambiente.Controle<Button>(frm, "btnFinalizar").PerformClick();
                    Assert.False(frm.Visible);
                }
            });

            DataRow lido = new Storage().Fornecedor.Rows[0];
            Assert.Equal("Papelaria Baiana Ltda", lido["nm_forneCredor"]);
            Assert.Equal("BA", lido["sg_uf"]);
            Assert.Equal("2910800", lido["cd_municipio"]);
            Assert.Equal(true, lido["fl_eppMe"]);
        }
    }
}
