/*
 * Runs a five-page registration wizard for a supplier record, stored in
 * Storage.Instance.Fornecedor. The first page shows an embedded HTML page of states; clicking a
 * state link sets sgUF and selecionouUF. Entering the city page then starts bgwMunicipio, which
 * fetches that state's cities from a SOAP service into dtMunicipio; clicking a grid row sets
 * cdMunicipio. The general-data and address pages are checked before each Next, and Finish writes
 * every field. In edit mode the constructor fills the controls from the stored row, the page load
 * preselects its state and the fetch's completion selects its city, so these steps must run in
 * that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Data.Common;
using _ixvivex.Funcoes;
using _ixvivex.Util;

namespace Licitari
{
    /// <summary>
    /// Tab pages are added in the order Inicial, Municipio, DadosGerais, Endereco, Fim, so their
    /// indices run 0 to 4; the navigation handlers move between pages by setting SelectedIndex to
    /// those numbers.
    /// </summary>
    public class frmWizard : Form
    {

        #region Variáveis estáticas e variáveis internas
       
        /// <summary>
        /// State abbreviation, taken from the id of the clicked link in the states page; sent to
        /// the city fetch and saved in sg_uf.
        /// </summary>
        string sgUF;
        /// <summary>
        /// City code read from the grid's hidden cd_municipio column; an empty value means no city
        /// is chosen, and Next on the city page refuses to go on.
        /// </summary>
        string cdMunicipio;
        /// <summary>
        /// True from a state click until the fetch of its city list starts; set again when that
        /// fetch fails.
        /// </summary>
        bool selecionouUF;
        /// <summary>
        /// Set only by the second constructor; switches Cancel, Finish and the state and city
        /// preselection to edit behaviour.
        /// </summary>
        bool modoEdicao;
        /// <summary>
        /// Rows of the stored table whose key matches the current supplier; only element 0 is read.
        /// It stays null in new-registration mode.
        /// </summary>
        DataRow[] drFornecedor;
        #endregion

        #region Construtores


        /// <summary>
        /// New-registration mode. Turning AutoGenerateColumns off keeps the grid to the two
        /// designer columns, which bind by DataPropertyName.
        /// </summary>
        public frmWizard()
        {
            InitializeComponent();
            gvMunicipio.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Edit mode: loads the stored row for the current supplier key and copies each column into
        /// its control before the form is shown.
        /// </summary>
        public frmWizard(bool modoEdicao)
        {
            InitializeComponent();

            gvMunicipio.AutoGenerateColumns = false;

            this.modoEdicao = modoEdicao;

            this.Text = lblTitulo.Text = "Alterando Dados do Cadastro";

            lblSubTitulo.Text = "Para alterar os dados do Cadastro, basta preencher as informações a seguir";

            // Apostrophes in the key are doubled to fit the filter's quoted literal, so O'x
            // becomes 'O''x'; a null key is treated as an empty string.
            drFornecedor = Storage.Instance.Fornecedor.Select("nu_cnpjCpfForneCredor = '" + (frmPrincipal.nuCnpjCpfForneCredor ?? "").Replace("'", "''") + "'");

            // The key can't be changed, because Finish finds the row to update by this same key.
            mskCnpjCpf.ReadOnly   = true;
            mskCnpjCpf.Text       = drFornecedor[0]["nu_cnpjCpfForneCredor"].ToString();
            txtRazao.Text         = drFornecedor[0]["nm_forneCredor"].ToString();
            txtEndereco.Text      = drFornecedor[0]["ds_endereco"].ToString();
            txtNumero.Text        = drFornecedor[0]["nu_endereco"].ToString();
            txtComplemento.Text   = drFornecedor[0]["ds_complemento"].ToString();
            txtBairro.Text        = drFornecedor[0]["nm_bairro"].ToString();
            mskCep.Text           = drFornecedor[0]["nu_cep"].ToString();
            mskTelefone.Text      = drFornecedor[0]["nu_telefone"].ToString();
            mskFax.Text           = drFornecedor[0]["nu_fax"].ToString();
            txtEmail.Text         = drFornecedor[0]["ds_email"].ToString();
            mskIE.Text            = drFornecedor[0]["nu_ie"].ToString();
            mskIM.Text            = drFornecedor[0]["nu_im"].ToString();
            txtNomeResp.Text      = drFornecedor[0]["nm_responsavel"].ToString();
            mskCpfResp.Text       = drFornecedor[0]["nu_cpfResp"].ToString();
            mskRgResp.Text        = drFornecedor[0]["nu_rgResp"].ToString();
            // The flags are read through their text form; Convert.ToBoolean accepts only "True" or
            // "False" (any case) and throws on other text.
            chkSimples.Checked    = Convert.ToBoolean(drFornecedor[0]["fl_simples"].ToString());
            chkEppME.Checked      = Convert.ToBoolean(drFornecedor[0]["fl_eppMe"].ToString());

        }
        #endregion

        #region Eventos dos Controles

        /// <summary>
        /// In edit mode only this window closes; otherwise cancelling the first-run wizard ends the
        /// whole application.
        /// </summary>
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            if (modoEdicao)
            {
                this.Close();
                return;
            }

            Application.Exit();
        }

        private void frmWizard_Load(object sender, EventArgs e)
        {
            tabWizard.SelectedIndex = 0;
            // Attached before any navigation starts; in edit mode that handler preselects the
            // stored state.
            wbEstados.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(wbEstados_DocumentCompleted);

            // Navigating to a blank page first gives the control a Document to open and write
            // into.
            wbEstados.Navigate("about:blank");
            wbEstados.Document.OpenNew(true);
            // The states page comes from an embedded resource and not from a file on disk.
            wbEstados.Document.Write(getTemplate("Estados.htm"));
            wbEstados.Refresh();

            // Attached after the page is written, on the Document that now holds it.
            wbEstados.Document.Click += new HtmlElementEventHandler(Document_Click);
        }

        #region WebBrowserControl - Tratamentos e Controle de Estados

        /// <summary>
        /// In edit mode, scans every link for the one whose id equals the stored state. That link
        /// and its parent get the highlight classes, and Next is enabled. selecionouUF is set so
        /// that entering the city page fetches that state's list.
        /// </summary>
        void wbEstados_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (this.modoEdicao)
            {
                HtmlElementCollection collection = wbEstados.Document.GetElementsByTagName("a");
                for (int i = 0; i < collection.Count; i++)
                {
                    if (collection[i].GetAttribute("id") == this.drFornecedor[0]["sg_uf"].ToString())
                    {
                        this.sgUF = collection[i].GetAttribute("id");
                        // "className" is the DOM property name behind the class attribute, which
                        // is why it is used here instead of "class".
                        collection[i].SetAttribute("className", "linkClicked");
                        collection[i].Parent.SetAttribute("className", "clicked");
                        btnProximo.Enabled = true;
                        this.selecionouUF = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the element that holds focus after the click, not the event's target; only link
        /// elements count, and their id becomes the chosen state.
        /// </summary>
        void Document_Click(object sender, HtmlElementEventArgs e)
        {
            HtmlElement clickedOn = wbEstados.Document.ActiveElement;
            if (clickedOn.TagName == "A")
            {
                this.sgUF = clickedOn.GetAttribute("id");
                btnProximo.Enabled = true;
                this.selecionouUF = true; // Usada quando cliona na aba do munícipio (Aba só é carregada quando o estado carrega)
            }
        }
        #endregion



        /// <summary>
        /// Builds the manifest resource name as namespace, folder and file joined by dots, for
        /// example "Estados.htm" becomes "Licitari.Templates.Estados.htm". A name with no matching
        /// resource gives a null stream, which the StreamReader constructor rejects with an
        /// exception.
        /// </summary>
        private string getTemplate(string templateSource)
        {

            Assembly assem = Assembly.GetExecutingAssembly();
            string path = "Licitari." + "Templates." + templateSource;
            using (Stream stream = assem.GetManifestResourceStream(path))
            using (StreamReader reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }



        #region Controles de navegação das TabPage do Wizard

        /// <summary>
        /// Moves forward one page only when the current page's checks pass; each branch also sets
        /// which buttons are enabled on the next page.
        /// </summary>
        private void btnProximo_Click(object sender, EventArgs e)
        {

            #region tabInicial

            if (tabWizard.SelectedTab == tabInicial)
            {
                btnAnterior.Enabled = true;
                tabWizard.SelectedIndex = 1;

                // Going from page 0 to 1 lands on the city page, so focusing a field on the
                // general-data page here has no visible effect until that page is shown.
                mskCnpjCpf.Focus();

            }
            #endregion

            #region tabMunicipio

            else if (tabWizard.SelectedTab == tabMunicipio)
            {
                if (!string.IsNullOrEmpty(cdMunicipio))
                {
                    tabWizard.SelectedIndex = 2;
                }
                else
                {
                    MessageBox.Show("Informe o nome da sua cidade", "Informe sua cidade", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            #endregion

            #region tabDadosGerais

            else if (tabWizard.SelectedTab == tabDadosGerais)
            {
                // When the required-field check returns false the wizard stays on this page.
                if (Funcoes.CamposObrigatorios(tabDadosGerais))
                {
                    // CNPJ must validate with its mask removed; on failure focus returns to the
                    // field and the page doesn't change.
                    if (!clsValidacao._ixvivexValidaCNPJ(Funcoes.RetiraMascara(mskCnpjCpf.Text)))
                    {
                        MessageBox.Show("O CNPJ está no formato inválido!", "CNPJ Inválido", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        mskCnpjCpf.Focus();
                        return;
                    }

                    // The responsible person's CPF is optional; it is validated only when
                    // something other than mask characters was typed.
                    if (!string.IsNullOrEmpty(Funcoes.RetiraMascara(mskCpfResp.Text)))
                    {
                        if (!Funcoes.ValidaCPF(Funcoes.RetiraMascara(mskCpfResp.Text)))
                        {
                            MessageBox.Show("O CPF está no formato inválido!", "CPF Inválido", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            mskCpfResp.Focus();
                            return;
                        }
                    }
                    btnAnterior.Enabled = true;
                    tabWizard.SelectedIndex = 3;
                }
            }

            #endregion

            #region tabEndereço

            else if (tabWizard.SelectedTab == tabEndereco)
            {
                if (Funcoes.CamposObrigatorios(tabEndereco))
                {
                    // The last page has nothing after it, so Next is turned off and Finish is
                    // turned on.
                    btnFinalizar.Enabled = true;
                    btnAnterior.Enabled = true;
                    btnProximo.Enabled = false;
                    tabWizard.SelectedIndex = 4;
                }
            }

            #endregion

        }

        /// <summary>
        /// Steps back one page, by index, from whichever page is current; from the first page
        /// nothing happens.
        /// </summary>
        private void btnAnterior_Click(object sender, EventArgs e)
        {
            if (tabWizard.SelectedTab == tabMunicipio)
            {
                btnProximo.Enabled = true;
                btnAnterior.Enabled = false;
                tabWizard.SelectedIndex = 0;
            }
            else if (tabWizard.SelectedTab == tabDadosGerais)
            {
                btnProximo.Enabled = true;
                btnAnterior.Enabled = true;
                tabWizard.SelectedIndex = 1;
            }
            else if (tabWizard.SelectedTab == tabEndereco)
            {
                btnProximo.Enabled = true;
                btnAnterior.Enabled = true;
                tabWizard.SelectedIndex = 2;
            }
            else if (tabWizard.SelectedTab == tabFim)
            {
                // Undoes the button state set when the end page was reached, so Finish is
                // available only from the end page.
                btnFinalizar.Enabled = false;
                btnProximo.Enabled = true;
                btnAnterior.Enabled = true;
                tabWizard.SelectedIndex = 3;
            }
        }

       #endregion

        private void frmWizard_Shown(object sender, EventArgs e)
        {

        }
             
        /// <summary>
        /// Opens a fixed address through the shell's default handler when the logo panel is
        /// clicked.
        /// </summary>
        private void pnLogo_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.softhouse.example");
        }

        #region Dados Gerais
        private void chkEppME_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkSimples_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the valid or invalid icon only once the text length equals the mask length, 18
        /// characters for "99,999,999/9999-99"; shorter input hides it.
        /// </summary>
        private void mskCnpjCpf_TextChanged(object sender, EventArgs e)
        {
            if (mskCnpjCpf.Text.Length == mskCnpjCpf.Mask.Length)
            {
                if (Funcoes.ValidaCNPJ(Funcoes.RetiraMascara(mskCnpjCpf.Text)))
                {
                    pbCNPJ.Image = global::Licitari.Properties.Resources.icoSucess;
                    toolTip.SetToolTip(pbCNPJ, "CNPJ digitado corretamente!");

                }
                else
                {
                    pbCNPJ.Image = global::Licitari.Properties.Resources.icoFail;
                    toolTip.SetToolTip(pbCNPJ, "CNPJ digitado incorretamente!");
                }
                pbCNPJ.Visible = true;
            }
            else
                pbCNPJ.Visible = false;
        }
        #endregion

        #region Município

        /// <summary>
        /// Grid source for the city list. It starts empty, so typing in the search box filters
        /// nothing until the first fetch completes, and each fetch replaces it with a new table.
        /// </summary>
        private DataTable dtMunicipio = new DataTable();

      

        /// <summary>
        /// Draws a 1-pixel dashed light-grey border on all four sides of the panel that holds the
        /// search box and grid.
        /// </summary>
        private void panel24_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, panel24.ClientRectangle, Color.FromArgb(232, 232, 232), 1, ButtonBorderStyle.Dashed, Color.FromArgb(232, 232, 232), 1, ButtonBorderStyle.Dashed, Color.FromArgb(232, 232, 232), 1, ButtonBorderStyle.Dashed, Color.FromArgb(232, 232, 232), 1, ButtonBorderStyle.Dashed);
        }

        /// <summary>
        /// Draws a 1-pixel solid light-blue border around the search box panel.
        /// </summary>
        private void pnConsulta_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, pnConsulta.ClientRectangle, Color.FromArgb(171, 207, 242), 1, ButtonBorderStyle.Solid, Color.FromArgb(171, 207, 242), 1, ButtonBorderStyle.Solid, Color.FromArgb(171, 207, 242), 1, ButtonBorderStyle.Solid, Color.FromArgb(171, 207, 242), 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Runs on the worker thread and reads sgUF as it is when the work starts. Any exception
        /// thrown by the service call reaches the completion handler as e.Error, and Close is then
        /// skipped.
        /// </summary>
        private void bgwMunicipio_DoWork(object sender, DoWorkEventArgs e)
        {
            #region Licitari

            Licitari.LicitariService.WSLicitariSoapClient licitari = new Licitari.LicitariService.WSLicitariSoapClient();

            // The service returns a DataSet; its first table must hold cd_municipio and
            // nm_municipio columns for the grid's bound columns and the search filter.
            e.Result = licitari.getMunicipioByUF(ServiceKey.Key, sgUF);
            licitari.Close();

            #endregion
        }

        /// <summary>
        /// Runs after every fetch, whether it succeeded or failed, and always hides the loading
        /// panel first.
        /// </summary>
        private void bgwMunicipio_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Some some loading
            pnLoading.Visible = false;

            if (e.Error == null)
            {
                // The new table brings its own DefaultView, so a search filter set on the previous
                // table no longer applies until the search text changes.
                dtMunicipio      = ((DataSet)e.Result).Tables[0];
                gvMunicipio.DataSource = dtMunicipio;

                // A state clicked while this fetch ran has set selecionouUF again; its fetch starts
                // here when the city tab is shown, else on the next entry to the tab.
                tabWizard_SelectedIndexChanged(tabWizard, EventArgs.Empty);

                // For a new registration nothing is preselected: the grid selection is cleared so
                // no row looks chosen while cdMunicipio is empty.
                if (!modoEdicao)
                {
                    gvMunicipio.ClearSelection();
                    cdMunicipio = "";
                    return;
                }

                //Controle Preenchimento da cidade na edição
                for (int i = 0; i < dtMunicipio.DefaultView.Count; i++)
                {
                    // Grid rows follow DefaultView order, so index i selects the same city in the
                    // view and in gvMunicipio.Rows.
                    if (dtMunicipio.DefaultView[i]["cd_municipio"].ToString() == drFornecedor[0]["cd_municipio"].ToString())
                    {
                        gvMunicipio.FirstDisplayedScrollingRowIndex = i; // Posiciona na linha específica
                        gvMunicipio.Rows[i].Selected = true; // Seta de Selected

                        // Simula um click na célula
                        gvMunicipio_CellClick(gvMunicipio, new DataGridViewCellEventArgs(0, i));
                    }
                }

            }
            else
            {
                // Set again after an error, so entering the tab again retries the fetch.
                this.selecionouUF = true;
                // The error is passed on for handling; the grid keeps the empty list left by the
                // start of the fetch.
                Funcoes.TratarExcecao(e.Error);
            }
        }


        #endregion

        #region Controle para executar a operação que popula a GridView de Municípios apenas se uma UF for selecionado

        /// <summary>
        /// Draws a white 1-pixel border around the loading message panel.
        /// </summary>
        private void pnLoading_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, pnLoading.ClientRectangle, Color.White, 1, ButtonBorderStyle.Solid, Color.White, 1, ButtonBorderStyle.Solid, Color.White, 1, ButtonBorderStyle.Solid, Color.White, 1, ButtonBorderStyle.Solid);
        }

        private void tabWizard_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The fetch starts from the tab change itself, including the SelectedIndex = 1 set in
            // btnProximo_Click. It runs only while selecionouUF is set and no fetch is running, so
            // moving back and forth between tabs reuses the loaded list.
            if (tabWizard.SelectedTab == tabMunicipio && this.selecionouUF && !bgwMunicipio.IsBusy)
            {
                this.selecionouUF = false; // Controlador do evento tabWizard_SelectedIndexChanged
                pnLoading.Visible = true;
                // Empties the shown list, and the city picked from it, while the new state's cities
                // load. The table itself is replaced when the fetch completes.
                dtMunicipio.Rows.Clear();
                cdMunicipio = "";
                bgwMunicipio.RunWorkerAsync();
            }
        }
        #endregion

        #region Controles do DataGridView de Pesquisa dos Municípios

        /// <summary>
        /// The left, top and right edges are transparent, so only a light-blue line under each row
        /// is visible.
        /// </summary>
        private void gvMunicipio_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, e.RowBounds, Color.Transparent, 1, ButtonBorderStyle.Solid, Color.Transparent, 1, ButtonBorderStyle.Solid, Color.Transparent, 1, ButtonBorderStyle.Solid, Color.FromArgb(227, 239, 255), 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Hover highlight: the row under the pointer gets a grey background; RowIndex -1 is the
        /// header row and is skipped.
        /// </summary>
        private void gvMunicipio_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {

            if (e.RowIndex >= 0)
            {
                DataGridView dgv = sender as DataGridView;
                dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(240, 242, 245);
            }
        }

        /// <summary>
        /// Restores the white background when the pointer leaves a cell of a data row.
        /// </summary>
        private void gvMunicipio_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridView dgv = sender as DataGridView;
                dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
            }
        }

        /// <summary>
        /// "Pesquisar" is placeholder text: it is cleared on entry and restored on leaving an empty
        /// box. Clearing it fires TextChanged with "", which sets the filter to like('%%') and
        /// shows every city again.
        /// </summary>
        private void txtPesquisarMunicipio_Enter(object sender, EventArgs e)
        {
            if (txtPesquisarMunicipio.Text == "Pesquisar")
                txtPesquisarMunicipio.Text = "";
        }

        private void txtPesquisarMunicipio_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPesquisarMunicipio.Text))
                txtPesquisarMunicipio.Text = "Pesquisar";
        }

        /// <summary>
        /// Filtering is skipped while the placeholder is shown or no cities are loaded. Restoring
        /// the placeholder on leave therefore keeps the last filter in place.
        /// </summary>
        private void txtPesquisarMunicipio_TextChanged(object sender, EventArgs e)
        {
            if (txtPesquisarMunicipio.Text != "Pesquisar" && dtMunicipio.Rows.Count > 0)
            {
                dtMunicipio.DefaultView.RowFilter = "nm_municipio like('%" + EscaparFiltroLike(txtPesquisarMunicipio.Text) + "%')";
            }
        }

        /// <summary>
        /// Escapes text for a DataView LIKE filter. The wildcards * and %, and the brackets
        /// themselves, are wrapped in brackets so they match literally, and apostrophes are doubled
        /// to stay inside the quoted literal. For example "50%" becomes "50[%]" and "D'Oeste"
        /// becomes "D''Oeste"; a null value gives "".
        /// </summary>
        internal static string EscaparFiltroLike(string valor)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in valor ?? "")
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Header clicks arrive with RowIndex -1 and are ignored; any cell of a data row selects
        /// its city through the hidden code column.
        /// </summary>
        private void gvMunicipio_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                cdMunicipio = gvMunicipio["cd_municipio", e.RowIndex].Value.ToString();
            }
        }
        #endregion

        #region Fim
        /// <summary>
        /// Same icon rule as the CNPJ field, with the 14-character mask "999,999,999-99".
        /// </summary>
        private void mskCpfResp_TextChanged(object sender, EventArgs e)
        {
            if (mskCpfResp.Text.Length == mskCpfResp.Mask.Length)
            {
                if (Funcoes.ValidaCPF(Funcoes.RetiraMascara(mskCpfResp.Text)))
                {
                    pbCPF.Image = global::Licitari.Properties.Resources.icoSucess;
                    toolTip.SetToolTip(pbCPF, "CPF digitado corretamente!");

                }
                else
                {
                    pbCPF.Image = global::Licitari.Properties.Resources.icoFail;
                    toolTip.SetToolTip(pbCPF, "CPF digitado incorretamente!");
                }
                pbCPF.Visible = true;
            }
            else
                pbCPF.Visible = false;
        }
        #endregion

        /// <summary>
        /// New mode adds a row, saves and restarts the application. Edit mode updates the row whose
        /// key matches and then closes.
        /// </summary>
        private void btnFinalizar_Click(object sender, EventArgs e)
        {
            if (!modoEdicao)
            {
                DataRow dr = Storage.Instance.Fornecedor.NewRow();

                // CNPJ and responsible CPF are stored without their masks; the other masked fields
                // are stored as the control's Text.
                dr["nu_cnpjCpfForneCredor"] = Funcoes.RetiraMascara(mskCnpjCpf.Text);
                dr["nm_forneCredor"]        = txtRazao.Text;
                dr["ds_endereco"]           = txtEndereco.Text;
                dr["nu_endereco"]           = txtNumero.Text;
                dr["ds_complemento"]        = txtComplemento.Text;
                dr["nm_bairro"]             = txtBairro.Text;
                dr["sg_uf"]                 = sgUF;
                dr["cd_municipio"]          = cdMunicipio;
                dr["nu_cep"]                = mskCep.Text;
                dr["nu_telefone"]           = mskTelefone.Text;
                dr["nu_fax"]                = mskFax.Text;
                dr["ds_email"]              = txtEmail.Text;
                dr["nu_ie"]                 = mskIE.Text;
                dr["nu_im"]                 = mskIM.Text;
                dr["nm_responsavel"]        = txtNomeResp.Text;
                dr["nu_cpfResp"]            = Funcoes.RetiraMascara(mskCpfResp.Text);
                dr["nu_rgResp"]             = mskRgResp.Text;
                dr["fl_simples"]            = chkSimples.Checked;
                dr["fl_eppMe"]              = chkEppME.Checked;

                Storage.Instance.Fornecedor.Rows.Add(dr);
                Storage.Instance.Save();

                // Restarting the application discards this wizard and starts again with the saved
                // data.
                Application.Restart();
            }
            else
            {
                for (int i = 0; i < Storage.Instance.Fornecedor.Rows.Count; i++)
                {
                    // The stored key is compared with the current supplier key as text; the first
                    // matching row is updated, then the loop stops.
                    if (Storage.Instance.Fornecedor.Rows[i]["nu_cnpjCpfForneCredor"].ToString() == frmPrincipal.nuCnpjCpfForneCredor)
                    {
                        Storage.Instance.Fornecedor.Rows[i]["nm_forneCredor"]        = txtRazao.Text;
                        Storage.Instance.Fornecedor.Rows[i]["ds_endereco"]           = txtEndereco.Text;
                        Storage.Instance.Fornecedor.Rows[i]["nu_endereco"]           = txtNumero.Text;
                        Storage.Instance.Fornecedor.Rows[i]["ds_complemento"]        = txtComplemento.Text;
                        Storage.Instance.Fornecedor.Rows[i]["nm_bairro"]             = txtBairro.Text;
                        Storage.Instance.Fornecedor.Rows[i]["sg_uf"]                 = sgUF;
                        Storage.Instance.Fornecedor.Rows[i]["cd_municipio"]          = cdMunicipio;
                        Storage.Instance.Fornecedor.Rows[i]["nu_cep"]                = mskCep.Text;
                        Storage.Instance.Fornecedor.Rows[i]["nu_telefone"]           = mskTelefone.Text;
                        Storage.Instance.Fornecedor.Rows[i]["nu_fax"]                = mskFax.Text;
                        Storage.Instance.Fornecedor.Rows[i]["ds_email"]              = txtEmail.Text;
                        Storage.Instance.Fornecedor.Rows[i]["nu_ie"]                 = mskIE.Text;
                        Storage.Instance.Fornecedor.Rows[i]["nu_im"]                 = mskIM.Text;
                        Storage.Instance.Fornecedor.Rows[i]["nm_responsavel"]        = txtNomeResp.Text;
                        Storage.Instance.Fornecedor.Rows[i]["nu_cpfResp"]            = Funcoes.RetiraMascara(mskCpfResp.Text);
                        Storage.Instance.Fornecedor.Rows[i]["nu_rgResp"]             = mskRgResp.Text;
                        Storage.Instance.Fornecedor.Rows[i]["fl_simples"]            = chkSimples.Checked;
                        Storage.Instance.Fornecedor.Rows[i]["fl_eppMe"]              = chkEppME.Checked;

                        Storage.Instance.Save();
                        // DialogResult becomes OK only when a row was found and saved; the form
                        // closes either way.
                        this.DialogResult = DialogResult.OK;
                        break;
                    }
                }

                this.Close();
            }
        }

        #endregion

        #region Layout do formulário

        private IContainer components;
        private TabControl tabWizard;
        private TabPage tabInicial;
        private TabPage tabDadosGerais;
        private Label lblTitulo;
        private Panel panel1;
        private Label lblSubTitulo;
        private Button btnAnterior;
        private Button btnProximo;
        private Button btnCancelar;
        private Button btnFinalizar;
        private Label label3;
        private TextBox txtRazao;
        private Label label4;
        private Label lblCnpjCpf;
        private Label label5;
        private MaskedTextBox mskCnpjCpf;
        private CheckBox chkEppME;
        private CheckBox chkSimples;
        private Label lblObgIM;
        private MaskedTextBox mskIM;
        private MaskedTextBox mskIE;
        private TextBox txtEmail;
        private Label lblIM;
        private Label lblIE;
        private Label label18;
        private Panel pnLogo;
        private Label label6;
        private Label label7;
        private PictureBox pictureBox1;
        private Label label8;
        private PictureBox pictureBox2;
        private TabPage tabEndereco;
        private PictureBox pictureBox3;
        private Label label26;
        private PictureBox pbCNPJ;
        private ToolTip toolTip;
        private Label label27;
        private Label label29;
        private Label label31;
        private Label label32;
        private MaskedTextBox mskTelefone;
        private MaskedTextBox mskFax;
        private Label label33;
        private TextBox txtEndereco;
        private Label label34;
        private TextBox txtBairro;
        private Label label35;
        private TextBox txtComplemento;
        private WebBrowser wbEstados;
        private PictureBox pictureBox4;
        private Label label36;
        private PictureBox pictureBox5;
        private TabPage tabMunicipio;
        private Panel panel19;
        private Panel panel20;
        private Panel panel21;
        private Label label37;
        private Panel panel22;
        private Label label38;
        private Panel panel23;
        private Label label39;
        private Label label46;
        private PictureBox pictureBox6;
        private Label label40;
        private Panel panel24;
        private Panel pnConsulta;
        private TextBox txtPesquisarMunicipio;
        private PictureBox pictureBox7;
        private DataGridView gvMunicipio;
        private Panel pnLoading;
        private Label label41;
        private PictureBox pictureBox8;
        private BackgroundWorker bgwMunicipio;
        private DataGridViewTextBoxColumn nm_municipio;
        private DataGridViewTextBoxColumn cd_municipio;
        private GroupBox groupBox1;
        private MaskedTextBox mskRgResp;
        private Label label47;
        private MaskedTextBox mskCpfResp;
        private TextBox txtNomeResp;
        private Label label43;
        private Label label44;
        private PictureBox pbCPF;
        private Label label50;
        private TextBox txtNumero;
        private Label label51;
        private Label label28;
        private MaskedTextBox mskCep;
        private Label label30;
        private Label label42;
        private PictureBox pictureBox9;
        private Panel panel25;
        private Panel panel26;
        private Label label45;
        private Label label48;
        private Panel panel30;
        private Label label53;
        private Label label54;
        private Panel panel27;
        private Panel panel28;
        private Label label49;
        private Label label52;
        private Panel panel2;
        private Label label9;
        private Label label10;
        private Panel panel3;
        private Panel panel4;
        private Label label11;
        private Label label12;
        private Panel panel5;
        private Panel panel6;
        private Label label13;
        private Label label14;
        private Panel panel7;
        private Panel panel8;
        private Panel panel18;
        private Label label15;
        private Panel panel29;
        private Label label16;
        private Panel panel31;
        private Label label55;
        private Label label56;
        private Panel panel32;
        private Panel panel9;
        private Panel panel10;
        private Label label17;
        private Label label19;
        private Panel panel11;
        private Panel panel12;
        private Label label20;
        private Label label21;
        private Panel panel13;
        private Panel panel14;
        private Label label22;
        private Label label23;
        private Panel panel15;
        private Panel panel16;
        private Panel panel17;
        private Label label24;
        private Panel panel33;
        private Label label25;
        private Panel panel34;
        private Label label57;
        private Label label58;
        private Panel panel35;
        private TabPage tabFim;
        private Panel panel36;
        private Panel panel37;
        private Panel panel38;
        private Label label59;
        private Label label60;
        private Panel panel39;
        private Panel panel40;
        private Label label61;
        private Label label62;
        private Panel panel41;
        private Panel panel42;
        private Label label63;
        private Label label64;
        private Panel panel43;
        private Panel panel44;
        private Panel panel45;
        private Label label65;
        private Panel panel46;
        private Label label66;
        private Panel panel47;
        private Label label67;
        private Label label68;
        private Panel panel49;
        private Panel panel48;
        private Label label69;
        private Label label70;
        private PictureBox pictureBox10;

        /// <summary>
        /// Releases the components container that owns the tooltip, then lets the base form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and wires every handler. Each page repeats a five-step indicator,
        /// with numbered circles and connector bars in orange for steps already reached and grey
        /// for the rest. Next, Back and Finish all start disabled, so a state click is needed
        /// before the first move.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmWizard));
            DataGridViewCellStyle estiloCabecalho = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCelula = new DataGridViewCellStyle();
            DataGridViewCellStyle estiloCabecalhoLinha = new DataGridViewCellStyle();
            tabWizard = new TabControl();
            tabInicial = new TabPage();
            pictureBox5 = new PictureBox();
            pictureBox4 = new PictureBox();
            label36 = new Label();
            wbEstados = new WebBrowser();
            label3 = new Label();
            lblSubTitulo = new Label();
            lblTitulo = new Label();
            tabMunicipio = new TabPage();
            panel30 = new Panel();
            label53 = new Label();
            label54 = new Label();
            panel27 = new Panel();
            panel28 = new Panel();
            label49 = new Label();
            label52 = new Label();
            panel25 = new Panel();
            panel26 = new Panel();
            label45 = new Label();
            label48 = new Label();
            panel24 = new Panel();
            pnLoading = new Panel();
            label41 = new Label();
            pictureBox8 = new PictureBox();
            gvMunicipio = new DataGridView();
            nm_municipio = new DataGridViewTextBoxColumn();
            cd_municipio = new DataGridViewTextBoxColumn();
            pnConsulta = new Panel();
            txtPesquisarMunicipio = new TextBox();
            pictureBox7 = new PictureBox();
            pictureBox6 = new PictureBox();
            label40 = new Label();
            panel19 = new Panel();
            panel20 = new Panel();
            panel21 = new Panel();
            label37 = new Label();
            panel22 = new Panel();
            label38 = new Label();
            panel23 = new Panel();
            label39 = new Label();
            label46 = new Label();
            tabDadosGerais = new TabPage();
            panel29 = new Panel();
            panel32 = new Panel();
            panel2 = new Panel();
            label9 = new Label();
            label10 = new Label();
            panel3 = new Panel();
            panel4 = new Panel();
            label11 = new Label();
            label12 = new Label();
            panel5 = new Panel();
            panel6 = new Panel();
            label13 = new Label();
            label14 = new Label();
            panel7 = new Panel();
            panel8 = new Panel();
            panel18 = new Panel();
            label15 = new Label();
            label16 = new Label();
            panel31 = new Panel();
            label55 = new Label();
            label56 = new Label();
            groupBox1 = new GroupBox();
            pbCPF = new PictureBox();
            mskRgResp = new MaskedTextBox();
            label47 = new Label();
            mskCpfResp = new MaskedTextBox();
            txtNomeResp = new TextBox();
            label43 = new Label();
            label44 = new Label();
            pbCNPJ = new PictureBox();
            label8 = new Label();
            pictureBox2 = new PictureBox();
            pictureBox1 = new PictureBox();
            label7 = new Label();
            label6 = new Label();
            lblObgIM = new Label();
            mskIM = new MaskedTextBox();
            mskIE = new MaskedTextBox();
            txtEmail = new TextBox();
            lblIM = new Label();
            lblIE = new Label();
            label18 = new Label();
            chkEppME = new CheckBox();
            chkSimples = new CheckBox();
            lblCnpjCpf = new Label();
            label5 = new Label();
            mskCnpjCpf = new MaskedTextBox();
            txtRazao = new TextBox();
            label4 = new Label();
            tabEndereco = new TabPage();
            panel35 = new Panel();
            panel9 = new Panel();
            panel10 = new Panel();
            label17 = new Label();
            label19 = new Label();
            panel11 = new Panel();
            panel12 = new Panel();
            label20 = new Label();
            label21 = new Label();
            panel13 = new Panel();
            panel14 = new Panel();
            label22 = new Label();
            label23 = new Label();
            panel15 = new Panel();
            panel16 = new Panel();
            panel17 = new Panel();
            label24 = new Label();
            panel33 = new Panel();
            label25 = new Label();
            panel34 = new Panel();
            label57 = new Label();
            label58 = new Label();
            label42 = new Label();
            pictureBox9 = new PictureBox();
            label50 = new Label();
            txtNumero = new TextBox();
            label51 = new Label();
            label28 = new Label();
            mskCep = new MaskedTextBox();
            label30 = new Label();
            label35 = new Label();
            txtComplemento = new TextBox();
            label27 = new Label();
            label29 = new Label();
            label31 = new Label();
            label32 = new Label();
            mskTelefone = new MaskedTextBox();
            mskFax = new MaskedTextBox();
            label33 = new Label();
            txtEndereco = new TextBox();
            label34 = new Label();
            txtBairro = new TextBox();
            pictureBox3 = new PictureBox();
            label26 = new Label();
            tabFim = new TabPage();
            panel39 = new Panel();
            panel41 = new Panel();
            panel44 = new Panel();
            panel46 = new Panel();
            pictureBox10 = new PictureBox();
            label70 = new Label();
            label69 = new Label();
            panel49 = new Panel();
            panel48 = new Panel();
            panel36 = new Panel();
            panel37 = new Panel();
            panel38 = new Panel();
            label59 = new Label();
            label60 = new Label();
            panel40 = new Panel();
            label61 = new Label();
            label62 = new Label();
            panel42 = new Panel();
            label63 = new Label();
            label64 = new Label();
            panel43 = new Panel();
            panel45 = new Panel();
            label65 = new Label();
            label66 = new Label();
            panel47 = new Panel();
            label67 = new Label();
            label68 = new Label();
            panel1 = new Panel();
            btnFinalizar = new Button();
            btnAnterior = new Button();
            btnProximo = new Button();
            btnCancelar = new Button();
            pnLogo = new Panel();
            toolTip = new ToolTip(components);
            bgwMunicipio = new BackgroundWorker();
            tabWizard.SuspendLayout();
            tabInicial.SuspendLayout();
            ((ISupportInitialize)(pictureBox5)).BeginInit();
            ((ISupportInitialize)(pictureBox4)).BeginInit();
            tabMunicipio.SuspendLayout();
            panel30.SuspendLayout();
            panel28.SuspendLayout();
            panel26.SuspendLayout();
            panel24.SuspendLayout();
            pnLoading.SuspendLayout();
            ((ISupportInitialize)(pictureBox8)).BeginInit();
            ((ISupportInitialize)(gvMunicipio)).BeginInit();
            pnConsulta.SuspendLayout();
            ((ISupportInitialize)(pictureBox7)).BeginInit();
            ((ISupportInitialize)(pictureBox6)).BeginInit();
            panel21.SuspendLayout();
            panel23.SuspendLayout();
            tabDadosGerais.SuspendLayout();
            panel2.SuspendLayout();
            panel4.SuspendLayout();
            panel6.SuspendLayout();
            panel18.SuspendLayout();
            panel31.SuspendLayout();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)(pbCPF)).BeginInit();
            ((ISupportInitialize)(pbCNPJ)).BeginInit();
            ((ISupportInitialize)(pictureBox2)).BeginInit();
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            tabEndereco.SuspendLayout();
            panel10.SuspendLayout();
            panel12.SuspendLayout();
            panel14.SuspendLayout();
            panel17.SuspendLayout();
            panel34.SuspendLayout();
            ((ISupportInitialize)(pictureBox9)).BeginInit();
            ((ISupportInitialize)(pictureBox3)).BeginInit();
            tabFim.SuspendLayout();
            ((ISupportInitialize)(pictureBox10)).BeginInit();
            panel38.SuspendLayout();
            panel40.SuspendLayout();
            panel42.SuspendLayout();
            panel45.SuspendLayout();
            panel47.SuspendLayout();
            panel1.SuspendLayout();
            this.SuspendLayout();

            tabWizard.Controls.Add(tabInicial);
            tabWizard.Controls.Add(tabMunicipio);
            tabWizard.Controls.Add(tabDadosGerais);
            tabWizard.Controls.Add(tabEndereco);
            tabWizard.Controls.Add(tabFim);
            tabWizard.Location = new Point(180, -21);
            tabWizard.Name = "tabWizard";
            tabWizard.SelectedIndex = 0;
            tabWizard.Size = new Size(472, 416);
            tabWizard.TabIndex = 0;
            tabWizard.SelectedIndexChanged += new EventHandler(tabWizard_SelectedIndexChanged);

            tabInicial.BackgroundImage = global::Licitari.Properties.Resources.bgOnda;
            tabInicial.BackgroundImageLayout = ImageLayout.None;
            tabInicial.Controls.Add(pictureBox5);
            tabInicial.Controls.Add(pictureBox4);
            tabInicial.Controls.Add(label36);
            tabInicial.Controls.Add(wbEstados);
            tabInicial.Controls.Add(label3);
            tabInicial.Controls.Add(lblSubTitulo);
            tabInicial.Controls.Add(lblTitulo);
            tabInicial.Location = new Point(4, 22);
            tabInicial.Name = "tabInicial";
            tabInicial.Padding = new Padding(3);
            tabInicial.Size = new Size(464, 390);
            tabInicial.TabIndex = 0;
            tabInicial.UseVisualStyleBackColor = true;

            pictureBox5.Image = ((Image)(resources.GetObject("pictureBox5.Image")));
            pictureBox5.Location = new Point(6, 368);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new Size(16, 16);
            pictureBox5.TabIndex = 136;
            pictureBox5.TabStop = false;

            pictureBox4.Image = ((Image)(resources.GetObject("pictureBox4.Image")));
            pictureBox4.Location = new Point(15, 91);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new Size(32, 34);
            pictureBox4.TabIndex = 135;
            pictureBox4.TabStop = false;

            label36.AutoSize = true;
            label36.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label36.ForeColor = Color.FromArgb(45, 102, 142);
            label36.Location = new Point(51, 98);
            label36.Name = "label36";
            label36.Size = new Size(135, 17);
            label36.TabIndex = 134;
            label36.Text = "Selecione seu Estado";

            wbEstados.IsWebBrowserContextMenuEnabled = false;
            wbEstados.Location = new Point(6, 139);
            wbEstados.MinimumSize = new Size(20, 20);
            wbEstados.Name = "wbEstados";
            wbEstados.ScrollBarsEnabled = false;
            wbEstados.Size = new Size(452, 226);
            wbEstados.TabIndex = 129;

            label3.AutoSize = true;
            label3.Location = new Point(22, 370);
            label3.Name = "label3";
            label3.Size = new Size(283, 13);
            label3.TabIndex = 2;
            label3.Text = "Para continuar, selecione seu Estado e clique em Próximo.";

            lblSubTitulo.Location = new Point(13, 44);
            lblSubTitulo.Name = "lblSubTitulo";
            lblSubTitulo.Size = new Size(431, 38);
            lblSubTitulo.TabIndex = 1;
            lblSubTitulo.Text = "Para iniciar o cadastro da proposta é necessário preencher o formulário dos dados do Fornecedor.";

            lblTitulo.AutoSize = true;
            lblTitulo.Font = new Font("Arial Narrow", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblTitulo.Location = new Point(12, 6);
            lblTitulo.Name = "lblTitulo";
            lblTitulo.Size = new Size(204, 23);
            lblTitulo.TabIndex = 0;
            lblTitulo.Text = "Seja bem vindo ao Licitari";

            tabMunicipio.BackgroundImage = global::Licitari.Properties.Resources.bgOnda;
            tabMunicipio.BackgroundImageLayout = ImageLayout.None;
            tabMunicipio.Controls.Add(panel30);
            tabMunicipio.Controls.Add(label54);
            tabMunicipio.Controls.Add(panel27);
            tabMunicipio.Controls.Add(panel28);
            tabMunicipio.Controls.Add(label52);
            tabMunicipio.Controls.Add(panel25);
            tabMunicipio.Controls.Add(panel26);
            tabMunicipio.Controls.Add(label48);
            tabMunicipio.Controls.Add(panel24);
            tabMunicipio.Controls.Add(pictureBox6);
            tabMunicipio.Controls.Add(label40);
            tabMunicipio.Controls.Add(panel19);
            tabMunicipio.Controls.Add(panel20);
            tabMunicipio.Controls.Add(panel21);
            tabMunicipio.Controls.Add(panel22);
            tabMunicipio.Controls.Add(label38);
            tabMunicipio.Controls.Add(panel23);
            tabMunicipio.Controls.Add(label46);
            tabMunicipio.Location = new Point(4, 22);
            tabMunicipio.Name = "tabMunicipio";
            tabMunicipio.Size = new Size(464, 390);
            tabMunicipio.TabIndex = 3;
            tabMunicipio.Text = "tabPage1";
            tabMunicipio.UseVisualStyleBackColor = true;

            panel30.BackgroundImage = global::Licitari.Properties.Resources.icoGray;
            panel30.Controls.Add(label53);
            panel30.Location = new Point(392, 16);
            panel30.Name = "panel30";
            panel30.Size = new Size(26, 26);
            panel30.TabIndex = 184;

            label53.AutoSize = true;
            label53.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label53.ForeColor = Color.White;
            label53.Location = new Point(5, 3);
            label53.Name = "label53";
            label53.Size = new Size(16, 17);
            label53.TabIndex = 137;
            label53.Text = "5";

            label54.AutoSize = true;
            label54.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label54.ForeColor = Color.FromArgb(179, 179, 179);
            label54.Location = new Point(392, 45);
            label54.Name = "label54";
            label54.Size = new Size(25, 14);
            label54.TabIndex = 185;
            label54.Text = "Fim";

            panel27.BackColor = Color.FromArgb(179, 179, 179);
            panel27.Location = new Point(339, 25);
            panel27.Name = "panel27";
            panel27.Size = new Size(57, 5);
            panel27.TabIndex = 183;

            panel28.BackgroundImage = global::Licitari.Properties.Resources.icoGray;
            panel28.Controls.Add(label49);
            panel28.Location = new Point(315, 16);
            panel28.Name = "panel28";
            panel28.Size = new Size(26, 26);
            panel28.TabIndex = 181;

            label49.AutoSize = true;
            label49.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label49.ForeColor = Color.White;
            label49.Location = new Point(5, 3);
            label49.Name = "label49";
            label49.Size = new Size(16, 17);
            label49.TabIndex = 137;
            label49.Text = "4";

            label52.AutoSize = true;
            label52.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label52.ForeColor = Color.FromArgb(179, 179, 179);
            label52.Location = new Point(301, 45);
            label52.Name = "label52";
            label52.Size = new Size(59, 14);
            label52.TabIndex = 182;
            label52.Text = "Endereço";

            panel25.BackColor = Color.FromArgb(179, 179, 179);
            panel25.Location = new Point(259, 25);
            panel25.Name = "panel25";
            panel25.Size = new Size(57, 5);
            panel25.TabIndex = 179;

            panel26.BackgroundImage = global::Licitari.Properties.Resources.icoGray;
            panel26.Controls.Add(label45);
            panel26.Location = new Point(235, 16);
            panel26.Name = "panel26";
            panel26.Size = new Size(26, 26);
            panel26.TabIndex = 176;

            label45.AutoSize = true;
            label45.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label45.ForeColor = Color.White;
            label45.Location = new Point(5, 3);
            label45.Name = "label45";
            label45.Size = new Size(16, 17);
            label45.TabIndex = 137;
            label45.Text = "3";

            label48.AutoSize = true;
            label48.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label48.ForeColor = Color.FromArgb(179, 179, 179);
            label48.Location = new Point(213, 45);
            label48.Name = "label48";
            label48.Size = new Size(76, 14);
            label48.TabIndex = 177;
            label48.Text = "Dados Gerais";

            panel24.BackgroundImageLayout = ImageLayout.None;
            panel24.Controls.Add(pnLoading);
            panel24.Controls.Add(gvMunicipio);
            panel24.Controls.Add(pnConsulta);
            panel24.Location = new Point(16, 131);
            panel24.Name = "panel24";
            panel24.Size = new Size(433, 243);
            panel24.TabIndex = 175;
            panel24.Paint += new PaintEventHandler(panel24_Paint);

            pnLoading.Controls.Add(label41);
            pnLoading.Controls.Add(pictureBox8);
            pnLoading.Location = new Point(3, 27);
            pnLoading.Name = "pnLoading";
            pnLoading.Size = new Size(157, 26);
            pnLoading.TabIndex = 176;
            pnLoading.Paint += new PaintEventHandler(pnLoading_Paint);

            label41.AutoSize = true;
            label41.Font = new Font("Arial", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            label41.ForeColor = Color.FromArgb(165, 165, 165);
            label41.Location = new Point(17, 2);
            label41.Name = "label41";
            label41.Size = new Size(120, 14);
            label41.TabIndex = 58;
            label41.Text = "Carregando... Aguarde.";

            pictureBox8.Image = ((Image)(resources.GetObject("pictureBox8.Image")));
            pictureBox8.Location = new Point(0, 0);
            pictureBox8.Name = "pictureBox8";
            pictureBox8.Size = new Size(16, 16);
            pictureBox8.TabIndex = 0;
            pictureBox8.TabStop = false;

            gvMunicipio.AllowUserToAddRows = false;
            gvMunicipio.AllowUserToDeleteRows = false;
            gvMunicipio.AllowUserToResizeColumns = false;
            gvMunicipio.AllowUserToResizeRows = false;
            gvMunicipio.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gvMunicipio.BackgroundColor = Color.White;
            gvMunicipio.BorderStyle = BorderStyle.None;
            gvMunicipio.CellBorderStyle = DataGridViewCellBorderStyle.None;
            gvMunicipio.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            estiloCabecalho.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalho.BackColor = Color.White;
            estiloCabecalho.Font = new Font("Arial", 8F, FontStyle.Bold);
            estiloCabecalho.ForeColor = Color.FromArgb(0, 114, 198);
            estiloCabecalho.SelectionBackColor = Color.White;
            estiloCabecalho.SelectionForeColor = SystemColors.WindowText;
            estiloCabecalho.WrapMode = DataGridViewTriState.True;
            gvMunicipio.ColumnHeadersDefaultCellStyle = estiloCabecalho;
            gvMunicipio.ColumnHeadersHeight = 20;
            gvMunicipio.ColumnHeadersVisible = false;
            gvMunicipio.Columns.AddRange(new DataGridViewColumn[] {
            nm_municipio,
            cd_municipio});
            estiloCelula.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCelula.BackColor = SystemColors.Window;
            estiloCelula.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCelula.ForeColor = SystemColors.ControlText;
            estiloCelula.SelectionBackColor = Color.FromArgb(164, 187, 231);
            estiloCelula.SelectionForeColor = SystemColors.HighlightText;
            estiloCelula.WrapMode = DataGridViewTriState.False;
            gvMunicipio.DefaultCellStyle = estiloCelula;
            gvMunicipio.EnableHeadersVisualStyles = false;
            gvMunicipio.GridColor = Color.White;
            gvMunicipio.Location = new Point(3, 25);
            gvMunicipio.MultiSelect = false;
            gvMunicipio.Name = "gvMunicipio";
            gvMunicipio.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            estiloCabecalhoLinha.Alignment = DataGridViewContentAlignment.MiddleLeft;
            estiloCabecalhoLinha.BackColor = SystemColors.Control;
            estiloCabecalhoLinha.Font = new Font("Arial Narrow", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            estiloCabecalhoLinha.ForeColor = SystemColors.WindowText;
            estiloCabecalhoLinha.SelectionBackColor = SystemColors.Highlight;
            estiloCabecalhoLinha.SelectionForeColor = SystemColors.HighlightText;
            estiloCabecalhoLinha.WrapMode = DataGridViewTriState.True;
            gvMunicipio.RowHeadersDefaultCellStyle = estiloCabecalhoLinha;
            gvMunicipio.RowHeadersVisible = false;
            gvMunicipio.RowTemplate.Height = 24;
            gvMunicipio.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gvMunicipio.Size = new Size(427, 215);
            gvMunicipio.TabIndex = 175;
            gvMunicipio.CellClick += new DataGridViewCellEventHandler(gvMunicipio_CellClick);
            gvMunicipio.CellMouseLeave += new DataGridViewCellEventHandler(gvMunicipio_CellMouseLeave);
            gvMunicipio.CellMouseMove += new DataGridViewCellMouseEventHandler(gvMunicipio_CellMouseMove);
            gvMunicipio.RowPostPaint += new DataGridViewRowPostPaintEventHandler(gvMunicipio_RowPostPaint);

            nm_municipio.DataPropertyName = "nm_municipio";
            nm_municipio.FillWeight = 339.0902F;
            nm_municipio.HeaderText = "Nome";
            nm_municipio.Name = "nm_municipio";
            nm_municipio.ReadOnly = true;

            cd_municipio.DataPropertyName = "cd_municipio";
            cd_municipio.HeaderText = "cd_municipio";
            cd_municipio.Name = "cd_municipio";
            cd_municipio.Visible = false;

            pnConsulta.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pnConsulta.BackColor = Color.White;
            pnConsulta.Controls.Add(txtPesquisarMunicipio);
            pnConsulta.Controls.Add(pictureBox7);
            pnConsulta.Location = new Point(3, 3);
            pnConsulta.Name = "pnConsulta";
            pnConsulta.Size = new Size(427, 18);
            pnConsulta.TabIndex = 174;
            pnConsulta.Paint += new PaintEventHandler(pnConsulta_Paint);

            txtPesquisarMunicipio.BorderStyle = BorderStyle.None;
            txtPesquisarMunicipio.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            txtPesquisarMunicipio.ForeColor = Color.FromArgb(109, 109, 109);
            txtPesquisarMunicipio.Location = new Point(3, 3);
            txtPesquisarMunicipio.Name = "txtPesquisarMunicipio";
            txtPesquisarMunicipio.Size = new Size(401, 13);
            txtPesquisarMunicipio.TabIndex = 1;
            txtPesquisarMunicipio.Text = "Pesquisar";
            txtPesquisarMunicipio.TextChanged += new EventHandler(txtPesquisarMunicipio_TextChanged);
            txtPesquisarMunicipio.Enter += new EventHandler(txtPesquisarMunicipio_Enter);
            txtPesquisarMunicipio.Leave += new EventHandler(txtPesquisarMunicipio_Leave);

            pictureBox7.Image = ((Image)(resources.GetObject("pictureBox7.Image")));
            pictureBox7.Location = new Point(410, 3);
            pictureBox7.Name = "pictureBox7";
            pictureBox7.Size = new Size(13, 13);
            pictureBox7.TabIndex = 0;
            pictureBox7.TabStop = false;

            pictureBox6.Image = ((Image)(resources.GetObject("pictureBox6.Image")));
            pictureBox6.Location = new Point(15, 91);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new Size(32, 34);
            pictureBox6.TabIndex = 173;
            pictureBox6.TabStop = false;

            label40.AutoSize = true;
            label40.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label40.ForeColor = Color.FromArgb(45, 102, 142);
            label40.Location = new Point(51, 98);
            label40.Name = "label40";
            label40.Size = new Size(194, 17);
            label40.TabIndex = 172;
            label40.Text = "Informe o nome da sua cidade";

            panel19.BackgroundImage = global::Licitari.Properties.Resources.icoV;
            panel19.Location = new Point(101, 11);
            panel19.Name = "panel19";
            panel19.Size = new Size(16, 14);
            panel19.TabIndex = 171;

            panel20.BackColor = Color.FromArgb(179, 179, 179);
            panel20.Location = new Point(179, 25);
            panel20.Name = "panel20";
            panel20.Size = new Size(57, 5);
            panel20.TabIndex = 163;

            panel21.BackgroundImage = global::Licitari.Properties.Resources.icoGray;
            panel21.Controls.Add(label37);
            panel21.Location = new Point(155, 16);
            panel21.Name = "panel21";
            panel21.Size = new Size(26, 26);
            panel21.TabIndex = 160;

            label37.AutoSize = true;
            label37.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label37.ForeColor = Color.White;
            label37.Location = new Point(5, 3);
            label37.Name = "label37";
            label37.Size = new Size(16, 17);
            label37.TabIndex = 137;
            label37.Text = "2";

            panel22.BackColor = Color.FromArgb(255, 121, 26);
            panel22.Location = new Point(99, 25);
            panel22.Name = "panel22";
            panel22.Size = new Size(57, 5);
            panel22.TabIndex = 162;

            label38.AutoSize = true;
            label38.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label38.ForeColor = Color.FromArgb(255, 121, 26);
            label38.Location = new Point(54, 45);
            label38.Name = "label38";
            label38.Size = new Size(66, 14);
            label38.TabIndex = 170;
            label38.Text = "Bem Vindo";

            panel23.BackgroundImage = global::Licitari.Properties.Resources.icoOrange2;
            panel23.Controls.Add(label39);
            panel23.Location = new Point(75, 16);
            panel23.Name = "panel23";
            panel23.Size = new Size(26, 26);
            panel23.TabIndex = 169;

            label39.AutoSize = true;
            label39.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label39.ForeColor = Color.White;
            label39.Location = new Point(5, 3);
            label39.Name = "label39";
            label39.Size = new Size(16, 17);
            label39.TabIndex = 137;
            label39.Text = "1";

            label46.AutoSize = true;
            label46.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label46.ForeColor = Color.FromArgb(179, 179, 179);
            label46.Location = new Point(147, 45);
            label46.Name = "label46";
            label46.Size = new Size(43, 14);
            label46.TabIndex = 161;
            label46.Text = "Cidade";

            tabDadosGerais.BackgroundImage = global::Licitari.Properties.Resources.bgOnda;
            tabDadosGerais.BackgroundImageLayout = ImageLayout.None;
            tabDadosGerais.Controls.Add(panel29);
            tabDadosGerais.Controls.Add(panel32);
            tabDadosGerais.Controls.Add(panel2);
            tabDadosGerais.Controls.Add(label10);
            tabDadosGerais.Controls.Add(panel3);
            tabDadosGerais.Controls.Add(panel4);
            tabDadosGerais.Controls.Add(label12);
            tabDadosGerais.Controls.Add(panel5);
            tabDadosGerais.Controls.Add(panel6);
            tabDadosGerais.Controls.Add(label14);
            tabDadosGerais.Controls.Add(panel7);
            tabDadosGerais.Controls.Add(panel8);
            tabDadosGerais.Controls.Add(panel18);
            tabDadosGerais.Controls.Add(label16);
            tabDadosGerais.Controls.Add(panel31);
            tabDadosGerais.Controls.Add(label56);
            tabDadosGerais.Controls.Add(groupBox1);
            tabDadosGerais.Controls.Add(pbCNPJ);
            tabDadosGerais.Controls.Add(label8);
            tabDadosGerais.Controls.Add(pictureBox2);
            tabDadosGerais.Controls.Add(pictureBox1);
            tabDadosGerais.Controls.Add(label7);
            tabDadosGerais.Controls.Add(label6);
            tabDadosGerais.Controls.Add(lblObgIM);
            tabDadosGerais.Controls.Add(mskIM);
            tabDadosGerais.Controls.Add(mskIE);
            tabDadosGerais.Controls.Add(txtEmail);
            tabDadosGerais.Controls.Add(lblIM);
            tabDadosGerais.Controls.Add(lblIE);
            tabDadosGerais.Controls.Add(label18);
            tabDadosGerais.Controls.Add(chkEppME);
            tabDadosGerais.Controls.Add(chkSimples);
            tabDadosGerais.Controls.Add(lblCnpjCpf);
            tabDadosGerais.Controls.Add(label5);
            tabDadosGerais.Controls.Add(mskCnpjCpf);
            tabDadosGerais.Controls.Add(txtRazao);
            tabDadosGerais.Controls.Add(label4);
            tabDadosGerais.Location = new Point(4, 22);
            tabDadosGerais.Name = "tabDadosGerais";
            tabDadosGerais.Padding = new Padding(3);
            tabDadosGerais.Size = new Size(464, 390);
            tabDadosGerais.TabIndex = 1;
            tabDadosGerais.Text = "tabPage2";
            tabDadosGerais.UseVisualStyleBackColor = true;

            panel29.BackColor = Color.FromArgb(255, 121, 26);
            panel29.Location = new Point(99, 25);
            panel29.Name = "panel29";
            panel29.Size = new Size(57, 5);
            panel29.TabIndex = 188;

            panel32.BackgroundImage = global::Licitari.Properties.Resources.icoV;
            panel32.Location = new Point(181, 11);
            panel32.Name = "panel32";
            panel32.Size = new Size(16, 14);
            panel32.TabIndex = 193;

            panel2.BackgroundImage = global::Licitari.Properties.Resources.icoGray;
            panel2.Controls.Add(label9);
            panel2.Location = new Point(392, 16);
            panel2.Name = "panel2";
            panel2.Size = new Size(26, 26);
            panel2.TabIndex = 199;

            label9.AutoSize = true;
            label9.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label9.ForeColor = Color.White;
            label9.Location = new Point(5, 3);
            label9.Name = "label9";
            label9.Size = new Size(16, 17);
            label9.TabIndex = 137;
            label9.Text = "5";

            label10.AutoSize = true;
            label10.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label10.ForeColor = Color.FromArgb(179, 179, 179);
            label10.Location = new Point(392, 45);
            label10.Name = "label10";
            label10.Size = new Size(25, 14);
            label10.TabIndex = 200;
            label10.Text = "Fim";

            panel3.BackColor = Color.FromArgb(179, 179, 179);
            panel3.Location = new Point(339, 25);
            panel3.Name = "panel3";
            panel3.Size = new Size(57, 5);
            panel3.TabIndex = 198;

            panel4.BackgroundImage = global::Licitari.Properties.Resources.icoGray;
            panel4.Controls.Add(label11);
            panel4.Location = new Point(315, 16);
            panel4.Name = "panel4";
            panel4.Size = new Size(26, 26);
            panel4.TabIndex = 196;

            label11.AutoSize = true;
            label11.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label11.ForeColor = Color.White;
            label11.Location = new Point(5, 3);
            label11.Name = "label11";
            label11.Size = new Size(16, 17);
            label11.TabIndex = 137;
            label11.Text = "4";

            label12.AutoSize = true;
            label12.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label12.ForeColor = Color.FromArgb(179, 179, 179);
            label12.Location = new Point(301, 45);
            label12.Name = "label12";
            label12.Size = new Size(59, 14);
            label12.TabIndex = 197;
            label12.Text = "Endereço";

            panel5.BackColor = Color.FromArgb(179, 179, 179);
            panel5.Location = new Point(259, 25);
            panel5.Name = "panel5";
            panel5.Size = new Size(57, 5);
            panel5.TabIndex = 195;

            panel6.BackgroundImage = global::Licitari.Properties.Resources.icoGray;
            panel6.Controls.Add(label13);
            panel6.Location = new Point(235, 16);
            panel6.Name = "panel6";
            panel6.Size = new Size(26, 26);
            panel6.TabIndex = 193;

            label13.AutoSize = true;
            label13.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label13.ForeColor = Color.White;
            label13.Location = new Point(5, 3);
            label13.Name = "label13";
            label13.Size = new Size(16, 17);
            label13.TabIndex = 137;
            label13.Text = "3";

            label14.AutoSize = true;
            label14.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label14.ForeColor = Color.FromArgb(179, 179, 179);
            label14.Location = new Point(213, 45);
            label14.Name = "label14";
            label14.Size = new Size(76, 14);
            label14.TabIndex = 194;
            label14.Text = "Dados Gerais";

            panel7.BackgroundImage = global::Licitari.Properties.Resources.icoV;
            panel7.Location = new Point(101, 11);
            panel7.Name = "panel7";
            panel7.Size = new Size(16, 14);
            panel7.TabIndex = 192;

            panel8.BackColor = Color.FromArgb(255, 121, 26);
            panel8.Location = new Point(179, 25);
            panel8.Name = "panel8";
            panel8.Size = new Size(57, 5);
            panel8.TabIndex = 189;

            panel18.BackgroundImage = global::Licitari.Properties.Resources.icoOrange2;
            panel18.Controls.Add(label15);
            panel18.Location = new Point(155, 16);
            panel18.Name = "panel18";
            panel18.Size = new Size(26, 26);
            panel18.TabIndex = 186;

            label15.AutoSize = true;
            label15.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label15.ForeColor = Color.White;
            label15.Location = new Point(5, 3);
            label15.Name = "label15";
            label15.Size = new Size(16, 17);
            label15.TabIndex = 137;
            label15.Text = "2";

            label16.AutoSize = true;
            label16.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label16.ForeColor = Color.FromArgb(255, 121, 26);
            label16.Location = new Point(54, 45);
            label16.Name = "label16";
            label16.Size = new Size(66, 14);
            label16.TabIndex = 191;
            label16.Text = "Bem Vindo";

            panel31.BackgroundImage = global::Licitari.Properties.Resources.icoOrange2;
            panel31.Controls.Add(label55);
            panel31.Location = new Point(75, 16);
            panel31.Name = "panel31";
            panel31.Size = new Size(26, 26);
            panel31.TabIndex = 190;

            label55.AutoSize = true;
            label55.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label55.ForeColor = Color.White;
            label55.Location = new Point(5, 3);
            label55.Name = "label55";
            label55.Size = new Size(16, 17);
            label55.TabIndex = 137;
            label55.Text = "1";

            label56.AutoSize = true;
            label56.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label56.ForeColor = Color.FromArgb(255, 121, 26);
            label56.Location = new Point(147, 45);
            label56.Name = "label56";
            label56.Size = new Size(43, 14);
            label56.TabIndex = 187;
            label56.Text = "Cidade";

            groupBox1.Controls.Add(pbCPF);
            groupBox1.Controls.Add(mskRgResp);
            groupBox1.Controls.Add(label47);
            groupBox1.Controls.Add(mskCpfResp);
            groupBox1.Controls.Add(txtNomeResp);
            groupBox1.Controls.Add(label43);
            groupBox1.Controls.Add(label44);
            groupBox1.Location = new Point(59, 254);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(373, 70);
            groupBox1.TabIndex = 161;
            groupBox1.TabStop = false;
            groupBox1.Text = "Responsável";

            pbCPF.Image = global::Licitari.Properties.Resources.icoSucess;
            pbCPF.Location = new Point(133, 19);
            pbCPF.Name = "pbCPF";
            pbCPF.Size = new Size(14, 14);
            pbCPF.TabIndex = 161;
            pbCPF.TabStop = false;
            pbCPF.Visible = false;

            mskRgResp.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mskRgResp.HidePromptOnLeave = true;
            mskRgResp.Location = new Point(273, 14);
            mskRgResp.Mask = "9999999999";
            mskRgResp.Name = "mskRgResp";
            mskRgResp.PromptChar = ' ';
            mskRgResp.Size = new Size(94, 20);
            mskRgResp.TabIndex = 1;
            mskRgResp.Tag = "";

            label47.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label47.AutoSize = true;
            label47.Location = new Point(247, 18);
            label47.Name = "label47";
            label47.Size = new Size(23, 13);
            label47.TabIndex = 11;
            label47.Text = "RG";
            label47.TextAlign = ContentAlignment.MiddleRight;

            mskCpfResp.HidePromptOnLeave = true;
            mskCpfResp.Location = new Point(42, 17);
            mskCpfResp.Mask = "999,999,999-99";
            mskCpfResp.Name = "mskCpfResp";
            mskCpfResp.PromptChar = ' ';
            mskCpfResp.Size = new Size(85, 20);
            mskCpfResp.TabIndex = 0;
            mskCpfResp.Tag = "";
            mskCpfResp.TextChanged += new EventHandler(mskCpfResp_TextChanged);

            txtNomeResp.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtNomeResp.Location = new Point(42, 44);
            txtNomeResp.MaxLength = 120;
            txtNomeResp.Name = "txtNomeResp";
            txtNomeResp.Size = new Size(325, 20);
            txtNomeResp.TabIndex = 2;
            txtNomeResp.Tag = "";

            label43.AutoSize = true;
            label43.Location = new Point(7, 48);
            label43.Name = "label43";
            label43.Size = new Size(35, 13);
            label43.TabIndex = 9;
            label43.Text = "Nome";
            label43.TextAlign = ContentAlignment.MiddleRight;

            label44.AutoSize = true;
            label44.Location = new Point(12, 21);
            label44.Name = "label44";
            label44.Size = new Size(27, 13);
            label44.TabIndex = 8;
            label44.Text = "CPF";
            label44.TextAlign = ContentAlignment.MiddleRight;

            pbCNPJ.Image = global::Licitari.Properties.Resources.icoSucess;
            pbCNPJ.Location = new Point(190, 149);
            pbCNPJ.Name = "pbCNPJ";
            pbCNPJ.Size = new Size(14, 14);
            pbCNPJ.TabIndex = 160;
            pbCNPJ.TabStop = false;
            pbCNPJ.Visible = false;

            label8.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label8.AutoSize = true;
            label8.Location = new Point(22, 370);
            label8.Name = "label8";
            label8.Size = new Size(204, 13);
            label8.TabIndex = 135;
            label8.Text = "Todos os campos com (*) são obrigatórios";
            label8.TextAlign = ContentAlignment.MiddleRight;

            pictureBox2.Image = ((Image)(resources.GetObject("pictureBox2.Image")));
            pictureBox2.Location = new Point(6, 368);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(16, 16);
            pictureBox2.TabIndex = 134;
            pictureBox2.TabStop = false;

            pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.Location = new Point(13, 104);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(32, 34);
            pictureBox1.TabIndex = 133;
            pictureBox1.TabStop = false;

            label7.AutoSize = true;
            label7.ForeColor = Color.Navy;
            label7.Location = new Point(437, 175);
            label7.Name = "label7";
            label7.Size = new Size(17, 13);
            label7.TabIndex = 128;
            label7.Text = "(*)";

            label6.AutoSize = true;
            label6.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label6.ForeColor = Color.FromArgb(45, 102, 142);
            label6.Location = new Point(49, 111);
            label6.Name = "label6";
            label6.Size = new Size(157, 17);
            label6.TabIndex = 127;
            label6.Text = "Informe os Dados Gerais";

            lblObgIM.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblObgIM.AutoSize = true;
            lblObgIM.ForeColor = Color.Navy;
            lblObgIM.Location = new Point(437, 228);
            lblObgIM.Name = "lblObgIM";
            lblObgIM.Size = new Size(17, 13);
            lblObgIM.TabIndex = 126;
            lblObgIM.Text = "(*)";

            mskIM.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mskIM.HidePromptOnLeave = true;
            mskIM.Location = new Point(332, 226);
            mskIM.Mask = "999999999999999";
            mskIM.Name = "mskIM";
            mskIM.PromptChar = ' ';
            mskIM.Size = new Size(100, 20);
            mskIM.TabIndex = 8;
            mskIM.Tag = "Inscrição Municipal";

            mskIE.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mskIE.HidePromptOnLeave = true;
            mskIE.Location = new Point(59, 225);
            mskIE.Mask = "999999999999999";
            mskIE.Name = "mskIE";
            mskIE.PromptChar = ' ';
            mskIE.Size = new Size(100, 20);
            mskIE.TabIndex = 7;
            mskIE.Tag = "";

            txtEmail.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtEmail.Location = new Point(59, 199);
            txtEmail.MaxLength = 100;
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new Size(373, 20);
            txtEmail.TabIndex = 4;
            txtEmail.Tag = "";

            lblIM.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblIM.AutoSize = true;
            lblIM.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblIM.Location = new Point(269, 228);
            lblIM.Name = "lblIM";
            lblIM.Size = new Size(58, 13);
            lblIM.TabIndex = 125;
            lblIM.Text = "Insc. Mun.";
            lblIM.TextAlign = ContentAlignment.MiddleRight;

            lblIE.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblIE.AutoSize = true;
            lblIE.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblIE.Location = new Point(0, 229);
            lblIE.Name = "lblIE";
            lblIE.Size = new Size(53, 13);
            lblIE.TabIndex = 124;
            lblIE.Text = "Insc. Est.";
            lblIE.TextAlign = ContentAlignment.MiddleRight;

            label18.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label18.AutoSize = true;
            label18.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label18.Location = new Point(18, 203);
            label18.Name = "label18";
            label18.Size = new Size(35, 13);
            label18.TabIndex = 121;
            label18.Text = "E-mail";

            chkEppME.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkEppME.AutoSize = true;
            chkEppME.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            chkEppME.Location = new Point(299, 146);
            chkEppME.Name = "chkEppME";
            chkEppME.Size = new Size(62, 17);
            chkEppME.TabIndex = 1;
            chkEppME.Text = "EPP/ME";
            chkEppME.UseVisualStyleBackColor = true;
            chkEppME.CheckedChanged += new EventHandler(chkEppME_CheckedChanged);

            chkSimples.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            chkSimples.AutoSize = true;
            chkSimples.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            chkSimples.Location = new Point(371, 146);
            chkSimples.Name = "chkSimples";
            chkSimples.Size = new Size(61, 17);
            chkSimples.TabIndex = 2;
            chkSimples.Text = "Simples";
            chkSimples.UseVisualStyleBackColor = true;
            chkSimples.CheckedChanged += new EventHandler(chkSimples_CheckedChanged);

            lblCnpjCpf.AutoSize = true;
            lblCnpjCpf.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblCnpjCpf.Location = new Point(19, 151);
            lblCnpjCpf.Name = "lblCnpjCpf";
            lblCnpjCpf.Size = new Size(32, 13);
            lblCnpjCpf.TabIndex = 6;
            lblCnpjCpf.Text = "CNPJ";
            lblCnpjCpf.TextAlign = ContentAlignment.MiddleRight;

            label5.AutoSize = true;
            label5.ForeColor = Color.Navy;
            label5.Location = new Point(169, 150);
            label5.Name = "label5";
            label5.Size = new Size(17, 13);
            label5.TabIndex = 8;
            label5.Text = "(*)";

            mskCnpjCpf.HidePromptOnLeave = true;
            mskCnpjCpf.Location = new Point(59, 147);
            mskCnpjCpf.Mask = "99,999,999/9999-99";
            mskCnpjCpf.Name = "mskCnpjCpf";
            mskCnpjCpf.PromptChar = ' ';
            mskCnpjCpf.Size = new Size(108, 20);
            mskCnpjCpf.TabIndex = 0;
            mskCnpjCpf.Tag = "CNPJ";
            mskCnpjCpf.TextChanged += new EventHandler(mskCnpjCpf_TextChanged);

            txtRazao.Location = new Point(59, 173);
            txtRazao.Name = "txtRazao";
            txtRazao.Size = new Size(373, 20);
            txtRazao.TabIndex = 3;
            txtRazao.Tag = "Razão";

            label4.AutoSize = true;
            label4.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label4.Location = new Point(15, 176);
            label4.Name = "label4";
            label4.Size = new Size(37, 13);
            label4.TabIndex = 2;
            label4.Text = "Razão";

            tabEndereco.BackgroundImage = global::Licitari.Properties.Resources.bgOnda;
            tabEndereco.BackgroundImageLayout = ImageLayout.None;
            tabEndereco.Controls.Add(panel35);
            tabEndereco.Controls.Add(panel9);
            tabEndereco.Controls.Add(panel10);
            tabEndereco.Controls.Add(label19);
            tabEndereco.Controls.Add(panel11);
            tabEndereco.Controls.Add(panel12);
            tabEndereco.Controls.Add(label21);
            tabEndereco.Controls.Add(panel13);
            tabEndereco.Controls.Add(panel14);
            tabEndereco.Controls.Add(label23);
            tabEndereco.Controls.Add(panel15);
            tabEndereco.Controls.Add(panel16);
            tabEndereco.Controls.Add(panel17);
            tabEndereco.Controls.Add(panel33);
            tabEndereco.Controls.Add(label25);
            tabEndereco.Controls.Add(panel34);
            tabEndereco.Controls.Add(label58);
            tabEndereco.Controls.Add(label42);
            tabEndereco.Controls.Add(pictureBox9);
            tabEndereco.Controls.Add(label50);
            tabEndereco.Controls.Add(txtNumero);
            tabEndereco.Controls.Add(label51);
            tabEndereco.Controls.Add(label28);
            tabEndereco.Controls.Add(mskCep);
            tabEndereco.Controls.Add(label30);
            tabEndereco.Controls.Add(label35);
            tabEndereco.Controls.Add(txtComplemento);
            tabEndereco.Controls.Add(label27);
            tabEndereco.Controls.Add(label29);
            tabEndereco.Controls.Add(label31);
            tabEndereco.Controls.Add(label32);
            tabEndereco.Controls.Add(mskTelefone);
            tabEndereco.Controls.Add(mskFax);
            tabEndereco.Controls.Add(label33);
            tabEndereco.Controls.Add(txtEndereco);
            tabEndereco.Controls.Add(label34);
            tabEndereco.Controls.Add(txtBairro);
            tabEndereco.Controls.Add(pictureBox3);
            tabEndereco.Controls.Add(label26);
            tabEndereco.Location = new Point(4, 22);
            tabEndereco.Name = "tabEndereco";
            tabEndereco.Size = new Size(464, 390);
            tabEndereco.TabIndex = 2;
            tabEndereco.Text = "tabPage1";
            tabEndereco.UseVisualStyleBackColor = true;

            panel35.BackgroundImage = global::Licitari.Properties.Resources.icoV;
            panel35.Location = new Point(262, 11);
            panel35.Name = "panel35";
            panel35.Size = new Size(16, 14);
            panel35.TabIndex = 305;

            panel9.BackgroundImage = global::Licitari.Properties.Resources.icoV;
            panel9.Location = new Point(181, 11);
            panel9.Name = "panel9";
            panel9.Size = new Size(16, 14);
            panel9.TabIndex = 296;

            panel10.BackgroundImage = global::Licitari.Properties.Resources.icoGray;
            panel10.Controls.Add(label17);
            panel10.Location = new Point(392, 16);
            panel10.Name = "panel10";
            panel10.Size = new Size(26, 26);
            panel10.TabIndex = 303;

            label17.AutoSize = true;
            label17.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label17.ForeColor = Color.White;
            label17.Location = new Point(5, 3);
            label17.Name = "label17";
            label17.Size = new Size(16, 17);
            label17.TabIndex = 137;
            label17.Text = "5";

            label19.AutoSize = true;
            label19.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label19.ForeColor = Color.FromArgb(179, 179, 179);
            label19.Location = new Point(392, 45);
            label19.Name = "label19";
            label19.Size = new Size(25, 14);
            label19.TabIndex = 304;
            label19.Text = "Fim";

            panel11.BackColor = Color.FromArgb(179, 179, 179);
            panel11.Location = new Point(339, 25);
            panel11.Name = "panel11";
            panel11.Size = new Size(57, 5);
            panel11.TabIndex = 302;

            panel12.BackgroundImage = global::Licitari.Properties.Resources.icoGray;
            panel12.Controls.Add(label20);
            panel12.Location = new Point(315, 16);
            panel12.Name = "panel12";
            panel12.Size = new Size(26, 26);
            panel12.TabIndex = 300;

            label20.AutoSize = true;
            label20.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label20.ForeColor = Color.White;
            label20.Location = new Point(5, 3);
            label20.Name = "label20";
            label20.Size = new Size(16, 17);
            label20.TabIndex = 137;
            label20.Text = "4";

            label21.AutoSize = true;
            label21.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label21.ForeColor = Color.FromArgb(179, 179, 179);
            label21.Location = new Point(301, 45);
            label21.Name = "label21";
            label21.Size = new Size(59, 14);
            label21.TabIndex = 301;
            label21.Text = "Endereço";

            panel13.BackColor = Color.FromArgb(179, 179, 179);
            panel13.Location = new Point(259, 25);
            panel13.Name = "panel13";
            panel13.Size = new Size(57, 5);
            panel13.TabIndex = 299;

            panel14.BackgroundImage = global::Licitari.Properties.Resources.icoOrange2;
            panel14.Controls.Add(label22);
            panel14.Location = new Point(235, 16);
            panel14.Name = "panel14";
            panel14.Size = new Size(26, 26);
            panel14.TabIndex = 297;

            label22.AutoSize = true;
            label22.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label22.ForeColor = Color.White;
            label22.Location = new Point(5, 3);
            label22.Name = "label22";
            label22.Size = new Size(16, 17);
            label22.TabIndex = 137;
            label22.Text = "3";

            label23.AutoSize = true;
            label23.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label23.ForeColor = Color.FromArgb(255, 121, 26);
            label23.Location = new Point(213, 45);
            label23.Name = "label23";
            label23.Size = new Size(76, 14);
            label23.TabIndex = 298;
            label23.Text = "Dados Gerais";

            panel15.BackgroundImage = global::Licitari.Properties.Resources.icoV;
            panel15.Location = new Point(101, 11);
            panel15.Name = "panel15";
            panel15.Size = new Size(16, 14);
            panel15.TabIndex = 295;

            panel16.BackColor = Color.FromArgb(255, 121, 26);
            panel16.Location = new Point(179, 25);
            panel16.Name = "panel16";
            panel16.Size = new Size(57, 5);
            panel16.TabIndex = 292;

            panel17.BackgroundImage = global::Licitari.Properties.Resources.icoOrange2;
            panel17.Controls.Add(label24);
            panel17.Location = new Point(155, 16);
            panel17.Name = "panel17";
            panel17.Size = new Size(26, 26);
            panel17.TabIndex = 289;

            label24.AutoSize = true;
            label24.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label24.ForeColor = Color.White;
            label24.Location = new Point(5, 3);
            label24.Name = "label24";
            label24.Size = new Size(16, 17);
            label24.TabIndex = 137;
            label24.Text = "2";

            panel33.BackColor = Color.FromArgb(255, 121, 26);
            panel33.Location = new Point(99, 25);
            panel33.Name = "panel33";
            panel33.Size = new Size(57, 5);
            panel33.TabIndex = 291;

            label25.AutoSize = true;
            label25.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label25.ForeColor = Color.FromArgb(255, 121, 26);
            label25.Location = new Point(54, 45);
            label25.Name = "label25";
            label25.Size = new Size(66, 14);
            label25.TabIndex = 294;
            label25.Text = "Bem Vindo";

            panel34.BackgroundImage = global::Licitari.Properties.Resources.icoOrange2;
            panel34.Controls.Add(label57);
            panel34.Location = new Point(75, 16);
            panel34.Name = "panel34";
            panel34.Size = new Size(26, 26);
            panel34.TabIndex = 293;

            label57.AutoSize = true;
            label57.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label57.ForeColor = Color.White;
            label57.Location = new Point(5, 3);
            label57.Name = "label57";
            label57.Size = new Size(16, 17);
            label57.TabIndex = 137;
            label57.Text = "1";

            label58.AutoSize = true;
            label58.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label58.ForeColor = Color.FromArgb(255, 121, 26);
            label58.Location = new Point(147, 45);
            label58.Name = "label58";
            label58.Size = new Size(43, 14);
            label58.TabIndex = 290;
            label58.Text = "Cidade";

            label42.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label42.AutoSize = true;
            label42.Location = new Point(22, 370);
            label42.Name = "label42";
            label42.Size = new Size(204, 13);
            label42.TabIndex = 288;
            label42.Text = "Todos os campos com (*) são obrigatórios";
            label42.TextAlign = ContentAlignment.MiddleRight;

            pictureBox9.Image = ((Image)(resources.GetObject("pictureBox9.Image")));
            pictureBox9.Location = new Point(6, 368);
            pictureBox9.Name = "pictureBox9";
            pictureBox9.Size = new Size(16, 16);
            pictureBox9.TabIndex = 287;
            pictureBox9.TabStop = false;

            label50.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label50.AutoSize = true;
            label50.ForeColor = Color.Navy;
            label50.Location = new Point(425, 205);
            label50.Name = "label50";
            label50.Size = new Size(17, 13);
            label50.TabIndex = 286;
            label50.Text = "(*)";

            txtNumero.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtNumero.Location = new Point(372, 203);
            txtNumero.MaxLength = 4;
            txtNumero.Name = "txtNumero";
            txtNumero.Size = new Size(53, 20);
            txtNumero.TabIndex = 3;
            txtNumero.Tag = "Número";

            label51.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label51.AutoSize = true;
            label51.Location = new Point(327, 207);
            label51.Name = "label51";
            label51.Size = new Size(44, 13);
            label51.TabIndex = 285;
            label51.Text = "Número";

            label28.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label28.AutoSize = true;
            label28.ForeColor = Color.Navy;
            label28.Location = new Point(166, 233);
            label28.Name = "label28";
            label28.Size = new Size(17, 13);
            label28.TabIndex = 284;
            label28.Text = "(*)";

            mskCep.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mskCep.HidePromptOnLeave = true;
            mskCep.Location = new Point(59, 229);
            mskCep.Mask = "99,999-999";
            mskCep.Name = "mskCep";
            mskCep.PromptChar = ' ';
            mskCep.Size = new Size(107, 20);
            mskCep.TabIndex = 4;
            mskCep.Tag = "CEP";

            label30.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label30.AutoSize = true;
            label30.Location = new Point(30, 233);
            label30.Name = "label30";
            label30.Size = new Size(26, 13);
            label30.TabIndex = 281;
            label30.Text = "Cep";
            label30.TextAlign = ContentAlignment.MiddleRight;

            label35.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label35.AutoSize = true;
            label35.Location = new Point(20, 181);
            label35.Name = "label35";
            label35.Size = new Size(39, 13);
            label35.TabIndex = 280;
            label35.Text = "Compl.";

            txtComplemento.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txtComplemento.Location = new Point(59, 177);
            txtComplemento.MaxLength = 100;
            txtComplemento.Name = "txtComplemento";
            txtComplemento.Size = new Size(365, 20);
            txtComplemento.TabIndex = 1;
            txtComplemento.Tag = "";

            label27.AutoSize = true;
            label27.Location = new Point(5, 153);
            label27.Name = "label27";
            label27.Size = new Size(53, 13);
            label27.TabIndex = 269;
            label27.Text = "Endereço";

            label29.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label29.AutoSize = true;
            label29.ForeColor = Color.Navy;
            label29.Location = new Point(166, 205);
            label29.Name = "label29";
            label29.Size = new Size(17, 13);
            label29.TabIndex = 274;
            label29.Text = "(*)";

            label31.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label31.AutoSize = true;
            label31.ForeColor = Color.Navy;
            label31.Location = new Point(425, 154);
            label31.Name = "label31";
            label31.Size = new Size(17, 13);
            label31.TabIndex = 273;
            label31.Text = "(*)";

            label32.AutoSize = true;
            label32.Location = new Point(7, 259);
            label32.Name = "label32";
            label32.Size = new Size(49, 13);
            label32.TabIndex = 263;
            label32.Text = "Telefone";
            label32.TextAlign = ContentAlignment.MiddleRight;

            mskTelefone.HidePromptOnLeave = true;
            mskTelefone.Location = new Point(59, 255);
            mskTelefone.Mask = "(99)9999-9999";
            mskTelefone.Name = "mskTelefone";
            mskTelefone.PromptChar = ' ';
            mskTelefone.Size = new Size(107, 20);
            mskTelefone.TabIndex = 5;
            mskTelefone.Tag = "";

            mskFax.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mskFax.HidePromptOnLeave = true;
            mskFax.Location = new Point(59, 281);
            mskFax.Mask = "(99)9999-9999";
            mskFax.Name = "mskFax";
            mskFax.PromptChar = ' ';
            mskFax.Size = new Size(107, 20);
            mskFax.TabIndex = 6;

            label33.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label33.AutoSize = true;
            label33.Location = new Point(30, 285);
            label33.Name = "label33";
            label33.Size = new Size(24, 13);
            label33.TabIndex = 261;
            label33.Text = "Fax";
            label33.TextAlign = ContentAlignment.MiddleRight;

            txtEndereco.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtEndereco.Location = new Point(59, 151);
            txtEndereco.MaxLength = 100;
            txtEndereco.Name = "txtEndereco";
            txtEndereco.Size = new Size(366, 20);
            txtEndereco.TabIndex = 0;
            txtEndereco.Tag = "Endereço";

            label34.AutoSize = true;
            label34.Location = new Point(24, 206);
            label34.Name = "label34";
            label34.Size = new Size(34, 13);
            label34.TabIndex = 268;
            label34.Text = "Bairro";

            txtBairro.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtBairro.Location = new Point(59, 203);
            txtBairro.MaxLength = 100;
            txtBairro.Name = "txtBairro";
            txtBairro.Size = new Size(107, 20);
            txtBairro.TabIndex = 2;
            txtBairro.Tag = "Bairro";

            pictureBox3.Image = ((Image)(resources.GetObject("pictureBox3.Image")));
            pictureBox3.Location = new Point(13, 104);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(32, 34);
            pictureBox3.TabIndex = 157;
            pictureBox3.TabStop = false;

            label26.AutoSize = true;
            label26.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label26.ForeColor = Color.FromArgb(45, 102, 142);
            label26.Location = new Point(49, 111);
            label26.Name = "label26";
            label26.Size = new Size(130, 17);
            label26.TabIndex = 156;
            label26.Text = "Informe o Endereço";

            tabFim.BackgroundImage = global::Licitari.Properties.Resources.bgOnda;
            tabFim.BackgroundImageLayout = ImageLayout.None;
            tabFim.Controls.Add(panel39);
            tabFim.Controls.Add(panel41);
            tabFim.Controls.Add(panel44);
            tabFim.Controls.Add(panel46);
            tabFim.Controls.Add(pictureBox10);
            tabFim.Controls.Add(label70);
            tabFim.Controls.Add(label69);
            tabFim.Controls.Add(panel49);
            tabFim.Controls.Add(panel48);
            tabFim.Controls.Add(panel36);
            tabFim.Controls.Add(panel37);
            tabFim.Controls.Add(panel38);
            tabFim.Controls.Add(label60);
            tabFim.Controls.Add(panel40);
            tabFim.Controls.Add(label62);
            tabFim.Controls.Add(panel42);
            tabFim.Controls.Add(label64);
            tabFim.Controls.Add(panel43);
            tabFim.Controls.Add(panel45);
            tabFim.Controls.Add(label66);
            tabFim.Controls.Add(panel47);
            tabFim.Controls.Add(label68);
            tabFim.Location = new Point(4, 22);
            tabFim.Name = "tabFim";
            tabFim.Size = new Size(464, 390);
            tabFim.TabIndex = 4;
            tabFim.Text = "tabPage1";
            tabFim.UseVisualStyleBackColor = true;

            panel39.BackColor = Color.FromArgb(255, 121, 26);
            panel39.Location = new Point(339, 25);
            panel39.Name = "panel39";
            panel39.Size = new Size(57, 5);
            panel39.TabIndex = 319;

            panel41.BackColor = Color.FromArgb(255, 121, 26);
            panel41.Location = new Point(259, 25);
            panel41.Name = "panel41";
            panel41.Size = new Size(57, 5);
            panel41.TabIndex = 316;

            panel44.BackColor = Color.FromArgb(255, 121, 26);
            panel44.Location = new Point(179, 25);
            panel44.Name = "panel44";
            panel44.Size = new Size(57, 5);
            panel44.TabIndex = 309;

            panel46.BackColor = Color.FromArgb(255, 121, 26);
            panel46.Location = new Point(99, 25);
            panel46.Name = "panel46";
            panel46.Size = new Size(57, 5);
            panel46.TabIndex = 308;

            pictureBox10.Image = ((Image)(resources.GetObject("pictureBox10.Image")));
            pictureBox10.Location = new Point(22, 101);
            pictureBox10.Name = "pictureBox10";
            pictureBox10.Size = new Size(32, 34);
            pictureBox10.TabIndex = 327;
            pictureBox10.TabStop = false;

            label70.Location = new Point(19, 148);
            label70.Name = "label70";
            label70.Size = new Size(431, 38);
            label70.TabIndex = 326;
            label70.Text = "Agora você já pode utilizar o Licitari para cadastrar suas propostas. Clique em Finalizar para concluir.";

            label69.AutoSize = true;
            label69.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label69.ForeColor = Color.Black;
            label69.Location = new Point(54, 108);
            label69.Name = "label69";
            label69.Size = new Size(204, 17);
            label69.TabIndex = 325;
            label69.Text = "Cadastro finalizado com sucesso";

            panel49.BackgroundImage = global::Licitari.Properties.Resources.icoV;
            panel49.Location = new Point(418, 11);
            panel49.Name = "panel49";
            panel49.Size = new Size(16, 14);
            panel49.TabIndex = 324;

            panel48.BackgroundImage = global::Licitari.Properties.Resources.icoV;
            panel48.Location = new Point(340, 11);
            panel48.Name = "panel48";
            panel48.Size = new Size(16, 14);
            panel48.TabIndex = 323;

            panel36.BackgroundImage = global::Licitari.Properties.Resources.icoV;
            panel36.Location = new Point(262, 11);
            panel36.Name = "panel36";
            panel36.Size = new Size(16, 14);
            panel36.TabIndex = 322;

            panel37.BackgroundImage = global::Licitari.Properties.Resources.icoV;
            panel37.Location = new Point(181, 11);
            panel37.Name = "panel37";
            panel37.Size = new Size(16, 14);
            panel37.TabIndex = 313;

            panel38.BackgroundImage = global::Licitari.Properties.Resources.icoOrange2;
            panel38.Controls.Add(label59);
            panel38.Location = new Point(392, 16);
            panel38.Name = "panel38";
            panel38.Size = new Size(26, 26);
            panel38.TabIndex = 320;

            label59.AutoSize = true;
            label59.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label59.ForeColor = Color.White;
            label59.Location = new Point(5, 3);
            label59.Name = "label59";
            label59.Size = new Size(16, 17);
            label59.TabIndex = 137;
            label59.Text = "5";

            label60.AutoSize = true;
            label60.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label60.ForeColor = Color.FromArgb(255, 121, 26);
            label60.Location = new Point(392, 45);
            label60.Name = "label60";
            label60.Size = new Size(25, 14);
            label60.TabIndex = 321;
            label60.Text = "Fim";

            panel40.BackgroundImage = global::Licitari.Properties.Resources.icoOrange2;
            panel40.Controls.Add(label61);
            panel40.Location = new Point(315, 16);
            panel40.Name = "panel40";
            panel40.Size = new Size(26, 26);
            panel40.TabIndex = 317;

            label61.AutoSize = true;
            label61.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label61.ForeColor = Color.White;
            label61.Location = new Point(5, 3);
            label61.Name = "label61";
            label61.Size = new Size(16, 17);
            label61.TabIndex = 137;
            label61.Text = "4";

            label62.AutoSize = true;
            label62.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label62.ForeColor = Color.FromArgb(255, 121, 26);
            label62.Location = new Point(301, 45);
            label62.Name = "label62";
            label62.Size = new Size(59, 14);
            label62.TabIndex = 318;
            label62.Text = "Endereço";

            panel42.BackgroundImage = global::Licitari.Properties.Resources.icoOrange2;
            panel42.Controls.Add(label63);
            panel42.Location = new Point(235, 16);
            panel42.Name = "panel42";
            panel42.Size = new Size(26, 26);
            panel42.TabIndex = 314;

            label63.AutoSize = true;
            label63.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label63.ForeColor = Color.White;
            label63.Location = new Point(5, 3);
            label63.Name = "label63";
            label63.Size = new Size(16, 17);
            label63.TabIndex = 137;
            label63.Text = "3";

            label64.AutoSize = true;
            label64.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label64.ForeColor = Color.FromArgb(255, 121, 26);
            label64.Location = new Point(213, 45);
            label64.Name = "label64";
            label64.Size = new Size(76, 14);
            label64.TabIndex = 315;
            label64.Text = "Dados Gerais";

            panel43.BackgroundImage = global::Licitari.Properties.Resources.icoV;
            panel43.Location = new Point(101, 11);
            panel43.Name = "panel43";
            panel43.Size = new Size(16, 14);
            panel43.TabIndex = 312;

            panel45.BackgroundImage = global::Licitari.Properties.Resources.icoOrange2;
            panel45.Controls.Add(label65);
            panel45.Location = new Point(155, 16);
            panel45.Name = "panel45";
            panel45.Size = new Size(26, 26);
            panel45.TabIndex = 306;

            label65.AutoSize = true;
            label65.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label65.ForeColor = Color.White;
            label65.Location = new Point(5, 3);
            label65.Name = "label65";
            label65.Size = new Size(16, 17);
            label65.TabIndex = 137;
            label65.Text = "2";

            label66.AutoSize = true;
            label66.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label66.ForeColor = Color.FromArgb(255, 121, 26);
            label66.Location = new Point(54, 45);
            label66.Name = "label66";
            label66.Size = new Size(66, 14);
            label66.TabIndex = 311;
            label66.Text = "Bem Vindo";

            panel47.BackgroundImage = global::Licitari.Properties.Resources.icoOrange2;
            panel47.Controls.Add(label67);
            panel47.Location = new Point(75, 16);
            panel47.Name = "panel47";
            panel47.Size = new Size(26, 26);
            panel47.TabIndex = 310;

            label67.AutoSize = true;
            label67.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label67.ForeColor = Color.White;
            label67.Location = new Point(5, 3);
            label67.Name = "label67";
            label67.Size = new Size(16, 17);
            label67.TabIndex = 137;
            label67.Text = "1";

            label68.AutoSize = true;
            label68.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            label68.ForeColor = Color.FromArgb(255, 121, 26);
            label68.Location = new Point(147, 45);
            label68.Name = "label68";
            label68.Size = new Size(43, 14);
            label68.TabIndex = 307;
            label68.Text = "Cidade";

            panel1.BackColor = Color.Transparent;
            panel1.Controls.Add(btnFinalizar);
            panel1.Controls.Add(btnAnterior);
            panel1.Controls.Add(btnProximo);
            panel1.Controls.Add(btnCancelar);
            panel1.Location = new Point(180, 394);
            panel1.Name = "panel1";
            panel1.Size = new Size(466, 55);
            panel1.TabIndex = 1;

            btnFinalizar.Enabled = false;
            btnFinalizar.Location = new Point(302, 16);
            btnFinalizar.Name = "btnFinalizar";
            btnFinalizar.Size = new Size(75, 23);
            btnFinalizar.TabIndex = 2;
            btnFinalizar.Text = "&Finalizar";
            btnFinalizar.UseVisualStyleBackColor = true;
            btnFinalizar.Click += new EventHandler(btnFinalizar_Click);

            btnAnterior.Enabled = false;
            btnAnterior.Location = new Point(148, 16);
            btnAnterior.Name = "btnAnterior";
            btnAnterior.Size = new Size(75, 23);
            btnAnterior.TabIndex = 0;
            btnAnterior.Text = "< &Voltar";
            btnAnterior.UseVisualStyleBackColor = true;
            btnAnterior.Click += new EventHandler(btnAnterior_Click);

            btnProximo.Enabled = false;
            btnProximo.Location = new Point(225, 16);
            btnProximo.Name = "btnProximo";
            btnProximo.Size = new Size(75, 23);
            btnProximo.TabIndex = 1;
            btnProximo.Text = "&Próximo >";
            btnProximo.UseVisualStyleBackColor = true;
            btnProximo.Click += new EventHandler(btnProximo_Click);

            btnCancelar.Location = new Point(379, 16);
            btnCancelar.Name = "btnCancelar";
            btnCancelar.Size = new Size(75, 23);
            btnCancelar.TabIndex = 3;
            btnCancelar.Text = "&Cancelar";
            btnCancelar.UseVisualStyleBackColor = true;
            btnCancelar.Click += new EventHandler(btnCancelar_Click);

            pnLogo.BackColor = Color.Transparent;
            pnLogo.Cursor = Cursors.Hand;
            pnLogo.Location = new Point(12, 375);
            pnLogo.Name = "pnLogo";
            pnLogo.Size = new Size(134, 74);
            pnLogo.TabIndex = 2;
            pnLogo.Click += new EventHandler(pnLogo_Click);

            toolTip.IsBalloon = true;

            bgwMunicipio.DoWork += new DoWorkEventHandler(bgwMunicipio_DoWork);
            bgwMunicipio.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwMunicipio_RunWorkerCompleted);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new Size(644, 449);
            this.Controls.Add(pnLogo);
            this.Controls.Add(panel1);
            this.Controls.Add(tabWizard);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWizard";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Seja bem vindo ao Licitari";
            this.Load += new EventHandler(frmWizard_Load);
            this.Shown += new EventHandler(frmWizard_Shown);
            tabWizard.ResumeLayout(false);
            tabInicial.ResumeLayout(false);
            tabInicial.PerformLayout();
            ((ISupportInitialize)(pictureBox5)).EndInit();
            ((ISupportInitialize)(pictureBox4)).EndInit();
            tabMunicipio.ResumeLayout(false);
            tabMunicipio.PerformLayout();
            panel30.ResumeLayout(false);
            panel30.PerformLayout();
            panel28.ResumeLayout(false);
            panel28.PerformLayout();
            panel26.ResumeLayout(false);
            panel26.PerformLayout();
            panel24.ResumeLayout(false);
            pnLoading.ResumeLayout(false);
            pnLoading.PerformLayout();
            ((ISupportInitialize)(pictureBox8)).EndInit();
            ((ISupportInitialize)(gvMunicipio)).EndInit();
            pnConsulta.ResumeLayout(false);
            pnConsulta.PerformLayout();
            ((ISupportInitialize)(pictureBox7)).EndInit();
            ((ISupportInitialize)(pictureBox6)).EndInit();
            panel21.ResumeLayout(false);
            panel21.PerformLayout();
            panel23.ResumeLayout(false);
            panel23.PerformLayout();
            tabDadosGerais.ResumeLayout(false);
            tabDadosGerais.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel6.ResumeLayout(false);
            panel6.PerformLayout();
            panel18.ResumeLayout(false);
            panel18.PerformLayout();
            panel31.ResumeLayout(false);
            panel31.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)(pbCPF)).EndInit();
            ((ISupportInitialize)(pbCNPJ)).EndInit();
            ((ISupportInitialize)(pictureBox2)).EndInit();
            ((ISupportInitialize)(pictureBox1)).EndInit();
            tabEndereco.ResumeLayout(false);
            tabEndereco.PerformLayout();
            panel10.ResumeLayout(false);
            panel10.PerformLayout();
            panel12.ResumeLayout(false);
            panel12.PerformLayout();
            panel14.ResumeLayout(false);
            panel14.PerformLayout();
            panel17.ResumeLayout(false);
            panel17.PerformLayout();
            panel34.ResumeLayout(false);
            panel34.PerformLayout();
            ((ISupportInitialize)(pictureBox9)).EndInit();
            ((ISupportInitialize)(pictureBox3)).EndInit();
            tabFim.ResumeLayout(false);
            tabFim.PerformLayout();
            ((ISupportInitialize)(pictureBox10)).EndInit();
            panel38.ResumeLayout(false);
            panel38.PerformLayout();
            panel40.ResumeLayout(false);
            panel40.PerformLayout();
            panel42.ResumeLayout(false);
            panel42.PerformLayout();
            panel45.ResumeLayout(false);
            panel45.PerformLayout();
            panel47.ResumeLayout(false);
            panel47.PerformLayout();
            panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
