/*
 * Drives the main proposal window end to end on the UI thread. Each test opens frmPrincipal,
 * creates proposals through the Nova Proposta flow and types prices into the grid. It then checks
 * the result in Storage.Instance, in a freshly loaded Storage, and in the tabs, tree and labels.
 * The helpers press toolbar buttons by name, call non-public form methods by reflection, and wait
 * for the form's BackgroundWorkers before reading results. xUnit builds a new instance per test,
 * so the constructor runs Ambiente.Preparar and seeds one supplier before every test.
 * Storage.Instance holds what the form edits, while new Storage() shows what was last saved.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using Ionic.Zip;
using Xunit;

namespace Licitari.Tests
{
    public class PrincipalTests
    {
        /// <summary>
        /// CNPJ of the seeded supplier. It is also written to the static
        /// frmPrincipal.nuCnpjCpfForneCredor and is expected back in the exported file.
        /// </summary>
        private const string Fornecedor = "11222333000181";
        /// <summary>
        /// Expected prefix of a proposal tab's Name for the first licitação in gvLicitacao. The
        /// ¬-separated values match the nu_cnpj, dt_ano and sq_licitacao filter used on
        /// ItensLicitacao, and the proposal name is appended after the last separator.
        /// </summary>
        private const string Aba = "tabProposta¬12345678000195¬2026¬1¬";

        /// <summary>
        /// Runs before every test. The supplier row is saved so that forms and fresh Storage
        /// objects see it. The static CNPJ is set here because a static field keeps its value
        /// across tests in the same process.
        /// </summary>
        public PrincipalTests()
        {
            Ambiente.Preparar();
            DataRow dr = Storage.Instance.Fornecedor.NewRow();
            dr["nu_cnpjCpfForneCredor"] = Fornecedor;
            dr["nm_forneCredor"] = "Papelaria Baiana Ltda";
            dr["ds_endereco"] = "Rua Chile";
            dr["nu_endereco"] = "20";
            dr["nm_bairro"] = "Centro";
            dr["sg_uf"] = "BA";
            dr["cd_municipio"] = "2927408";
            dr["nu_cep"] = "40020000";
            dr["nu_im"] = "12345";
            dr["fl_simples"] = true;
            dr["fl_eppMe"] = false;
            Storage.Instance.Fornecedor.Rows.Add(dr);
            Storage.Instance.Save();
            frmPrincipal.nuCnpjCpfForneCredor = Fornecedor;
        }

        private static void Clicar(frmPrincipal frm, string botao)
        {
            // Items[botao] looks the button up by Name. An unknown name yields null, and the click
            // then fails with NullReferenceException.
            Formularios.Controle<ToolStrip>(frm, "tsPrincipal").Items[botao].PerformClick();
        }

        private static void Executar(frmPrincipal frm, string metodo, params object[] argumentos)
        {
            // Reaches private handlers such as abrirProposta, excluir and exportar. GetMethod
            // returns null for a missing name, and exceptions thrown inside the method come back
            // wrapped in TargetInvocationException.
            typeof(frmPrincipal).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, argumentos);
        }

        /// <summary>
        /// Nova Proposta, a licitação da linha dada, o nome e Criar Proposta, esperando o serviço.
        /// </summary>
        private static string NovaProposta(frmPrincipal frm, int licitacao, string nome)
        {
            Clicar(frm, "tsbNovaProposta");
            // Waiting for bgwLicitacao makes sure gvLicitacao holds its rows before a row is
            // chosen.
            Formularios.Esperar(() => !Formularios.Campo<BackgroundWorker>(frm, "bgwLicitacao").IsBusy);
            DataGridView gvLicitacao = Formularios.Controle<DataGridView>(frm, "gvLicitacao");
            // Rows are addressed by index in the grid's current order. Rows 0 and 1 are the two
            // licitações the tests use, with four and two items.
            gvLicitacao.CurrentCell = gvLicitacao[0, licitacao];
            Formularios.Controle<TextBox>(frm, "txtNomeProposta").Text = nome;
            // The returned text is what Formularios.Mensagens gathered while Criar ran. Callers
            // treat an empty string as success and otherwise look for the refusal text.
            string mensagem = Formularios.Mensagens(() =>
            {
                Formularios.Controle<Button>(frm, "btnCriarProposta").PerformClick();
                // The wait on bgwItens stays inside the captured block. That way anything shown
                // when the items finish loading is part of the result, and the new tab exists on
                // return.
                Formularios.Esperar(() => !Formularios.Campo<BackgroundWorker>(frm, "bgwItens").IsBusy);
            });
            return mensagem;
        }

        private static ucProposta Proposta(frmPrincipal frm)
        {
            // The selected tab's first control must be the proposal editor; the cast throws
            // InvalidCastException on any other tab.
            return (ucProposta)Formularios.Controle<TabControl>(frm, "tabPrincipal").SelectedTab.Controls[0];
        }

        /// <summary>
        /// Digita o texto na célula e tecla Enter, que grava e desce uma linha, ou a tecla dada.
        /// </summary>
        private static void Digitar(ucProposta uc, int linha, string coluna, string texto, Keys tecla = Keys.Enter)
        {
            // The SuperGridControl hosts a DataGridView as its first child, and all typing goes
            // through that grid.
            DataGridView gvGrade = (DataGridView)Formularios.Controle<SuperGridControl>(uc, "superGridControl").Controls[0];
            gvGrade.Focus();
            gvGrade.CurrentCell = gvGrade[coluna, linha];
            // BeginEdit(true) creates the editing control, and setting its Text stands for typed
            // input. ProcessDialogKey is protected, so reflection sends the key through the same
            // path a real keystroke takes, which commits the value.
            gvGrade.BeginEdit(true);
            gvGrade.EditingControl.Text = texto;
            typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(gvGrade.EditingControl, new object[] { tecla });
        }

        private static DataRow ItemProposta(string nmProposta, string sqProduto)
        {
            // Reads Storage.Instance, so it sees grid edits before any save. Select returns an
            // empty array when nothing matches, and [0] then throws IndexOutOfRangeException.
            return Storage.Instance.ItensProposta.Select("nm_proposta = '" + nmProposta + "' and sq_produto = '" + sqProduto + "'")[0];
        }

        [Fact]
        public void NovaPropostaGravaItensDaLicitacao()
        {
            Ambiente.NaThreadUI(() =>
            {
                using (frmPrincipal frm = new frmPrincipal())
                {
                    frm.Show();
                    // This separate first click checks the loading overlay while the list loads.
                    // NovaProposta then clicks again and waits for the workers.
                    Clicar(frm, "tsbNovaProposta");
                    Assert.True(Formularios.Controle<ucLoading>(frm, "ucLoading1").Visible);
                    Assert.Equal("", NovaProposta(frm, 0, "Proposta A"));
                    Assert.False(Formularios.Controle<ucLoading>(frm, "ucLoading1").Visible);
                    Assert.Equal(2, Formularios.Controle<DataGridView>(frm, "gvLicitacao").Rows.Count);

                    // The first licitação has four items. Each becomes a proposal item priced 0,
                    // listed in sq_produto order 101 to 104.
                    Assert.Equal(4, Storage.Instance.ItensLicitacao.Select("nu_cnpj = '12345678000195' and dt_ano = '2026' and sq_licitacao = '1'").Length);
                    DataRow drProposta = Storage.Instance.Proposta.Rows[0];
                    Assert.Equal("Salvador", drProposta["municipio"]);
                    Assert.Equal("001/2026", drProposta["pregao"]);
                    Assert.Equal(new[] { "101", "102", "103", "104" }, Storage.Instance.ItensProposta.Select("nm_proposta = 'Proposta A' and vl_unitario = 0").Select(r => r["sq_produto"].ToString()));
                    Assert.Equal(Aba + "Proposta A", Formularios.Controle<TabControl>(frm, "tabPrincipal").SelectedTab.Name);
                    Assert.Contains("Itens: 4", Formularios.Controle<Label>(Proposta(frm), "lblResumo").Text);

                    // The tree nests municipality, then pregão, then proposal.
                    TreeNode tnMunicipio = Formularios.Controle<TreeView>(frm, "tvPropostas").Nodes[0];
                    Assert.Equal("Salvador", tnMunicipio.Text);
                    Assert.Equal("Pregão 001/2026", tnMunicipio.Nodes[0].Text);
                    Assert.Equal("Proposta A", tnMunicipio.Nodes[0].Nodes[0].Text);

                    // O mesmo nome na mesma licitação é recusado; em outra licitação vale.
                    Assert.Contains("Já existe uma proposta com este nome", NovaProposta(frm, 0, "Proposta A"));
                    // Worked count: the second licitação adds 2 items, so there are 4 + 2 = 6 item
                    // rows and 2 proposals. Both are read from a new Storage, which shows that
                    // creating a proposal saves it.
                    Assert.Equal("", NovaProposta(frm, 1, "Proposta A"));
                    Assert.Equal(2, new Storage().Proposta.Rows.Count);
                    Assert.Equal(6, new Storage().ItensProposta.Rows.Count);
                }
            });
        }

        [Fact]
        public void PropostaComApostrofoNoNome()
        {
            Ambiente.NaThreadUI(() =>
            {
                using (frmPrincipal frm = new frmPrincipal())
                {
                    frm.Show();
                    // An apostrophe is the quote character in DataTable.Select filters. This name
                    // therefore runs through creating, naming the tab, pricing, saving, reopening
                    // and deleting a proposal that is looked up by its name.
                    Assert.Equal("", NovaProposta(frm, 0, "D'Agua"));
                    Assert.Equal(Aba + "D'Agua", Formularios.Controle<TabControl>(frm, "tabPrincipal").SelectedTab.Name);
                    Digitar(Proposta(frm), 0, "vl_itemProposta", "2,5");
                    Clicar(frm, "tsbSalvar");
                }
                // A second form starts from saved data only, so the price shows up again only if
                // tsbSalvar wrote it.
                using (frmPrincipal frm = new frmPrincipal())
                {
                    frm.Show();
                    TreeNode tnProposta = Formularios.Controle<TreeView>(frm, "tvPropostas").Nodes[0].Nodes[0].Nodes[0];
                    // The tree node's Tag is the argument abrirProposta takes to open the
                    // proposal.
                    Executar(frm, "abrirProposta", tnProposta.Tag);
                    ucProposta uc = Proposta(frm);
                    Assert.Equal(2.5, uc.ItensLicitacao.Rows[0]["vl_itemProposta"]);
                    Assert.Contains("Cotados: 1", Formularios.Controle<Label>(uc, "lblResumo").Text);
                    Assert.Contains("500,00", Formularios.Controle<Label>(uc, "lblVlTotal").Text);

                    // excluir takes the node itself, and removing the proposal must also remove
                    // its items from the saved data.
                    Executar(frm, "excluir", tnProposta);
                    Assert.Equal(0, new Storage().ItensProposta.Rows.Count);
                }
            });
        }

        [Fact]
        public void PrecoEMarcaChegamAoItensProposta()
        {
            Ambiente.NaThreadUI(() =>
            {
                using (frmPrincipal frm = new frmPrincipal())
                {
                    frm.Show();
                    NovaProposta(frm, 0, "Proposta A");
                    ucProposta uc = Proposta(frm);

                    // Enter commits the value and moves down a row, so the second call selects row
                    // 0 again by index.
                    Digitar(uc, 0, "vl_itemProposta", "2,5");
                    Digitar(uc, 0, "ds_marca", "Chamex");
                    // Typed values reach Storage.Instance at once, without saving.
                    Assert.Equal(2.5, ItemProposta("Proposta A", "101")["vl_unitario"]);
                    Assert.Equal("Chamex", ItemProposta("Proposta A", "101")["ds_marca"]);
                    // The row total and the summary labels follow the new price. The asterisk in
                    // the tab text marks unsaved changes.
                    Assert.Equal(500.0, uc.ItensLicitacao.Rows[0]["vl_itemTotal"]);
                    Assert.Contains("500,00", Formularios.Controle<Label>(uc, "lblVlTotal").Text);
                    Assert.Contains("Cotados: 1", Formularios.Controle<Label>(uc, "lblResumo").Text);
                    Assert.Equal("Proposta A *", Formularios.Controle<TabControl>(frm, "tabPrincipal").SelectedTab.Text);

                    // A negative price is stored as 0 and the row does not count as quoted, so
                    // Cotados stays at 1.
                    Digitar(uc, 1, "vl_itemProposta", "-3");
                    Assert.Equal(0.0, ItemProposta("Proposta A", "102")["vl_unitario"]);
                    Assert.Equal(0.0, uc.ItensLicitacao.Rows[1]["vl_itemProposta"]);
                    Assert.Contains("Cotados: 1", Formularios.Controle<Label>(uc, "lblResumo").Text);
                }
            });
        }

        [Fact]
        public void PesquisaFiltraItensEPrecoVaiAoItemAchado()
        {
            Ambiente.NaThreadUI(() =>
            {
                using (frmPrincipal frm = new frmPrincipal())
                {
                    frm.Show();
                    NovaProposta(frm, 0, "Proposta A");
                    ucProposta uc = Proposta(frm);

                    // Setting the text filters the view immediately, and only one item matches.
                    Formularios.Controle<TextBox>(uc, "txtPesquisar").Text = "esferografica";
                    Assert.Equal(1, uc.ItensLicitacao.DefaultView.Count);
                    // Row 0 of the filtered grid is product 102, so the price lands there and 101
                    // keeps 0. Edits therefore follow the filtered row, not the position in the
                    // full list.
                    Digitar(uc, 0, "vl_itemProposta", "1,2");
                    Assert.Equal(1.2, ItemProposta("Proposta A", "102")["vl_unitario"]);
                    Assert.Equal(0.0, ItemProposta("Proposta A", "101")["vl_unitario"]);

                    // O texto digitado vale literalmente, curingas e colchetes inclusive.
                    Formularios.Controle<TextBox>(uc, "txtPesquisar").Text = "[";
                    // A lone bracket and a percent sign are special in DataColumn expression LIKE
                    // patterns. Here they must match nothing, instead of throwing or matching
                    // every row.
                    Assert.Equal(0, uc.ItensLicitacao.DefaultView.Count);
                    Formularios.Controle<TextBox>(uc, "txtPesquisar").Text = "%";
                    Assert.Equal(0, uc.ItensLicitacao.DefaultView.Count);
                    // Clearing the search brings back all four items.
                    Formularios.Controle<TextBox>(uc, "txtPesquisar").Text = "";
                    Assert.Equal(4, uc.ItensLicitacao.DefaultView.Count);
                }
            });
        }

        [Fact]
        public void PesquisaDepoisDoPrecoAindaListaOItem()
        {
            Ambiente.NaThreadUI(() =>
            {
                using (frmPrincipal frm = new frmPrincipal())
                {
                    frm.Show();
                    NovaProposta(frm, 0, "Proposta A");
                    ucProposta uc = Proposta(frm);

                    // O Tab fica na mesma linha: o preço aceito continua nela quando a primeira pesquisa
                    // refaz o vínculo da grade.
                    Digitar(uc, 0, "vl_itemProposta", "2,5", Keys.Tab);
                    Formularios.Controle<TextBox>(uc, "txtPesquisar").Text = "papel";
                    Assert.Equal(1, uc.ItensLicitacao.DefaultView.Count);
                    // The single match is the first item, which still carries the 2.5 typed before
                    // filtering.
                    Assert.Equal(2.5, uc.ItensLicitacao.DefaultView[0]["vl_itemProposta"]);
                }
            });
        }

        [Fact]
        public void SalvarGravaOArquivo()
        {
            Ambiente.NaThreadUI(() =>
            {
                using (frmPrincipal frm = new frmPrincipal())
                {
                    frm.Show();
                    NovaProposta(frm, 0, "Proposta A");
                    // Row 2 is product 103.
                    Digitar(Proposta(frm), 2, "vl_itemProposta", "30");
                    // A new Storage reads saved data, so before tsbSalvar it still shows 0 while
                    // the grid already holds 30.
                    Assert.Equal(0.0, new Storage().ItensProposta.Select("sq_produto = '103'")[0]["vl_unitario"]);

                    Clicar(frm, "tsbSalvar");
                    Assert.Equal(30.0, new Storage().ItensProposta.Select("sq_produto = '103'")[0]["vl_unitario"]);
                    // Saving also clears the unsaved-changes asterisk from the tab text.
                    Assert.Equal("Proposta A", Formularios.Controle<TabControl>(frm, "tabPrincipal").SelectedTab.Text);
                }
            });
        }

        [Fact]
        public void ExcluiPropostaLicitacaoEMunicipio()
        {
            Ambiente.NaThreadUI(() =>
            {
                using (frmPrincipal frm = new frmPrincipal())
                {
                    frm.Show();
                    NovaProposta(frm, 0, "Proposta A");
                    NovaProposta(frm, 0, "Proposta B");
                    NovaProposta(frm, 1, "Proposta C");
                    TreeView tvPropostas = Formularios.Controle<TreeView>(frm, "tvPropostas");
                    TabControl tabPrincipal = Formularios.Controle<TabControl>(frm, "tabPrincipal");
                    // Four tabs: one per proposal plus one that is not a proposal and survives to
                    // the end.
                    Assert.Equal(4, tabPrincipal.TabPages.Count);

                    // Deleting at proposal depth removes only that proposal, its items and its
                    // tab. B, in the same licitação, stays.
                    Executar(frm, "excluir", tvPropostas.Nodes[0].Nodes[0].Nodes[0]);
                    Assert.Equal(new[] { "Proposta B", "Proposta C" }, new Storage().Proposta.Select("", "nm_proposta").Select(r => r["nm_proposta"].ToString()));
                    Assert.Empty(Storage.Instance.ItensProposta.Select("nm_proposta = 'Proposta A'"));
                    Assert.False(tabPrincipal.TabPages.ContainsKey(Aba + "Proposta A"));
                    Assert.True(tabPrincipal.TabPages.ContainsKey(Aba + "Proposta B"));

                    // Deleting the pregão node removes the rest of that licitação. C's two items
                    // and its tab remain, and the next pregão becomes the first child.
                    Executar(frm, "excluir", tvPropostas.Nodes[0].Nodes[0]);
                    Assert.Equal("Proposta C", new Storage().Proposta.Rows[0]["nm_proposta"]);
                    Assert.Equal(2, Storage.Instance.ItensProposta.Rows.Count);
                    Assert.Equal(2, tabPrincipal.TabPages.Count);
                    Assert.Equal("Pregão 002/2026", tvPropostas.Nodes[0].Nodes[0].Text);

                    // Deleting the municipality removes all its proposals, leaving only the
                    // non-proposal tab and an empty tree.
                    Executar(frm, "excluir", tvPropostas.Nodes[0]);
                    Assert.Equal(0, new Storage().Proposta.Rows.Count);
                    Assert.Equal(0, new Storage().ItensProposta.Rows.Count);
                    Assert.Equal(1, tabPrincipal.TabPages.Count);
                    Assert.Equal(0, tvPropostas.Nodes.Count);
                }
            });
        }

        [Fact]
        public void ExportarGravaFornecedorEItensDaProposta()
        {
            // The exported file goes to the temp folder and is read back after the form has
            // closed.
            string arquivo = Path.Combine(Path.GetTempPath(), "PrincipalTests.licitari");
            Ambiente.NaThreadUI(() =>
            {
                using (frmPrincipal frm = new frmPrincipal())
                {
                    frm.Show();
                    // B is created first, so the export must pick the selected proposal, A, rather
                    // than the first one stored.
                    NovaProposta(frm, 1, "Proposta B");
                    NovaProposta(frm, 0, "Proposta A");
                    Digitar(Proposta(frm), 0, "vl_itemProposta", "2,5");
                    // exportar is called with the target path as its argument.
                    Executar(frm, "exportar", arquivo);
                }
            });

            DataSet ds = new DataSet();
            // The export is a zip whose CredenciamentoFile.licitari entry holds a DataSet written
            // as XML.
            using (ZipFile zip = ZipFile.Read(arquivo))
            using (MemoryStream ms = new MemoryStream())
            {
                zip["CredenciamentoFile.licitari"].Extract(ms);
                // Extract leaves the stream at its end, so it is rewound before ReadXml reads the
                // content.
                ms.Position = 0;
                ds.ReadXml(ms);
            }
            // The file is removed before the assertions so that a failing check does not leave it
            // behind.
            File.Delete(arquivo);
            Assert.Equal(Fornecedor, ds.Tables["Fornecedor"].Rows[0]["nu_cnpjCpfForneCredor"]);
            Assert.Equal(new[] { "101", "102", "103", "104" }, ds.Tables["ItensProposta"].Rows.Cast<DataRow>().Select(r => r["sq_produto"].ToString()));
            // Every exported item belongs to Proposta A, so B's items are left out.
            Assert.True(ds.Tables["ItensProposta"].Rows.Cast<DataRow>().All(r => r["nm_proposta"].ToString() == "Proposta A"));
            Assert.Equal(2.5, ds.Tables["ItensProposta"].Rows[0]["vl_unitario"]);
        }

        [Fact]
        public void ImprimirListaOsItensCotadosEmOrdem()
        {
            Ambiente.NaThreadUI(() =>
            {
                using (frmPrincipal frm = new frmPrincipal())
                {
                    frm.Show();
                    NovaProposta(frm, 0, "Proposta A");
                    ucProposta uc = Proposta(frm);
                    // Prices go in out of row order (rows 3, 2, then 0), while the printout lists
                    // the items in row order.
                    Digitar(uc, 3, "vl_itemProposta", "4");
                    Digitar(uc, 2, "vl_itemProposta", "30");
                    Digitar(uc, 0, "vl_itemProposta", "2,5");
                    Clicar(frm, "tsbImprimir");

                    // The report window is found by type name, and its FastReport Report is read
                    // from the viewer's private pwc field. The window is then closed so it does
                    // not stay open for later tests.
                    Form frmRelatorio = Application.OpenForms.Cast<Form>().First(f => f.GetType().Name == "frmRelatorio");
                    FastReport.Report report = Formularios.Campo<FastReport.Preview.PreviewControl>(_ixvivex.Report.Viewer.Instance, "pwc").Report;
                    frmRelatorio.Close();

                    // Row 1 was never priced, so three of the four items appear. They start with
                    // order numbers 1, 3 and 11; 11 coming after 3 shows the listing is not in
                    // plain text order, where 11 would come first.
                    string[] itens = report.PreparedPages.Where(l => l.Contains("Papel A4") || l.Contains("Caneta") || l.Contains("Grampeador") || l.Contains("Fita")).ToArray();
                    Assert.Equal(3, itens.Length);
                    Assert.StartsWith("1  Papel A4", itens[0]);
                    Assert.StartsWith("3  Grampeador", itens[1]);
                    Assert.StartsWith("11  Fita adesiva", itens[2]);
                    Assert.Contains("500,00", itens[0]);
                    // The header carries the supplier name and the CNPJ formatted with dots, slash
                    // and dash.
                    Assert.Contains("Papelaria Baiana Ltda - CNPJ: 11.222.333/0001-81", report.PreparedPages);
                }
            });
        }

        [Fact]
        public void CadastroEditadoPelaJanela()
        {
            Ambiente.NaThreadUI(() =>
            {
                using (frmPrincipal frm = new frmPrincipal())
                {
                    frm.Show();
                    NovaProposta(frm, 0, "Proposta A");
                    Digitar(Proposta(frm), 0, "vl_itemProposta", "2,5");
                    string razaoLida = null;
                    // Clicking tsbCadastro shows the wizard and does not return until it closes.
                    // The wizard is therefore driven from ticks of this WinForms timer, which run
                    // on the UI thread while the wizard is open.
                    using (Timer timer = new Timer())
                    {
                        timer.Interval = 100;
                        timer.Tick += delegate
                        {
                            frmWizard wizard = Application.OpenForms.OfType<frmWizard>().FirstOrDefault();
                            // Ticks that fire before the wizard is open do nothing.
                            if (wizard == null)
                            {
                                return;
                            }
                            // Stopping the timer first keeps later ticks from re-entering while
                            // the clicks below process messages.
                            timer.Stop();
                            // The original name is captured to prove the wizard opens with the
                            // saved supplier's data.
                            razaoLida = Formularios.Controle<TextBox>(wizard, "txtRazao").Text;
                            Formularios.Controle<TextBox>(wizard, "txtRazao").Text = "Papelaria Soteropolitana Ltda";
                            // Four Próximo clicks walk from the first tab to the last, waiting for
                            // bgwMunicipio after each one, with state and city left as they were.
                            for (int i = 0; i < 4; i++)
                            {
                                Formularios.Controle<Button>(wizard, "btnProximo").PerformClick();
                                Formularios.Esperar(() => !Formularios.Campo<BackgroundWorker>(wizard, "bgwMunicipio").IsBusy);
                            }
                            Formularios.Controle<Button>(wizard, "btnFinalizar").PerformClick();
                        };
                        timer.Start();
                        Clicar(frm, "tsbCadastro");
                    }
                    Assert.Equal("Papelaria Baiana Ltda", razaoLida);
                    Assert.StartsWith("Papelaria Soteropolitana Ltda", Formularios.Controle<Label>(frm, "lblFornecedor").Text);
                    // Finalizar gravou também o preço digitado.
                    Assert.Equal("Proposta A", Formularios.Controle<TabControl>(frm, "tabPrincipal").SelectedTab.Text);
                }
            });
            // After the form closes, a new Storage shows that both the price and the new name were
            // saved. The city code stays as seeded, since no city was clicked in the wizard.
            Assert.Equal(2.5, new Storage().ItensProposta.Select("sq_produto = '101'")[0]["vl_unitario"]);
            DataRow dr = new Storage().Fornecedor.Rows[0];
            Assert.Equal("Papelaria Soteropolitana Ltda", dr["nm_forneCredor"]);
            Assert.Equal("2927408", dr["cd_municipio"]);
        }
    }
}
