/*
 * Main window for the supplier whose digits are in nuCnpjCpfForneCredor, which must be set before
 * the form is built. The left tree shows the proposals held in Storage, grouped by municipality
 * and then by bidding. Double-clicking a proposal opens a tab holding a ucProposta. Save, export
 * and print work on the whole Storage or on the proposal of the selected tab, and the tab's Name
 * carries that proposal's key. A new proposal takes two background workers: bgwLicitacao fetches
 * the municipality name and its biddings from the web service, then bgwItens fetches the chosen
 * bidding's items before the Proposta and ItensProposta rows are written and saved.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using _ixvivex.Funcoes;
using _ixvivex.Report;
using _ixvivex.Util;

namespace Licitari
{
    /// <summary>
    /// Propostas gravadas agrupadas por município, licitação e proposta à esquerda; cada proposta aberta
    /// numa aba cujo Name é a chave que o ucProposta devolve em AposAlterarProposta.
    /// </summary>
    public partial class frmPrincipal : Form
    {
        #region Variaveis

        /// <summary>
        /// CNPJ do fornecedor gravado, só dígitos; chave das propostas e do cadastro.
        /// </summary>
        public static string nuCnpjCpfForneCredor;

        /// <summary>
        /// Nome do município do fornecedor, achado na lista do seu estado junto com as licitações.
        /// </summary>
        private string nmMunicipio;
        /// <summary>
        /// Biddings returned by the web service, bound to gvLicitacao once bgwLicitacao completes.
        /// Its rows are cleared each time a new query starts.
        /// </summary>
        private DataTable dtLicitacao = new DataTable();
        /// <summary>
        /// drLicitacao and nmProposta carry the chosen bidding and name from btnCriarProposta_Click
        /// to bgwItens_RunWorkerCompleted, because the worker itself gets only the bidding keys.
        /// </summary>
        private DataRow drLicitacao;
        private string nmProposta;
        #endregion

        #region Construtores

        public frmPrincipal()
        {
            InitializeComponent();
            gvLicitacao.AutoGenerateColumns = false;
            // O painel do ucLoading nasce oculto; aqui fica visível e o controle todo é que aparece e some.
            ucLoading1.Controls["pnLoading"].Visible = true;

            // Both calls read nuCnpjCpfForneCredor, so it must already hold a supplier that exists
            // in Storage.Fornecedor.
            setFornecedor();
            carregarPropostas();
        }
        #endregion

        #region Sub Rotinas

        private DataRow getFornecedor()
        {
            // Select returns an array, so indexing [0] throws IndexOutOfRangeException when no row
            // has this CNPJ.
            return Storage.Instance.Fornecedor.Select("nu_cnpjCpfForneCredor = '" + nuCnpjCpfForneCredor + "'")[0];
        }

        private void setFornecedor()
        {
            DataRow drFornecedor = getFornecedor();
            lblFornecedor.Text = drFornecedor["nm_forneCredor"].ToString() + " - CNPJ: " + clsUtil._ixvivexFormataCnpjCpf(nuCnpjCpfForneCredor);
        }

        /// <summary>
        /// Monta a árvore: município (Name = municipio), licitação e proposta (Tag = linha da Proposta).
        /// </summary>
        private void carregarPropostas()
        {
            tvPropostas.Nodes.Clear();
            // The sort only sets the order in which nodes are added. Grouping does not depend on
            // it, because each parent node is looked up by key.
            DataRow[] drPropostas = Storage.Instance.Proposta.Select("nu_cnpjCpfForneCredor = '" + nuCnpjCpfForneCredor + "'", "municipio, dt_ano, pregao, nm_proposta");
            for (int i = 0; i < drPropostas.Length; i++)
            {
                string municipio = drPropostas[i]["municipio"].ToString();
                // Nodes[key] searches by Name and gives null when no node has it, so each
                // municipality node is created once.
                TreeNode tnMunicipio = tvPropostas.Nodes[municipio];
                if (tnMunicipio == null)
                {
                    tnMunicipio = tvPropostas.Nodes.Add(municipio, municipio, "icoFolder", "icoFolder");
                }

                // The key joins nu_cnpj, dt_ano and sq_licitacao with '¬'. Two biddings that share
                // a pregao number but differ in any of these become separate nodes, even though
                // both show the same "Pregão" text.
                string licitacao = drPropostas[i]["nu_cnpj"].ToString() + "¬" + drPropostas[i]["dt_ano"].ToString() + "¬" + drPropostas[i]["sq_licitacao"].ToString();
                TreeNode tnLicitacao = tnMunicipio.Nodes[licitacao];
                if (tnLicitacao == null)
                {
                    tnLicitacao = tnMunicipio.Nodes.Add(licitacao, "Pregão " + drPropostas[i]["pregao"].ToString(), "icoPregao", "icoPregao");
                    // The bidding node's Tag is the first proposal row of that bidding. excluir
                    // reads only the bidding columns from it, and every proposal under the node
                    // shares those.
                    tnLicitacao.Tag = drPropostas[i];
                }

                // Proposal nodes are keyed by nm_proposta alone, which is unique within a bidding
                // because btnCriarProposta_Click refuses repeated names.
                TreeNode tnProposta = tnLicitacao.Nodes.Add(drPropostas[i]["nm_proposta"].ToString(), drPropostas[i]["nm_proposta"].ToString(), "icoPropostaFile", "icoPropostaFile");
                tnProposta.Tag = drPropostas[i];
            }
            tvPropostas.ExpandAll();
            // Clearing the tree leaves no node selected, so Excluir stays off until AfterSelect.
            tsbExcluir.Enabled = false;
        }

        private string getFiltroLicitacao(DataRow dr)
        {
            // Values are compared as quoted strings. The filter is used against ItensLicitacao and
            // Proposta, which both carry these three columns.
            return "nu_cnpj = '" + dr["nu_cnpj"].ToString() + "' and dt_ano = '" + dr["dt_ano"].ToString() + "' and sq_licitacao = '" + dr["sq_licitacao"].ToString() + "'";
        }

        /// <summary>
        /// tabProposta¬nu_cnpj¬dt_ano¬sq_licitacao¬nm_proposta, a mesma chave montada pelo ucProposta.
        /// </summary>
        private string getNomeAba(DataRow drProposta)
        {
            return "tabProposta¬" + drProposta["nu_cnpj"].ToString() + "¬" + drProposta["dt_ano"].ToString() + "¬" +
                drProposta["sq_licitacao"].ToString() + "¬" + drProposta["nm_proposta"].ToString();
        }

        private void abrirProposta(DataRow drProposta)
        {
            string nomeAba = getNomeAba(drProposta);
            // A tab that is already open is only selected, so its ucProposta keeps any unsaved
            // edits.
            if (!tabPrincipal.TabPages.ContainsKey(nomeAba))
            {
                // Cada proposta recebe a sua cópia dos itens da licitação, com as colunas de preço do ucProposta.
                DataTable dtItens = Storage.Instance.ItensLicitacao.Clone();
                // ImportRow below fills columns by name, so these added columns keep their
                // defaults: null for ds_marca and 0 for the two Double columns.
                dtItens.Columns.Add("ds_marca");
                dtItens.Columns.Add("vl_itemProposta", typeof(Double)).DefaultValue = 0;
                dtItens.Columns.Add("vl_itemTotal", typeof(Double)).DefaultValue = 0;
                // Only the items of this proposal's bidding are copied into the new table.
                DataRow[] drItens = Storage.Instance.ItensLicitacao.Select(getFiltroLicitacao(drProposta));
                for (int i = 0; i < drItens.Length; i++)
                {
                    dtItens.ImportRow(drItens[i]);
                }

                ucProposta ucProposta = new ucProposta(drProposta["nm_proposta"].ToString());
                ucProposta.Municipio = drProposta["municipio"].ToString();
                ucProposta.Orgao = clsUtil._ixvivexFormataCnpjCpf(drProposta["nu_cnpj"].ToString());
                ucProposta.Pregao = drProposta["pregao"].ToString();
                ucProposta.ItensLicitacao = dtItens;
                // The handler marks the tab with " *" whenever the proposal is edited.
                ucProposta.AposAlterarProposta += new ucProposta.AposAlterarPropostaEventHandler(ucProposta_AposAlterarProposta);

                TabPage tabProposta = new TabPage(drProposta["nm_proposta"].ToString());
                tabProposta.Name = nomeAba;
                tabProposta.ImageKey = "icoPropostaFile";
                tabProposta.Controls.Add(ucProposta);
                tabPrincipal.TabPages.Add(tabProposta);
            }
            tabPrincipal.SelectedTab = tabPrincipal.TabPages[nomeAba];
        }

        /// <summary>
        /// Fecha as abas das propostas do nó e dos nós abaixo dele.
        /// </summary>
        private void fecharAbas(TreeNode tn)
        {
            // Only level-2 (proposal) nodes have tabs. The recursion reaches them from a
            // municipality (level 0) or a bidding (level 1).
            if (tn.Level == 2 && tabPrincipal.TabPages.ContainsKey(getNomeAba((DataRow)tn.Tag)))
            {
                // Disposing the TabPage also removes it from tabPrincipal.
                tabPrincipal.TabPages[getNomeAba((DataRow)tn.Tag)].Dispose();
            }
            foreach (TreeNode tnFilho in tn.Nodes)
            {
                fecharAbas(tnFilho);
            }
        }

        /// <summary>
        /// Tira a marca de alterada de todas as abas, depois de gravado o Storage.
        /// </summary>
        private void desmarcarAbas()
        {
            foreach (TabPage tab in tabPrincipal.TabPages)
            {
                if (tab != tabInicio)
                {
                    // Every tab except tabInicio is named by getNomeAba, so part 4 is nm_proposta,
                    // and the caption loses its " *".
                    tab.Text = tab.Name.Split('¬')[4];
                }
            }
        }

        private void salvar()
        {
            try
            {
                // If Save throws, desmarcarAbas is skipped, so the " *" marks stay and the error
                // goes to TratarExcecao.
                Storage.Instance.Save();
                desmarcarAbas();
            }
            catch (Exception ex)
            {
                Funcoes.TratarExcecao(ex);
            }
        }

        /// <summary>
        /// Exclui pelo nível do nó: município, licitação ou proposta.
        /// </summary>
        private void excluir(TreeNode tn)
        {
            // As abas saem antes, enquanto as linhas da Proposta ainda podem ser lidas.
            fecharAbas(tn);
            // A municipality node has no Tag, so its Name, which is the municipality text,
            // identifies what is deleted.
            if (tn.Level == 0)
            {
                Storage.Instance.DeleteByMunicipio(tn.Name, nuCnpjCpfForneCredor);
            }
            else
            {
                DataRow dr = (DataRow)tn.Tag;
                string nuCnpj = dr["nu_cnpj"].ToString();
                string dtAno = dr["dt_ano"].ToString();
                string sqLicitacao = dr["sq_licitacao"].ToString();
                if (tn.Level == 1)
                {
                    Storage.Instance.DeleteByPregao(nuCnpjCpfForneCredor, nuCnpj, dtAno, sqLicitacao);
                }
                else
                {
                    Storage.Instance.DeleteByProposta(nuCnpjCpfForneCredor, nuCnpj, dtAno, sqLicitacao, dr["nm_proposta"].ToString());
                }
            }
            // Os deletes gravam o Storage inteiro.
            desmarcarAbas();
            // Rebuilding the tree also turns Excluir off again.
            carregarPropostas();
        }

        private void exportar(string arquivo)
        {
            // The selected tab is a proposal tab here, because Exportar and Imprimir are enabled
            // only then. Parts 1 to 4 are nu_cnpj, dt_ano, sq_licitacao and nm_proposta.
            string[] chave = tabPrincipal.SelectedTab.Name.Split('¬');
            try
            {
                Storage.Instance.Export(arquivo, nuCnpjCpfForneCredor, chave[1], chave[2], chave[3], chave[4]);
            }
            catch (Exception ex)
            {
                Funcoes.TratarExcecao(ex);
            }
        }

        private void imprimir()
        {
            string[] chave = tabPrincipal.SelectedTab.Name.Split('¬');

            // The report title is "Proposta " followed by the proposal name. Its data comes from
            // Storage.Print for the same key.
            Relatorio relatorio = new Relatorio("relProposta.frx");
            Hashtable parametros = new Hashtable();
            parametros.Add("Titulo", "Proposta " + chave[4]);
            relatorio.AddParametro(parametros);
            relatorio.RegistrarDados(Storage.Instance.Print(nuCnpjCpfForneCredor, chave[1], chave[2], chave[3], chave[4]));

            Viewer.Instance.AddRelatorio(relatorio);
            Viewer.Instance.Show();
        }
        #endregion

        #region Eventos

        #region Barra de ferramentas
        private void tsbNovaProposta_Click(object sender, EventArgs e)
        {
            // tabInicio is shown first. The guard prevents a second RunWorkerAsync, which throws
            // while a worker is busy.
            tabPrincipal.SelectedTab = tabInicio;
            if (bgwLicitacao.IsBusy || bgwItens.IsBusy)
            {
                return;
            }
            DataRow drFornecedor = getFornecedor();

            ucLoading1.Visible = true;
            // Clearing the table also empties a grid still bound to it from an earlier search
            // while the new one loads.
            dtLicitacao.Rows.Clear();
            // The argument is { UF, municipality code }, read back by index in
            // bgwLicitacao_DoWork.
            bgwLicitacao.RunWorkerAsync(new string[] { drFornecedor["sg_uf"].ToString(), drFornecedor["cd_municipio"].ToString() });
        }

        private void tsbSalvar_Click(object sender, EventArgs e)
        {
            salvar();
        }

        private void tsbExportar_Click(object sender, EventArgs e)
        {
            // The suggested file name is the proposal name plus ".licitari".
            sfdExportar.FileName = tabPrincipal.SelectedTab.Name.Split('¬')[4] + ".licitari";
            if (sfdExportar.ShowDialog(this) == DialogResult.OK)
            {
                exportar(sfdExportar.FileName);
            }
        }

        private void tsbImprimir_Click(object sender, EventArgs e)
        {
            imprimir();
        }

        private void tsbExcluir_Click(object sender, EventArgs e)
        {
            // SelectedNode is set here, because Excluir is enabled only by AfterSelect and turned
            // off whenever the tree is rebuilt.
            if (MessageBox.Show("Deseja excluir \"" + tvPropostas.SelectedNode.Text + "\"?", "Excluir",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                excluir(tvPropostas.SelectedNode);
            }
        }

        private void tsbCadastro_Click(object sender, EventArgs e)
        {
            using (frmWizard frm = new frmWizard(true))
            {
                // Finalizar grava o Storage inteiro, edições das abas abertas inclusive.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    desmarcarAbas();
                }
            }
            // The label is refreshed whether the wizard was finished or cancelled.
            setFornecedor();
        }
        #endregion

        private void tvPropostas_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A node of any level can be deleted. excluir decides what to remove from its level.
            tsbExcluir.Enabled = true;
        }

        private void tvPropostas_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only proposal nodes carry a row that can be opened.
            if (e.Node.Level == 2)
            {
                abrirProposta((DataRow)e.Node.Tag);
            }
        }

        private void tabPrincipal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Exportar e imprimir valem para a proposta da aba aberta.
            tsbExportar.Enabled = tsbImprimir.Enabled = tabPrincipal.SelectedTab != null && tabPrincipal.SelectedTab != tabInicio;
        }

        private void ucProposta_AposAlterarProposta(object sender, PropostaEventArgs p)
        {
            // TabName is built by ucProposta in the same form as getNomeAba, so it finds this
            // proposal's tab.
            tabPrincipal.TabPages[p.TabName].Text = p.NmProposta + " *";
        }

        #region Nova proposta
        private void bgwLicitacao_DoWork(object sender, DoWorkEventArgs e)
        {
            string[] fornecedor = (string[])e.Argument;
            Licitari.LicitariService.WSLicitariSoapClient licitari = new Licitari.LicitariService.WSLicitariSoapClient();

            // nmMunicipio is written on the worker thread and read later by
            // bgwItens_RunWorkerCompleted. If the code is not in the list, [0] throws, and the
            // error arrives as e.Error.
            DataTable dtMunicipio = licitari.getMunicipioByUF(ServiceKey.Key, fornecedor[0]).Tables[0];
            nmMunicipio = dtMunicipio.Select("cd_municipio = '" + fornecedor[1] + "'")[0]["nm_municipio"].ToString();

            e.Result = licitari.getLicitacaoByMunicipio(ServiceKey.Key, fornecedor[0], fornecedor[1]);
        }

        private void bgwLicitacao_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The loading panel is hidden on both success and error.
            ucLoading1.Visible = false;
            if (e.Error == null)
            {
                // On error this step is skipped, and the table cleared in tsbNovaProposta_Click
                // stays empty.
                dtLicitacao = ((DataSet)e.Result).Tables[0];
                gvLicitacao.DataSource = dtLicitacao;
            }
            else
            {
                Funcoes.TratarExcecao(e.Error);
            }
        }

        private void btnCriarProposta_Click(object sender, EventArgs e)
        {
            // Only bgwItens is checked here. A running bgwLicitacao does not block creating a
            // proposal from the biddings already listed.
            if (bgwItens.IsBusy)
            {
                return;
            }
            if (gvLicitacao.CurrentRow == null)
            {
                MessageBox.Show("Selecione uma licitação", "Nova proposta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The grid is bound to a DataTable, so each bound item is a DataRowView.
            DataRow dr = ((DataRowView)gvLicitacao.CurrentRow.DataBoundItem).Row;
            string nome = txtNomeProposta.Text.Trim();
            if (string.IsNullOrEmpty(nome))
            {
                MessageBox.Show("Informe o nome da proposta", "Nova proposta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtNomeProposta.Focus();
                return;
            }
            // O nome identifica a proposta dentro da licitação.
            if (Storage.Instance.Proposta.Select("nu_cnpjCpfForneCredor = '" + nuCnpjCpfForneCredor + "' and " + getFiltroLicitacao(dr) +
                " and nm_proposta = '" + nome.Replace("'", "''") + "'").Length > 0)
            {
                MessageBox.Show("Já existe uma proposta com este nome nesta licitação", "Nova proposta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtNomeProposta.Focus();
                return;
            }

            // These values are kept for the completion handler, which needs more than the keys
            // passed to the worker.
            drLicitacao = dr;
            nmProposta = nome;
            ucLoading1.Visible = true;
            // The argument is { nu_cnpj, dt_ano, sq_licitacao as int }, matching the casts in
            // bgwItens_DoWork.
            bgwItens.RunWorkerAsync(new object[] { dr["nu_cnpj"].ToString(), dr["dt_ano"].ToString(), Convert.ToInt32(dr["sq_licitacao"]) });
        }

        private void bgwItens_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] licitacao = (object[])e.Argument;
            Licitari.LicitariService.WSLicitariSoapClient licitari = new Licitari.LicitariService.WSLicitariSoapClient();
            // The service takes the bidding number as an int, unlike the string columns kept in
            // Storage.
            e.Result = licitari.getItensByLicitacao(ServiceKey.Key, (string)licitacao[0], (string)licitacao[1], (int)licitacao[2]);
        }

        private void bgwItens_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ucLoading1.Visible = false;
            if (e.Error != null)
            {
                Funcoes.TratarExcecao(e.Error);
                return;
            }
            // Junta os itens aos já gravados; os que já existem ficam como estão.
            Storage.Instance.ItensLicitacao = ((DataSet)e.Result).Tables[0];

            // The bidding keys are stored as strings. municipio comes from nmMunicipio, set by the
            // last bgwLicitacao run. pregao is nu_licitacao, shown in the tree as "Pregão N".
            DataRow drProposta = Storage.Instance.Proposta.NewRow();
            drProposta["nu_cnpjCpfForneCredor"] = nuCnpjCpfForneCredor;
            drProposta["nu_cnpj"] = drLicitacao["nu_cnpj"].ToString();
            drProposta["dt_ano"] = drLicitacao["dt_ano"].ToString();
            drProposta["sq_licitacao"] = drLicitacao["sq_licitacao"].ToString();
            drProposta["nm_proposta"] = nmProposta;
            drProposta["municipio"] = nmMunicipio;
            drProposta["pregao"] = drLicitacao["nu_licitacao"].ToString();
            Storage.Instance.Proposta.Rows.Add(drProposta);

            // Uma linha por item a preço 0: o ucProposta só grava preço e marca em linhas que já existem.
            DataRow[] drItens = Storage.Instance.ItensLicitacao.Select(getFiltroLicitacao(drProposta));
            for (int i = 0; i < drItens.Length; i++)
            {
                DataRow drItem = Storage.Instance.ItensProposta.NewRow();
                drItem["nu_cnpjCpfForneCredor"] = nuCnpjCpfForneCredor;
                // The item rows copy the proposal's keys, so they match the same filters used to
                // load the proposal later.
                drItem["nu_cnpj"] = drProposta["nu_cnpj"];
                drItem["dt_ano"] = drProposta["dt_ano"];
                drItem["sq_licitacao"] = drProposta["sq_licitacao"];
                drItem["nm_proposta"] = nmProposta;
                drItem["sq_produto"] = drItens[i]["sq_produto"];
                drItem["qt_itemLicitacao"] = drItens[i]["qt_itemLicitacao"];
                drItem["vl_unitario"] = 0;
                Storage.Instance.ItensProposta.Rows.Add(drItem);
            }
            // If saving fails, the error is only reported. The new rows stay in the Storage
            // tables, so the tree and tab below still show the proposal.
            salvar();

            // The name box is cleared so the same name is not offered again.
            txtNomeProposta.Text = "";
            carregarPropostas();
            // The tree is rebuilt first so the new proposal appears in it before its tab opens.
            abrirProposta(drProposta);
        }
        #endregion

        #endregion
    }
}
