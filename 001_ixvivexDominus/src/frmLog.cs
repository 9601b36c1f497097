using _ixvivex.Dados;
using _ixvivex.Funcoes;
using _ixvivex.Util;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using _ixvivex.Report;
using System.Collections;
using System.Collections.Generic;

namespace _ixvivex.Dominus
{
    public partial class frmLog : DevComponents.DotNetBar.Office2007Form
    {
        private enum Menu { UsuarioOn, UsuarioOff, LogOn, LogOf };

        /// <summary>
        /// Logged-in user passed by the caller. It supplies the company's systems, and its Root
        /// flag and SqGrupoEmpresa shape the user listing filter built for the TODAS operation.
        /// </summary>
        private Usuario usuario;
        /// <summary>
        /// System codes the caller allows. CarregarSistemaDoUsuarioPorEmpresa joins them with "or"
        /// into a row filter over DtSistema, so an empty array leaves every system of the company
        /// listed.
        /// </summary>
        private int[] moduloSistema;
        DataTable DtUsuario = new DataTable();
        /// <summary>
        /// Systems of the company. cbbSistema is bound to its DefaultView, so an index in the combo
        /// is also an index into that view.
        /// </summary>
        DataTable DtSistema = new DataTable();
        /// <summary>
        /// Field mapping returned by Log.getObjetos for the chosen system, one row per logged
        /// field, with columns such as nm_exibicao, nm_tabela, nm_campo, ds_pesquisa, ds_campos,
        /// nm_campos, ds_chave, sg_formulario and ds_tipo. Several methods change its
        /// DefaultView.RowFilter, so each one sets the filter it needs right before reading.
        /// </summary>
        DataTable DtDatabase = new DataTable();
        /// <summary>
        /// Result of the last search and data source of gridConsultaLog. Grid row indexes are used
        /// directly as indexes into DtLog.DefaultView, which holds because the grid shows that same
        /// view.
        /// </summary>
        DataTable DtLog = new DataTable();
        /// <summary>
        /// Detail rows of the log being displayed. GetCamposLogadosPai replaces it on every call,
        /// and GetCamposLogadosFilho reads whatever the last Pai call left, so each Filho call has
        /// to follow its own Pai call.
        /// </summary>
        DataTable DtDadosLog = new DataTable();
        /// <summary>
        /// Company identifier read from AppConfiguracao. It is passed to every Log query and used
        /// by GetValorParametros to pre-fill and hide nu_cnpj fields.
        /// </summary>
        private string NuCnpj = "";
        /// <summary>
        /// Returned by GetValorParametros for dt_ano. While it is empty, dt_ano fields are shown
        /// and filled like any other field.
        /// </summary>
        private string DtAno = "";
        /// <summary>
        /// Selected system code, -1 until a system is chosen. bgDatabase_DoWork reads it on the
        /// worker thread, so it must not change while the worker runs.
        /// </summary>
        private int sqSistema = -1;
        /// <summary>
        /// Database name of the selected system. An empty value makes CarregarMapeamento stop
        /// before the worker starts.
        /// </summary>
        private string dsDatabase = "";

        public frmLog(Usuario usuario, int[] moduloSistema)
        {
            // InitializeComponent has to run first, because the steps below write to cbbSistema,
            // pFiltros and lblEscolha, which it creates.
            InitializeComponent();
            this.usuario = usuario;
            this.moduloSistema = moduloSistema;

            // The company identifier is read once here and kept in NuCnpj for the life of the
            // form.
            AppConfiguracao cfg = new AppConfiguracao();
            NuCnpj = cfg.NuCnpj;

            // Fills cbbSistema and resets the filter panel to the hint label. No system is
            // selected yet, so no mapping is loaded.
            CarregarSistemaDoUsuarioPorEmpresa();
            // Only the eight columns declared in the designer are created, two of them hidden, and
            // each is bound through its DataPropertyName. Extra columns in DtLog, such as
            // nm_tabela or ds_valorChave, get no grid column but can still be read through
            // DtLog.DefaultView.
            gridConsultaLog.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Placeholder handling on focus: when the box holds the literal hint, the text is cleared
        /// and the colour set to black so typing starts on an empty box. Any other text is left as
        /// typed.
        /// </summary>
        private void txtBuscar_Enter(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text == "Pesquise aqui")
            {
                ((TextBox)sender).Text = "";
                ((TextBox)sender).ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Puts the hint text and grey colour back only when the box is left empty. This makes
        /// TextChanged fire with the hint, and the handler below ignores that value.
        /// </summary>
        private void txtBuscar_Leave(object sender, EventArgs e)
        {
            if (((TextBox)sender).Text == "")
            {
                ((TextBox)sender).Text = "Pesquise aqui";
                ((TextBox)sender).ForeColor = SystemColors.ControlDark;
            }

        }

        private void txtBuscarUsuario_TextChanged(object sender, EventArgs e)
        {
            // The placeholder text must never become a filter. The same literal is used in the
            // Enter and Leave handlers and as the designer's initial text, so all of them must
            // change together. Before the first search DtLog has no columns to filter.
            if (txtBuscarUsuario.Text != "Pesquise aqui" && DtLog.Columns.Count > 0)
            {
                // The term is escaped so that quotes and wildcard characters typed by the user are
                // matched literally inside the LIKE patterns below.
                string termo = EscaparValorLike(txtBuscarUsuario.Text);
                // Matches the term anywhere in the user name, the CPF or the operation text. For
                // example, typing 50% gives the pattern '%50[%]%' on each of the three columns.
                DtLog.DefaultView.RowFilter = "(      nm_usuario like('%" + termo + "%') " +
                                        "or  nu_cpf like ('%" + termo + "%') " +
                                        "or  ds_operacao like ('%" + termo + "%')) ";

                // Counts the rows that pass the filter, not DtLog.Rows, so the label matches what
                // the grid shows.
                lblNumRegistros.Text = "Registros: " + (DtLog != null ? DtLog.DefaultView.Count.ToString() : "0");
            }
        }

        /// <summary>
        /// Escapa aspas e caracteres curinga para uso seguro em um filtro LIKE do DataView
        /// </summary>
        private static string EscaparValorLike(string valor)
        {
            // Builds the escaped string one character at a time. An empty input returns an empty
            // string, and in the caller's pattern that becomes '%%', which matches every row.
            string resultado = "";
            foreach (char ch in valor)
            {
                // Brackets and both wildcard characters are wrapped in brackets, so the DataView
                // LIKE treats them as literals. For example, a*b becomes a[*]b, and a'b becomes
                // a''b through the quote branch below.
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                {
                    resultado += "[" + ch + "]";
                }
                else if (ch == '\'')
                {
                    resultado += "''";
                }
                else
                {
                    resultado += ch;
                }
            }
            return resultado;
        }

        private void CarregarDados(int sqSistema)
        {
            // Fills DtUsuario with the users of the given system for the configured company. The
            // result is kept only in that field.
            DtUsuario = Usuario.getUsuarioBySistema(sqSistema, NuCnpj, true);
        }

        /// <summary>
        /// Método que carrega os sistemas que o usuario possui acesso
        /// </summary>
        private void CarregarSistemaDoUsuarioPorEmpresa()
        {
            // The row filter is an or-chain of sq_sistema comparisons. For codes {3, 5} it becomes
            // 'sq_sistema = 3 or sq_sistema = 5'. With no codes it stays empty and the view keeps
            // every system.
            string rowFilter = "";

            for (int i = 0; i < moduloSistema.Length; i++)
            {
                if (rowFilter == "")
                {
                    rowFilter = rowFilter + "sq_sistema = " + moduloSistema[i];
                }
                else
                {
                    rowFilter = rowFilter + " or sq_sistema = " + moduloSistema[i];
                }
            }

            //Carrega os sistemas
            DtSistema = usuario.getSistemaPorEmpresa(NuCnpj);

            DtSistema.DefaultView.RowFilter = rowFilter;
            // Adds a placeholder row through the view. Its empty ds_database would make
            // CarregarMapeamento refuse it with a message.
            DataRowView drv = DtSistema.DefaultView.AddNew();

            drv.BeginEdit();
            drv["ds_database"] = "";
            drv["nm_sistema"] = "Selecione o sistema";
            // The placeholder's code is 0, so int.Parse in cbbSistema_SelectedIndexChanged still
            // reads a number from this row.
            drv["sq_sistema"] = 0;
            drv.EndEdit();

            // The handler is detached while the data source and members are set and the selection
            // is cleared to -1, so binding does not start a mapping load. It is attached again
            // afterwards.
            cbbSistema.SelectedIndexChanged -= cbbSistema_SelectedIndexChanged;
            cbbSistema.DataSource = DtSistema.DefaultView;
            cbbSistema.ValueMember = "ds_database";
            cbbSistema.DisplayMember = "nm_sistema";
            cbbSistema.SelectedIndex = -1;
            cbbSistema.SelectedIndexChanged += cbbSistema_SelectedIndexChanged;

            // Empties the filter panel and puts the designer's hint label back as its only
            // control.
            RemovendoControles(pFiltros);
            pFiltros.Controls.Add(lblEscolha);
        }

        private void cbbSistema_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every change first hides the operation panel, the loading indicator and the search
            // button. They come back only when the worker finishes.
            pOperacao.Visible = false;
            pCarregandoMapa.Visible = false;
            btnBuscar.Visible = false;

            // SelectedIndex is -1 when the selection is cleared, as during construction, and
            // nothing is loaded in that case.
            if (cbbSistema.SelectedIndex > -1 && cbbSistema.SelectedItem != null)
            {
                // The combo is bound to DtSistema.DefaultView, so its index points at the same row
                // of that view.
                sqSistema = int.Parse(DtSistema.DefaultView[cbbSistema.SelectedIndex]["sq_sistema"].ToString());
                dsDatabase = DtSistema.DefaultView[cbbSistema.SelectedIndex]["ds_database"].ToString();
                // The combo stays disabled until the load ends. bgDatabase_RunWorkerCompleted
                // enables it again, and CarregarMapeamento does so at once when there is no
                // database. This keeps sqSistema and dsDatabase unchanged while the worker reads
                // them, and keeps RunWorkerAsync from being called while the worker is busy.
                cbbSistema.Enabled = false;
                CarregarMapeamento();
                // This runs after RunWorkerAsync returns but before the worker completes, because
                // completion is posted to this same UI thread. So the old filter controls give way
                // to the hint label while loading, and RunWorkerCompleted builds the new filters
                // later.
                RemovendoControles(pFiltros);
                pFiltros.Controls.Add(lblEscolha);

                if (DtLog != null && DtLog.Rows.Count > 0)
                {
                    // Old results belong to the previous system, so they are cleared. The grid
                    // stays bound to DtLog and empties along with it.
                    DtLog.Clear();
                }
            }
        }

        #region CarregarDados

        private void CarregarMapeamento()
        {
            // A system without a database cannot be mapped. The combo is enabled again so another
            // system can be picked.
            if (dsDatabase.Equals(""))
            {
                MessageBox.Show("O sistema não possui um Database definido!", "Database!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                cbbSistema.Enabled = true;
                return;
            }
            pCarregandoMapa.Visible = true;
            pOperacao.Visible = false;
            btnBuscar.Visible = false;
            // Starts bgDatabase_DoWork on a worker thread. The result arrives in
            // bgDatabase_RunWorkerCompleted on the UI thread.
            bgDatabase.RunWorkerAsync();
        }
        #endregion

        #region BackGround
        public void bgDatabase_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs off the UI thread and only reads sqSistema and dsDatabase. The DataTable goes
            // back through e.Result, and an exception thrown here reaches the completed handler as
            // e.Error.
            e.Result = Log.getObjetos(sqSistema, dsDatabase);
        }

        private void bgDatabase_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On success the mapping replaces DtDatabase and the default operation is set. The
            // Text TODAS selects the fixed filter layout in CarregarFiltrosPesquisa, and the Tag
            // Todas is the table value btnBuscar_Click passes to Log.ConsultarLog.
            if (e.Error == null)
            {
                DtDatabase = e.Result as DataTable;
                pCarregandoMapa.Visible = false;
                pOperacao.Visible = true;
                pFiltros.Visible = true;
                btnBuscar.Visible = true;
                lblOperacao.Visible = true;
                lblOperacao.Text = "TODAS";
                lblOperacao.Tag = "Todas";
                CarregarFiltrosPesquisa();
            }
            else
            {
                // On failure DtDatabase keeps its previous content, and the filter panel keeps the
                // hint label.
                _ixvivex.Util.Funcoes.TratarExcecao(e.Error);
            }

            // Runs on both success and failure, so the user can always pick a system again.
            cbbSistema.Enabled = true;
        }
        #endregion

        private void tabControl1_Resize(object sender, EventArgs e)
        {
        }
        private void btnListOperacao_Click(object sender, EventArgs e)
        {
            // frmListOperacao lists the operations of sqSistema. When the user confirms, its
            // IndexGrid points at the chosen row of its gridConsulta.
            frmListOperacao frm = new frmListOperacao();
            frm.sqSistema = sqSistema;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                lblOperacao.Visible = false;
                lblOperacao.Text = "";
                lblOperacao.Tag = "";

                // The display name goes into Text, where CarregarFiltrosPesquisa uses it to filter
                // DtDatabase by nm_exibicao. The table name goes into Tag, which btnBuscar_Click
                // passes to Log.ConsultarLog.
                lblOperacao.Text = frm.gridConsulta["nm_exibicao", frm.IndexGrid].Value.ToString();
                lblOperacao.Tag = frm.gridConsulta["nm_tabela", frm.IndexGrid].Value.ToString();

                lblOperacao.Visible = true;

                btnBuscar.Visible = true;
                // Rebuilds the filter panel for the chosen operation.
                CarregarFiltrosPesquisa();
            }
            // The dialog is disposed whether the user confirmed or cancelled.
            frm.Dispose();
        }

        #region Criar_Campos
        private void CarregarFiltrosPesquisa()
        {
            // Needs a loaded mapping. The first block builds the filters of one specific
            // operation. The second block, further down, replaces them with the fixed layout when
            // the operation is TODAS.
            if (DtDatabase != null && DtDatabase.Rows.Count > 0)
            {
                //Carregando os tipos
                DtDatabase.DefaultView.RowFilter = "nm_exibicao = '" + lblOperacao.Text + "'";
                RemovendoControles(pFiltros);
                // An operation name with no mapping rows leaves the panel empty.
                if (DtDatabase.DefaultView.Count > 0)
                {
                    // The descriptor columns repeat on every row of one operation, so the first
                    // row of each distinct list is taken. Each list is pipe-separated and ends
                    // with a pipe: ds_pesquisa holds the searchable field names, nm_campos all
                    // field names in display order, ds_campos 'field:description' pairs, and
                    // ds_chave the key fields.
                    string nmPesquisa = _ixvivex.Util.Funcoes.SelectDistinct(DtDatabase.DefaultView.ToTable(), "ds_pesquisa", "ds_pesquisa").Rows[0]["ds_pesquisa"].ToString();
                    // An operation with no searchable fields gets no filter controls at all, not
                    // even the fixed rows.
                    if (nmPesquisa != "")
                    {
                        string nmDesCampos = _ixvivex.Util.Funcoes.SelectDistinct(DtDatabase.DefaultView.ToTable(), "ds_campos", "ds_campos").Rows[0]["ds_campos"].ToString();
                        string nmCampos = _ixvivex.Util.Funcoes.SelectDistinct(DtDatabase.DefaultView.ToTable(), "nm_campos", "nm_campos").Rows[0]["nm_campos"].ToString();
                        string nmCpsChave = _ixvivex.Util.Funcoes.SelectDistinct(DtDatabase.DefaultView.ToTable(), "ds_chave", "ds_chave").Rows[0]["ds_chave"].ToString();

                        // Each list ends with a pipe, so Split leaves an empty last element. The
                        // loops below stop at Length - 1 to skip it.
                        string[] dsPesquisa = nmPesquisa.Split('|');
                        string[] dsCampos = nmDesCampos.Split('|');
                        string[] nmCamp = nmCampos.Split('|');
                        string[] dsChaves = nmCpsChave.Split('|');

                        // Maps each field name to its description: 'nm_campo:Descrição' gives key
                        // nm_campo with value Descrição. A field name that appears twice makes
                        // Hashtable.Add throw.
                        Hashtable htCampos = new Hashtable();
                        for (int i = 0; i < dsCampos.Length; i++)
                        {
                            if (!dsCampos[i].Equals(""))
                            {
                                htCampos.Add(dsCampos[i].Substring(0, dsCampos[i].IndexOf(':')), dsCampos[i].IndexOf(':') > -1 ? dsCampos[i].Substring(dsCampos[i].IndexOf(':') + 1) : "");
                            }
                        }

                        // Measures the longest ds_campos entry, counting the field name and the
                        // colon as well as the description.
                        int tamanhoTexto = 0;
                        for (int i = 0; i < dsCampos.Length - 1; i++)
                        {
                            tamanhoTexto = dsCampos[i].Length > tamanhoTexto ? dsCampos[i] == "" ? "Sem Texo".Length : dsCampos[i].Length : tamanhoTexto;
                        }

                        // Rows start 5 pixels from the top. Each row adds 25 pixels, or 40 for a
                        // flag group box, which is 35 pixels tall.
                        int Ytela = 5;
                        // Labels start at this X offset, while the input controls are placed at
                        // tamanhoTexto + 20 whatever x is.
                        int Xcamp = pFiltros.Location.X;

                        string indexChave = "-1";
                        // Label width from the longest entry: up to 15 characters gives 80 pixels,
                        // 16 to 20 gives five pixels per character, and anything longer gives 110.
                        // For example, a longest entry 'dt_log:Data do log' has 18 characters and
                        // gives 90.
                        tamanhoTexto = tamanhoTexto <= 15 ? 80 : tamanhoTexto <= 20 ? tamanhoTexto * 5 : 110;


                        // Fixed rows come first: log type at y 5, user at 30 and period at 55, so
                        // mapped fields start at 80. Their names nu_cpf&1, dt_logInicio&4 and
                        // dt_logFim&5 are the names ValidarFiltros, btnBuscar_Click and
                        // GetFiltroBusca look up.
                        CriarCampoTipoLog(pFiltros, Xcamp, Ytela, 0, tamanhoTexto, indexChave, "");
                        Ytela += 25;

                        AppConfiguracao cfg = new AppConfiguracao();
                        // A listing descriptor has the form
                        // 'form[param=value;...]:descriptionColumn'. The two placeholders are
                        // replaced with the company group and the company identifier, and
                        // btnListagem_Click later copies each param into the public field of the
                        // same name on the listing form.
                        string sgFormularioUser = "frmListUsuario[sqGrupoEmpresa=sq_grupoEmpresa;nuCnpj=nu_cnpj]:nm_usuario";
                        sgFormularioUser = sgFormularioUser.Replace("sq_grupoEmpresa", cfg.SqGrupoEmpresa.ToString());
                        sgFormularioUser = sgFormularioUser.Replace("nu_cnpj", NuCnpj);
                        CriarCampoListagem(pFiltros, "nu_cpf&1", "Usuário", Xcamp, ref Ytela, 1, tamanhoTexto, indexChave, "", sgFormularioUser);
                        Ytela += 25;
                        CriarCampoPeriodo(pFiltros, "dt_logInicio&4", "dt_logFim&5", "Período", Xcamp, Ytela, 3, tamanhoTexto, indexChave, "");
                        Ytela += 25;

                        // Only fields that are also listed in ds_pesquisa get a filter. The
                        // control follows the field name and the mapping: dt_ names other than
                        // dt_ano and dt_mes get a date box, fl_ names a yes/no group, fields with
                        // sg_formulario a listing lookup, fields with ds_tipo a combo, and every
                        // other field a text box.
                        for (int i = 0; i < nmCamp.Length - 1; i++)
                        {
                            if (dsPesquisa.Contains(nmCamp[i]))
                            {
                                // A key field carries its own name as indexChave. This becomes the
                                // control's Tag and sends its value to GetFiltroChave instead of
                                // GetFiltroBusca.
                                indexChave = dsChaves.Contains(nmCamp[i]) ? nmCamp[i] : "-1";
                                int tab = 3;
                                // Reads the first mapping row for this field within the current
                                // view. When there is none, the defaults are false, an empty form
                                // and an empty code list.
                                var flOperacao = DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[i] + "'") != null && DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[i] + "'").Length > 0 ? DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[i] + "'")[0]["fl_operacao"].ToString() : false.ToString();
                                bool operacao = Boolean.Parse(flOperacao);

                                string sgFormulario = DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[i] + "'") != null && DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[i] + "'").Length > 0 ? DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[i] + "'")[0]["sg_formulario"].ToString() : "";
                                string dsTipo = DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[i] + "'") != null && DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[i] + "'").Length > 0 ? DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[i] + "'")[0]["ds_tipo"].ToString() : "";

                                if (nmCamp[i].Contains("dt_") && !nmCamp[i].Contains("dt_ano") && !nmCamp[i].Contains("dt_mes"))
                                {
                                    CriarCampoData(pFiltros, nmCamp[i] + "&" + i, htCampos[nmCamp[i]].ToString(), Xcamp, Ytela, tab, tamanhoTexto, indexChave, "");
                                    Ytela += 25;
                                }
                                else if (nmCamp[i].Contains("fl_"))
                                {
                                    CriarCampoFlag(pFiltros, nmCamp[i] + "&" + i, htCampos[nmCamp[i]].ToString(), Xcamp, Ytela, tab, tamanhoTexto, indexChave, null);
                                    Ytela += 40;
                                }
                                else
                                {
                                    if (sgFormulario != null && sgFormulario != "")
                                    {
                                        // CriarCampoListagem, CriarCampoCombo and CriarCampoNormal
                                        // take y by reference so they can pull the row back up 25
                                        // when they hide a pre-filled field. The += 25 that
                                        // follows then leaves the next field on that same row.
                                        CriarCampoListagem(pFiltros, nmCamp[i] + "&" + i, htCampos[nmCamp[i]].ToString(), Xcamp, ref Ytela, tab, tamanhoTexto, indexChave, "", sgFormulario);
                                        Ytela += 25;
                                    }
                                    else if (dsTipo != null && dsTipo != "")
                                    {
                                        CriarCampoCombo(pFiltros, nmCamp[i] + "&" + i, htCampos[nmCamp[i]].ToString(), Xcamp, ref Ytela, tab, tamanhoTexto, indexChave, "", dsTipo);
                                        Ytela += 25;
                                    }
                                    else
                                    {
                                        CriarCampoNormal(pFiltros, nmCamp[i] + "&" + i, htCampos[nmCamp[i]].ToString(), Xcamp, ref Ytela, tab, tamanhoTexto, indexChave, "");
                                        Ytela += 25;
                                    }
                                }
                                tab++;
                            }
                        }

                        // Gives focus to the first text-type filter that exists. Controls.Find
                        // searches the whole form recursively by the generated name, for example
                        // nm_campo&3Filtro for a field at index 3.
                        for (int i = 0; i < nmCamp.Length - 1; i++)
                        {
                            if (!nmCamp[i].Contains("dt_ano") && !nmCamp[i].Contains("dt_mes") && !nmCamp[i].Contains("fl_"))
                            {
                                if (this.Controls.Find(nmCamp[i] + "&" + i + "Filtro", true).Length > 0)
                                {
                                    this.Controls.Find(nmCamp[i] + "&" + i + "Filtro", true)[0].Focus();
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // For the TODAS operation everything built above is discarded and a fixed set is built
            // instead: log type, user, company and period.
            if (DtDatabase != null && DtDatabase.Rows.Count > 0 && lblOperacao.Text == "TODAS")
            {
                RemovendoControles(pFiltros);

                // The fixed labels are short, so the smallest label width, 80, is used.
                int tamanhoTexto = 80;

                int Ytela = 5;
                int Xcamp = pFiltros.Location.X;

                string indexChave = "-1";
                CriarCampoTipoLog(pFiltros, Xcamp, Ytela, 0, tamanhoTexto, indexChave, "");
                Ytela += 25;

                // For a root user the group parameter is left out, so the user listing is filtered
                // by company alone; otherwise both group and company are passed. This branch takes
                // the group from the user object, while the operation branch above takes it from
                // AppConfiguracao.
                string sgFormularioUser = "frmListUsuario" + (!usuario.Root ? "[SqGrupoEmpresa=sq_grupoEmpresa;" : "[") + "NuCnpj=nu_cnpj]:nm_usuario";
                sgFormularioUser = sgFormularioUser.Replace("sq_grupoEmpresa", usuario.SqGrupoEmpresa.ToString());
                sgFormularioUser = sgFormularioUser.Replace("nu_cnpj", NuCnpj);

                CriarCampoListagem(pFiltros, "nu_cpf&1", "Usuário", Xcamp, ref Ytela, 1, tamanhoTexto, indexChave, "", sgFormularioUser);
                Ytela += 25;
                // The CNPJ row is pre-filled from NuCnpj. When NuCnpj is not empty,
                // CriarCampoNormal hides the row and moves y from 55 back to 30; the += 25 brings
                // it to 55 again, and the period takes this row.
                CriarCampoNormal(pFiltros, "nu_cnpj&2", "CNPJ", Xcamp, ref Ytela, 2, tamanhoTexto, indexChave, "");
                Ytela += 25;
                // The period is required in both layouts, which the (*) mark that
                // CriarCampoPeriodo adds for dt_logInicio&4 shows.
                CriarCampoPeriodo(pFiltros, "dt_logInicio&4", "dt_logFim&5", "Período", Xcamp, Ytela, 4, tamanhoTexto, indexChave, "");
                Ytela += 25;
            }
        }

        /// <summary>
        /// Cria a combobox para escolha do tipo de log
        /// </summary>
        public void CriarCampoTipoLog(Panel panel, int x, int y, int tab, int tamanhoTexto, string indexChave, string valor)
        {
            Label lblFiltro = new Label();
            lblFiltro.Name = "tp_log" + "lblFiltro";
            lblFiltro.Text = "Tipo Log";
            lblFiltro.Size = new System.Drawing.Size(tamanhoTexto, 21);
            lblFiltro.Location = new Point(x, y + 1);
            lblFiltro.AutoSize = false;
            lblFiltro.RightToLeft = RightToLeft.Yes;
            panel.Controls.Add(lblFiltro);

            ComboBox cbFiltro = new ComboBox();
            cbFiltro.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFiltro.FormattingEnabled = true;
            cbFiltro.Items.AddRange(new object[] {
                "Todos",
                "Inclusão",
                "Exclusão",
                "Alteração"});
            cbFiltro.Location = new System.Drawing.Point(tamanhoTexto + 20, y);
            // This is a fixed name, so btnBuscar_Click finds the combo by it. Its Tag is not -1,
            // so GetFiltroBusca skips it, and GetFiltroChave skips it by this name.
            cbFiltro.Name = "cbbTipoLog";
            cbFiltro.Size = new System.Drawing.Size(250, 21);
            cbFiltro.TabIndex = tab;
            cbFiltro.SelectedIndex = 0;
            cbFiltro.SelectedItem = cbFiltro.Items[0];
            cbFiltro.Tag = "tp_log";

            panel.Controls.Add(cbFiltro);
        }

        public void CriarBotaoBuscar(int y, int tab)
        {
            Button btnBuscarFiltro = new Button();
            // The 75-pixel button's left edge sits 75 pixels left of the panel centre, so the
            // button ends at the centre. It uses btnBuscar_Click as its handler.
            btnBuscarFiltro.Location = new System.Drawing.Point(pFiltros.Size.Width / 2 - 75, y);
            btnBuscarFiltro.Name = "btnBuscar";
            btnBuscarFiltro.Size = new System.Drawing.Size(75, 23);
            btnBuscarFiltro.TabIndex = tab;
            btnBuscarFiltro.Text = "Buscar";
            btnBuscarFiltro.UseVisualStyleBackColor = true;
            btnBuscarFiltro.Click += new System.EventHandler(this.btnBuscar_Click);
            pFiltros.Controls.Add(btnBuscarFiltro);
        }

        /// <summary>
        /// Cria controles para pesquisa normal
        /// </summary>
        /// <param name="panel">Panel que vai receber os controles</param>
        /// <param name="name">Nome para o campo de pesquisa</param>
        /// <param name="descricao">A descrição que será mostrada ao lado do campo</param>
        /// <param name="x">Ponto X onde o objeto será criado em relação ao panel</param>
        /// <param name="y">Ponto Y onde o objeto será criado em relação ao panel</param>
        /// <param name="tab">Valor do tab index do objeto criado</param>
        /// <param name="tamanhoTexto">Tamanho da caixa de texto para pesquisa</param>
        /// <param name="indexChave">Se for uma chave será armazenado no index do objeto a letra da chave, caso não seja será passado -1</param>
        public void CriarCampoNormal(Panel panel, string name, string descricao, int x, ref int y, int tab, int tamanhoTexto, string indexChave, string valor)
        {
            Label lblFiltro = new Label();
            // Every generated control name starts with the field&index name passed in. This is how
            // Controls.Find and the filter builders locate the control later.
            lblFiltro.Name = name + "lblFiltro";
            lblFiltro.Text = descricao == "" ? "Sem Descrição" : descricao;
            lblFiltro.Size = new System.Drawing.Size(tamanhoTexto, 21);
            lblFiltro.Location = new Point(x, y + 1);
            lblFiltro.AutoSize = false;
            lblFiltro.RightToLeft = RightToLeft.Yes;
            panel.Controls.Add(lblFiltro);

            TextBox txtFiltro = new TextBox();
            txtFiltro.Name = name + "Filtro";
            // A value that GetValorParametros knows for the field comes before valor; valor is
            // used only when that lookup is empty, as the line below shows.
            txtFiltro.Text = GetValorParametros(name.Substring(0, name.IndexOf("&")));
            txtFiltro.Location = new Point(tamanhoTexto + 20, y);
            txtFiltro.Size = new System.Drawing.Size(250, 21);
            txtFiltro.TabIndex = tab;
            // Tag -1 marks an ordinary field. Any other Tag holds the key field name and sends the
            // value to GetFiltroChave.
            txtFiltro.Tag = indexChave != "-1" ? indexChave : "-1";
            txtFiltro.Text = txtFiltro.Text == "" ? valor : txtFiltro.Text;
            // The log display panels reuse this builder with the logged value, and there the box
            // is read-only.
            if (panel != pFiltros)
            {
                txtFiltro.ReadOnly = true;
            }
            panel.Controls.Add(txtFiltro);

            Label lblChave = new Label();
            PictureBox pic = new PictureBox();
            // A key field gets a key icon to the right of the 250-pixel text box.
            if (!txtFiltro.Tag.Equals("-1"))
            {
                pic.Image = Properties.Resources.imgKey2;
                pic.Location = new Point(tamanhoTexto + 273, y + 2);
                pic.Name = name + "Chave";
                pic.Size = new System.Drawing.Size(tamanhoTexto, 21);
                pic.TabStop = false;
                panel.Controls.Add(pic);
            }
            // A field pre-filled from GetValorParametros is hidden and y is moved back 25, so the
            // caller's next += 25 reuses this row. The hidden text box stays in the panel with its
            // value.
            if (GetValorParametros(name.Substring(0, name.IndexOf("&"))) != "" && txtFiltro.Text != "")
            {
                txtFiltro.Visible = false;
                lblChave.Visible = false;
                lblFiltro.Visible = false;
                pic.Visible = false;
                y = y - 25;
            }
        }

        /// <summary>
        /// Cria controles de pesquisa para um formulario de listagem
        /// </summary>
        /// <param name="panel">Panel que vai receber os controles</param>
        /// <param name="name">Nome para o campo de pesquisa</param>
        /// <param name="descricao">A descrição que será mostrada ao lado do campo</param>
        /// <param name="x">Ponto X onde o objeto será criado em relação ao panel</param>
        /// <param name="y">Ponto Y onde o objeto será criado em relação ao panel</param>
        /// <param name="tab">Valor do tab index do objeto criado</param>
        /// <param name="tamanhoTexto">Tamanho da caixa de texto para pesquisa</param>
        /// <param name="indexChave">Se for uma chave será armazenado no index do objeto a letra da chave, caso não seja será passado -1</param>
        public void CriarCampoListagem(Panel panel, string name, string descricao, int x, ref int y, int tab, int tamanhoTexto, string indexChave, string valor, string sgFormulario)
        {
            Label lblFiltro = new Label();
            lblFiltro.Name = name + "lblFiltro";
            lblFiltro.Text = descricao == "" ? "Sem Descrição" : descricao;
            lblFiltro.Size = new System.Drawing.Size(tamanhoTexto, 21);
            lblFiltro.Location = new Point(x, y + 1);
            lblFiltro.AutoSize = false;
            lblFiltro.RightToLeft = RightToLeft.Yes;
            panel.Controls.Add(lblFiltro);

            TextBox txtFiltro = new TextBox();
            txtFiltro.Name = name + "Filtro";
            txtFiltro.Text = GetValorParametros(name.Substring(0, name.IndexOf("&")));
            txtFiltro.Location = new Point(tamanhoTexto + 20, y);
            // Narrower than the plain text box to leave room for the key icon, the delete and list
            // buttons and the description label.
            txtFiltro.Size = new System.Drawing.Size(125, 21);
            txtFiltro.TabIndex = tab;
            txtFiltro.Tag = indexChave != "-1" ? indexChave : "-1";
            txtFiltro.Text = txtFiltro.Text == "" ? valor : txtFiltro.Text;
            panel.Controls.Add(txtFiltro);
            // x now tracks the right end of the text box, tamanhoTexto + 20 + 125. With
            // tamanhoTexto 80, x is 225, so the list button lands at 226, the delete button at 248
            // and the description label at 274; a key icon pushes all of them 65 pixels further
            // right.
            x = tamanhoTexto + 145;

            Label lblChave = new Label();
            PictureBox pic = new PictureBox();
            if (!txtFiltro.Tag.Equals("-1"))
            {
                pic.Image = Properties.Resources.imgKey2;
                pic.Location = new Point(x + 65, y + 2);
                pic.Name = name + "Chave";
                pic.Size = new System.Drawing.Size(tamanhoTexto, 21);
                pic.TabStop = false;
                panel.Controls.Add(pic);
                x += 65;
            }
            Button btnExcluir = new Button();
            btnExcluir.BackgroundImage = Properties.Resources.btnExcluir;
            btnExcluir.BackgroundImageLayout = ImageLayout.Center;
            btnExcluir.FlatAppearance.BorderSize = 0;
            btnExcluir.Location = new Point(x + 23, y - 2);
            btnExcluir.Name = "btnExcluir";
            btnExcluir.Size = new System.Drawing.Size(21, 23);
            btnExcluir.TabIndex = 239;
            btnExcluir.TabStop = false;
            btnExcluir.UseVisualStyleBackColor = true;
            // The Tag holds the field&index name so btnExcluir_Click can find this field's text
            // box and description label.
            btnExcluir.Tag = name;
            btnExcluir.Click += new EventHandler(this.btnExcluir_Click);
            panel.Controls.Add(btnExcluir);

            // Same rule as CriarCampoNormal: a pre-filled field is hidden, y moves back 25, and no
            // list button or label is created.
            if (GetValorParametros(name.Substring(0, name.IndexOf("&"))) != "" && txtFiltro.Text != "")
            {
                txtFiltro.Visible = false;
                lblChave.Visible = false;
                lblFiltro.Visible = false;
                pic.Visible = false;
                y = y - 25;
            }
            else if (sgFormulario != "")
            {
                Button btnListOperacao = new Button();
                btnListOperacao.AutoSize = true;
                btnListOperacao.BackgroundImage = Properties.Resources.btnList;
                btnListOperacao.BackgroundImageLayout = ImageLayout.Stretch;
                btnListOperacao.Location = new Point(x + 1, y - 2);
                btnListOperacao.Name = "btnListOperacao";
                btnListOperacao.Size = new System.Drawing.Size(23, 23);
                btnListOperacao.TabIndex = 250;
                btnListOperacao.TabStop = false;
                btnListOperacao.UseVisualStyleBackColor = true;
                // Packs five colon-separated parts for btnListagem_Click: the descriptor's form
                // part, its description column, the field name before the ampersand, the text box
                // name and the label name. For the user filter this gives
                // 'frmListUsuario[...]:nm_usuario:nu_cpf:nu_cpf&1Filtro:nu_cpf&1ListagemFiltro'.
                // So the descriptor must contain exactly one colon, between the form part and the
                // description column.
                btnListOperacao.Tag = sgFormulario + ":" + name.Substring(0, name.IndexOf("&")) + ":" + name + "Filtro" + ":" + name + "ListagemFiltro";
                btnListOperacao.Click += new EventHandler(this.btnListagem_Click);
                panel.Controls.Add(btnListOperacao);

                Label lblListagem = new Label();
                lblListagem.AutoSize = true;
                lblListagem.Location = new Point(x + 49, y + 3);
                lblListagem.Name = name + "ListagemFiltro";
                lblListagem.Size = new System.Drawing.Size(x + 39, 13);
                lblListagem.TabIndex = 238;
                lblListagem.Tag = "";
                lblListagem.Text = "Listagem Padrão";
                // Stays hidden until a listing choice fills it with the description.
                lblListagem.Visible = false;
                panel.Controls.Add(lblListagem);
            }
        }

        /// <summary>
        /// Método usado para limpar cada controle de listagem
        /// </summary>
        private void btnExcluir_Click(object sender, EventArgs e)
        {
            // Both lookups use the Tag set in CriarCampoListagem. Controls.Find searches the whole
            // form and the first control with that name is taken.
            TextBox txtFiltro = (TextBox)this.Controls.Find(((Button)sender).Tag.ToString() + "Filtro", true)[0];
            txtFiltro.Text = "";
            Label lblListagem = (Label)this.Controls.Find(((Button)sender).Tag.ToString() + "ListagemFiltro", true)[0];
            lblListagem.Text = "";
        }

        /// <summary>
        /// Método que retorna o valor de um campo no painel de pesquisa para preenchimento automático
        /// </summary>
        /// <param name="name">Nome do campo que deseja o valor</param>
        private string GetValorParametros(string name)
        {
            // Only nu_cnpj and dt_ano have form-level values. Any other name returns an empty
            // string, which the builders read as "not pre-filled" and the child grids as "keep the
            // column visible".
            switch (name)
            {
                case "nu_cnpj":
                    return NuCnpj;
                case "dt_ano":
                    return DtAno;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Cria controles para pesquisa por datas
        /// </summary>
        /// <param name="panel">Panel que vai receber os controles</param>
        /// <param name="name">Nome para o campo de pesquisa</param>
        /// <param name="descricao">A descrição que será mostrada ao lado do campo</param>
        /// <param name="x">Ponto X onde o objeto será criado em relação ao panel</param>
        /// <param name="y">Ponto Y onde o objeto será criado em relação ao panel</param>
        /// <param name="tab">Valor do tab index do objeto criado</param>
        /// <param name="tamanhoTexto">Tamanho da caixa de texto para pesquisa</param>
        /// <param name="indexChave">Se for uma chave será armazenado no index do objeto a letra da chave, caso não seja será passado -1</param>
        public void CriarCampoData(Panel panel, string name, string descricao, int x, int y, int tab, int tamanhoTexto, string indexChave, string valor)
        {
            Label lblFiltro = new Label();
            lblFiltro.Name = name + "lblFiltro";
            lblFiltro.Text = descricao == "" ? "Sem Descrição" : descricao;
            lblFiltro.Size = new System.Drawing.Size(tamanhoTexto, 21);
            lblFiltro.Location = new Point(x, y + 1);
            lblFiltro.AutoSize = false;
            lblFiltro.RightToLeft = RightToLeft.Yes;
            panel.Controls.Add(lblFiltro);

            // A masked date box. Its Text includes the mask, so callers strip it with
            // RetiraMascara to see whether anything was typed.
            MaskDate.txtData txtFiltro = new MaskDate.txtData();
            txtFiltro.BackColor = Color.Transparent;
            txtFiltro.Location = new Point(tamanhoTexto + 20, y);
            txtFiltro.Name = name + "Filtro";
            if (panel != pFiltros)
            {
                txtFiltro.ReadOnly = true;
            }
            txtFiltro.Size = new System.Drawing.Size(94, 21);
            txtFiltro.TabIndex = tab;
            txtFiltro.Tag = indexChave != "-1" ? indexChave : "-1";
            txtFiltro.ValidaFeriado = false;
            txtFiltro.VisibleCalendar = false;
            // valor is empty for a search filter and holds the logged date when a log is
            // displayed.
            txtFiltro.Text = valor;
            panel.Controls.Add(txtFiltro);

            // A key date field gets a (*) mark to the right of the 94-pixel box, at tamanhoTexto +
            // 115.
            if (!txtFiltro.Tag.Equals("-1"))
            {
                Label lblCampoObrigatorio = new Label();
                lblCampoObrigatorio.AutoSize = true;
                lblCampoObrigatorio.Name = name + "lblFiltro";
                lblCampoObrigatorio.Text = "(*)";
                lblCampoObrigatorio.ForeColor = Color.Navy;
                lblCampoObrigatorio.Size = new System.Drawing.Size(tamanhoTexto, 21);
                lblCampoObrigatorio.Location = new Point(tamanhoTexto + 115, y + 2);
                panel.Controls.Add(lblCampoObrigatorio);
            }
        }

        /// <summary>
        /// Cria controles para pesquisa por período de datas
        /// </summary>
        /// <param name="panel">Panel que vai receber os controles</param>
        /// <param name="descricao">A descrição que será mostrada ao lado do campo</param>
        /// <param name="x">Ponto X onde o objeto será criado em relação ao panel</param>
        /// <param name="y">Ponto Y onde o objeto será criado em relação ao panel</param>
        /// <param name="tab">Valor do tab index do objeto criado</param>
        /// <param name="tamanhoTexto">Tamanho da caixa de texto para pesquisa</param>
        /// <param name="indexChave">Se for uma chave será armazenado no index do objeto a letra da chave, caso não seja será passado -1</param>
        public void CriarCampoPeriodo(Panel panel, string nameInicio, string nameFim, string descricao, int x, int y, int tab, int tamanhoTexto, string indexChave, string valor)
        {
            // Lays out the start box, the letter a and the end box on one row: the start box at
            // tamanhoTexto + 20, the a at + 117 and the end box at + 136, each box 94 pixels wide.
            Label lblFiltro = new Label();
            lblFiltro.Name = nameInicio + "lblFiltro";
            lblFiltro.Text = descricao == "" ? "Sem Descrição" : descricao;
            lblFiltro.Size = new System.Drawing.Size(tamanhoTexto, 21);
            lblFiltro.Location = new Point(x, y + 1);
            lblFiltro.AutoSize = false;
            lblFiltro.RightToLeft = RightToLeft.Yes;
            panel.Controls.Add(lblFiltro);

            MaskDate.txtData txtFiltro = new MaskDate.txtData();
            txtFiltro.BackColor = Color.Transparent;
            txtFiltro.Location = new Point(tamanhoTexto + 20, y);
            txtFiltro.Name = nameInicio + "Filtro";
            if (panel != pFiltros)
            {
                txtFiltro.ReadOnly = true;
            }
            txtFiltro.Size = new System.Drawing.Size(94, 21);
            txtFiltro.TabIndex = tab;
            txtFiltro.Tag = indexChave != "-1" ? indexChave : "-1";
            txtFiltro.ValidaFeriado = false;
            txtFiltro.VisibleCalendar = false;
            txtFiltro.Text = valor;
            panel.Controls.Add(txtFiltro);

            Label lblA = new Label();
            lblA.AutoSize = true;
            lblA.Name = nameInicio + "lblFiltro";
            lblA.Text = "a";
            lblA.Size = new System.Drawing.Size(3, 21);
            lblA.Location = new Point(tamanhoTexto + 117, y + 3);
            panel.Controls.Add(lblA);

            MaskDate.txtData txtFim = new MaskDate.txtData();
            txtFim.BackColor = Color.Transparent;
            txtFim.Location = new Point(tamanhoTexto + 136, y);
            // Only the end box takes nameFim. The start box, the a label and any (*) mark all take
            // names built from nameInicio.
            txtFim.Name = nameFim + "Filtro";
            if (panel != pFiltros)
            {
                txtFim.ReadOnly = true;
            }
            txtFim.Size = new System.Drawing.Size(94, 21);
            // Both boxes share one TabIndex.
            txtFim.TabIndex = tab;
            txtFim.Tag = indexChave != "-1" ? indexChave : "-1";
            txtFim.ValidaFeriado = false;
            txtFim.VisibleCalendar = false;
            txtFim.Text = valor;
            panel.Controls.Add(txtFim);

            // The log period is always marked as required, in line with ValidarFiltros, which
            // rejects a search without both dates.
            if (!txtFiltro.Tag.Equals("-1") || nameInicio == "dt_logInicio&4")
            {
                Label lblCampoObrigatorio = new Label();
                lblCampoObrigatorio.AutoSize = true;
                lblCampoObrigatorio.Name = nameInicio + "lblFiltro";
                lblCampoObrigatorio.Text = "(*)";
                lblCampoObrigatorio.ForeColor = Color.Navy;
                lblCampoObrigatorio.Size = new System.Drawing.Size(6, 21);
                lblCampoObrigatorio.Location = new Point(tamanhoTexto + 231, y + 3);
                panel.Controls.Add(lblCampoObrigatorio);
            }
        }

        /// <summary>
        /// Cria controles para pesquisa por flags
        /// </summary>
        /// <param name="panel">Panel que vai receber os controles</param>
        /// <param name="name">Nome para o campo de pesquisa</param>
        /// <param name="descricao">A descrição que será mostrada ao lado do campo</param>
        /// <param name="x">Ponto X onde o objeto será criado em relação ao panel</param>
        /// <param name="y">Ponto Y onde o objeto será criado em relação ao panel</param>
        /// <param name="tab">Valor do tab index do objeto criado</param>
        /// <param name="tamanhoTexto">Tamanho da caixa de texto para pesquisa</param>
        /// <param name="indexChave">Se for uma chave será armazenado no index do objeto a letra da chave, caso não seja será passado -1</param>
        public void CriarCampoFlag(Panel panel, string name, string descricao, int x, int y, int tab, int tamanhoTexto, string indexChave, string valor)
        {
            RadioButton rbSim = new RadioButton();
            rbSim.AutoSize = true;
            rbSim.Location = new System.Drawing.Point(6, 15);
            rbSim.Name = name + "FiltroSim";
            rbSim.Size = new System.Drawing.Size(45, 17);
            rbSim.TabIndex = 1;
            rbSim.TabStop = true;
            rbSim.Text = "Sim";
            rbSim.UseVisualStyleBackColor = true;
            rbSim.Checked = valor != null ? valor.Equals("1") || valor.Equals("True") : false;
            if (panel != pFiltros)
            {
                rbSim.Enabled = false;
            }


            RadioButton rbNao = new RadioButton();
            rbNao.AutoSize = true;
            rbNao.Location = new System.Drawing.Point(rbSim.Location.X + 50, 15);
            rbNao.Name = name + "FiltroNao";
            rbNao.Size = new System.Drawing.Size(45, 17);
            rbNao.TabIndex = 2;
            rbNao.TabStop = true;
            rbNao.Text = "Não";
            rbNao.UseVisualStyleBackColor = true;
            rbNao.Checked = valor != null ? valor.Equals("1") || valor.Equals("True") || valor.Equals("") ? false : true : false;
            if (panel != pFiltros)
            {
                rbNao.Enabled = false;
            }

            RadioButton rbTodos = new RadioButton();
            if (valor == null)
            {
                rbTodos = new RadioButton();
                rbTodos.AutoSize = true;
                rbTodos.Location = new System.Drawing.Point(rbNao.Location.X + 50, 15);
                rbTodos.Name = name + "FiltroTodos";
                rbTodos.Size = new System.Drawing.Size(45, 17);
                rbTodos.TabIndex = 3;
                rbTodos.TabStop = true;
                rbTodos.Text = "Todos";
                rbTodos.UseVisualStyleBackColor = true;
                rbTodos.Checked = rbSim.Checked || rbNao.Checked ? false : true;
            }

            GroupBox gbLabel = new GroupBox();
            gbLabel.Controls.Add(rbSim);
            gbLabel.Controls.Add(rbNao);
            if (valor == null)
            {
                gbLabel.Controls.Add(rbTodos);
            }
            gbLabel.Location = new System.Drawing.Point(x, y);
            // Named field&index plus GBFiltro. GetFiltroBusca and GetFiltroChave take the field
            // name from the part before the ampersand and the radio state from the FiltroSim and
            // FiltroNao suffixes.
            gbLabel.Name = name + "GBFiltro";
            // The width grows with the label width so the group box spans both the label column
            // and the input column.
            gbLabel.Size = new System.Drawing.Size(367 + tamanhoTexto, 35);
            gbLabel.TabIndex = tab;
            gbLabel.Tag = indexChave != "-1" ? indexChave : "-1";
            gbLabel.TabStop = false;
            gbLabel.Text = descricao;

            if (!gbLabel.Tag.Equals("-1"))
            {
                Label lblCampoObrigatorio = new Label();
                lblCampoObrigatorio.AutoSize = true;
                lblCampoObrigatorio.Name = name + "lblGBFiltro";
                lblCampoObrigatorio.Text = "(*)";
                lblCampoObrigatorio.ForeColor = Color.Navy;
                lblCampoObrigatorio.Size = new System.Drawing.Size(tamanhoTexto, 21);
                lblCampoObrigatorio.Location = new Point(367 + tamanhoTexto + 5, y + 2);
                panel.Controls.Add(lblCampoObrigatorio);
            }

            panel.Controls.Add(gbLabel);
        }

        /// <summary>
        /// Cria controles para pesquisa comboBox
        /// </summary>
        /// <param name="panel">Panel que vai receber os controles</param>
        /// <param name="name">Nome para o campo de pesquisa</param>
        /// <param name="descricao">A descrição que será mostrada ao lado do campo</param>
        /// <param name="x">Ponto X onde o objeto será criado em relação ao panel</param>
        /// <param name="y">Ponto Y onde o objeto será criado em relação ao panel</param>
        /// <param name="tab">Valor do tab index do objeto criado</param>
        /// <param name="tamanhoTexto">Tamanho da caixa de texto para pesquisa</param>
        /// <param name="indexChave">Se for uma chave será armazenado no index do objeto a letra da chave, caso não seja será passado -1</param>
        public void CriarCampoCombo(Panel panel, string name, string descricao, int x, ref int y, int tab, int tamanhoTexto, string indexChave, string valor, string dsTipo)
        {
            Label lblFiltro = new Label();
            lblFiltro.Name = name + "lblFiltro";
            lblFiltro.Text = descricao == "" ? "Sem Descrição" : descricao;
            lblFiltro.Size = new System.Drawing.Size(tamanhoTexto, 21);
            lblFiltro.Location = new Point(x, y + 1);
            lblFiltro.AutoSize = false;
            lblFiltro.RightToLeft = RightToLeft.Yes;
            panel.Controls.Add(lblFiltro);

            ComboBox cbFiltro = new ComboBox();
            cbFiltro.DropDownStyle = ComboBoxStyle.DropDownList;
            cbFiltro.FormattingEnabled = true;
            // dsTipo holds 'code:description|' pairs. With 'A:Ativo|I:Inativo|' the split gives 'A
            // - Ativo', 'I - Inativo' and an empty last item. The filter builders later read the
            // code as the text before ' - '.
            string[] items = dsTipo.Replace(":", " - ").Split('|');
            // The first item stands for no filter. The builders skip any item whose first
            // character is T.
            cbFiltro.Items.Add("T - Todos");
            cbFiltro.Items.AddRange(items);
            cbFiltro.Location = new System.Drawing.Point(tamanhoTexto + 20, y);
            cbFiltro.Name = name + "cbbFiltro";
            cbFiltro.Size = new System.Drawing.Size(250, 21);
            cbFiltro.TabIndex = tab;
            cbFiltro.SelectedIndex = 0;
            cbFiltro.SelectedItem = cbFiltro.Items[0];
            cbFiltro.Items.RemoveAt(items.Length);
            cbFiltro.Tag = indexChave != "-1" ? indexChave : "-1";

            panel.Controls.Add(cbFiltro);
        }
        #endregion

        #region Remover_Controles
        /// <summary>
        /// Método que remove todos os controles de um determinado panel
        /// </summary>
        private void RemovendoControles(Control c)
        {
            // Repeats passes until the container is empty. A TabControl child is emptied by a
            // recursive call, a TabPage is removed from its TabControl's TabPages, and any other
            // control is removed through RemoveByKey with its Name.
            while (c.Controls.Count > 0)
            {
                foreach (Control co in c.Controls)
                {
                    if (co is TabControl)
                    {
                        RemovendoControles(co);
                    }
                    else if (co is TabPage)
                    {
                        ((TabControl)c).TabPages.Remove((TabPage)co);
                    }
                    else
                    {
                        // RemoveByKey removes the first child with that name, and generated
                        // controls can share names (for example the label and the letter a of a
                        // period, or every btnExcluir). The outer while keeps going until none are
                        // left.
                        c.Controls.RemoveByKey(co.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Método que remove todos os controles de um determinado panel menos os contidos no parametro c2
        /// </summary>
        private void RemovendoControles(Control c, Control c2)
        {
            // Clears the container but keeps the control named like c2. A TabControl child is
            // always visited and emptied of its pages, even when it is c2. GetCamposLogadosFilho
            // uses this to drop the old tabs while keeping tabFilhos or the compare tab controls
            // in place.
            foreach (Control co in c.Controls)
            {
                if (co.Name != c2.Name || (co is TabControl))
                {
                    if (co is TabControl)
                    {
                        RemovendoControles(co);
                    }
                    else if (co is TabPage)
                    {
                        ((TabControl)c).TabPages.Remove((TabPage)co);
                    }
                    else
                    {
                        c.Controls.RemoveByKey(co.Name);
                    }
                }
            }
        }
        #endregion

        #region Validações

        private bool ValidarFiltros()
        {
            // A date that is empty once the mask is removed counts as empty; otherwise the text is
            // kept with its mask for parsing.
            string dtInicio = _ixvivex.Util.Funcoes.RetiraMascara(((MaskDate.txtData)this.Controls.Find("dt_logInicio&4Filtro", true)[0]).Text).Equals("") ? "" : ((MaskDate.txtData)this.Controls.Find("dt_logInicio&4Filtro", true)[0]).Text;
            string dtFim = _ixvivex.Util.Funcoes.RetiraMascara(((MaskDate.txtData)this.Controls.Find("dt_logFim&5Filtro", true)[0]).Text).Equals("") ? "" : ((MaskDate.txtData)this.Controls.Find("dt_logFim&5Filtro", true)[0]).Text;
            // dt_log&3Filtro exists only when the operation maps a dt_log field at index 3.
            // Without that control, the single-date value is empty.
            string dtLog = this.Controls.Find("dt_log&3Filtro", true).Length > 0 ? ((MaskDate.txtData)this.Controls.Find("dt_log&3Filtro", true)[0]).Text : "";
            dtLog = _ixvivex.Util.Funcoes.RetiraMascara(dtLog).Equals("") ? "" : dtLog;

            // A single log date and a period cannot be used together.
            if ((dtInicio != "" || dtFim != "") && dtLog != "")
            {
                MessageBox.Show("Escolha apenas um filtro por Data!", "Validação Filtro", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }


            // Rules in order: both dates must be present, both must parse with DateTime.Parse, and
            // the end may not come before the start, while equal dates pass. With no period at
            // all, the else branch rejects the search, so every search needs both dates.
            if (dtInicio != "" || dtFim != "")
            {
                if (dtFim == "")
                {
                    MessageBox.Show("Informe a data fim do período!", "Validação Período", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ((MaskDate.txtData)this.Controls.Find("dt_logFim&5Filtro", true)[0]).Focus();
                    return false;
                }
                else if (dtInicio == "")
                {
                    MessageBox.Show("Informe a data início do período!", "Validação Período", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ((MaskDate.txtData)this.Controls.Find("dt_logInicio&4Filtro", true)[0]).Focus();
                    return false;
                }
                // If either date fails to parse, the catch shows a message and puts focus on the
                // start date.
                try
                {
                    DateTime periodoInicio = DateTime.Parse(dtInicio);
                    DateTime periodoFim = DateTime.Parse(dtFim);
                    if (periodoFim < periodoInicio)
                    {
                        MessageBox.Show("A data fim não pode ser menor que a data início!", "Validação Período", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ((MaskDate.txtData)this.Controls.Find("dt_logFim&5Filtro", true)[0]).Focus();
                        return false;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Data incial ou final inválida", "Validação Período", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    ((MaskDate.txtData)this.Controls.Find("dt_logInicio&4Filtro", true)[0]).Focus();
                    return false;
                }

            }
            else
            {
                MessageBox.Show("Informe a data início do período!", "Validação Período", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ((MaskDate.txtData)this.Controls.Find("dt_logInicio&4Filtro", true)[0]).Focus();
                return false;
            }
            return true;
        }
        #endregion

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // Validation runs before the wait indicator is shown. The finally block calls
            // Executar(false) on every path, including a failed validation.
            MostraEspera mostraEspera = new MostraEspera();
            try
            {
                if (ValidarFiltros())
                {
                    mostraEspera.Executar(true);
                    // The fixed controls are found by the names given when CarregarFiltrosPesquisa
                    // built the panel; both of its layouts create them.
                    ComboBox cbbTipoLog = (ComboBox)this.Controls.Find("cbbTipoLog", true)[0];
                    TextBox nu_cpf = ((TextBox)this.Controls.Find("nu_cpf&1Filtro", true)[0]);
                    string dt_log = this.Controls.Find("dt_log&3Filtro", true).Length > 0 ? ((MaskDate.txtData)this.Controls.Find("dt_log&3Filtro", true)[0]).Text : "";
                    string dtInicio = _ixvivex.Util.Funcoes.RetiraMascara(((MaskDate.txtData)this.Controls.Find("dt_logInicio&4Filtro", true)[0]).Text).Equals("") ? "" : ((MaskDate.txtData)this.Controls.Find("dt_logInicio&4Filtro", true)[0]).Text;
                    string dtFim = _ixvivex.Util.Funcoes.RetiraMascara(((MaskDate.txtData)this.Controls.Find("dt_logFim&5Filtro", true)[0]).Text).Equals("") ? "" : ((MaskDate.txtData)this.Controls.Find("dt_logFim&5Filtro", true)[0]).Text;
                    dt_log = _ixvivex.Util.Funcoes.RetiraMascara(dt_log).Equals("") ? "" : dt_log;

                    // Arguments in order: system, table from lblOperacao.Tag (Todas for all),
                    // company, first letter of the log type, CPF text, single date, period start
                    // and end, key filters and other filters. Any exception from here on is
                    // replaced by a generic message.
                    DtLog = Log.ConsultarLog(sqSistema, lblOperacao.Tag.ToString(), NuCnpj, cbbTipoLog.SelectedItem.ToString().Substring(0, 1), nu_cpf.Text, dt_log, dtInicio, dtFim, GetFiltroChave(), GetFiltroBusca());
                    // Binding the new table replaces the previous results. A text filter typed
                    // earlier is not carried over, because it lived on the old table's view.
                    gridConsultaLog.DataSource = DtLog;
                    // Counts every returned row; the TextChanged handler later counts only the
                    // filtered view.
                    lblNumRegistros.Text = "Registros: " + (DtLog != null ? DtLog.Rows.Count.ToString() : "0");
                }
            }
            catch
            {
                MessageBox.Show("Ocorreu um problema ao executar a consulta", "Erro na Consulta", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                mostraEspera.Executar(false);
            }
        }

        /// <summary>
        /// Collects the values of the key controls in pFiltros (Tag not -1) and returns true when
        /// fewer values are empty than were collected, that is, when at least one holds a value.
        /// </summary>
        private bool ValidarCamposObrigatorios()
        {
            List<string> campos = new List<string>();

            foreach (Control ctrl in pFiltros.Controls)
            {
                if (ctrl.Tag != null && ctrl.Tag.ToString() != "-1")
                {
                    if (ctrl is TextBox)
                    {
                        campos.Add(((TextBox)ctrl).Text);
                    }
                    else if (ctrl is MaskDate.txtData)
                    {
                        campos.Add(((MaskDate.txtData)ctrl).Text);
                    }
                    else if (ctrl is GroupBox)
                    {
                        foreach (Control ctr2 in ctrl.Controls)
                        {
                            if (ctr2 is RadioButton)
                            {
                                if (((RadioButton)ctr2).Checked == true && ((RadioButton)ctr2).Name.Contains("FiltroSim"))
                                {
                                    campos.Add("sim");
                                    break;
                                }
                                else if (((RadioButton)ctr2).Checked == true && ((RadioButton)ctr2).Name.Contains("FiltroNao"))
                                {
                                    campos.Add("nao");
                                    break;
                                }
                                else
                                {
                                    campos.Add("");
                                }
                            }
                        }
                    }
                }
            }

            int camposVazios = campos.Count;

            for (int i = 0; i < campos.Count; i++)
            {
                if (campos[i] != "")
                {
                    camposVazios -= 1;
                }
            }

            // When this comparison holds, one fewer empty value is counted, so the check passes
            // even when every collected value is empty.
            if (lblOperacao.Tag == "Todas")
            {
                camposVazios -= 1;
            }

            return camposVazios < campos.Count;
        }

        /// <summary>
        /// Builds the non-key filter string from pFiltros. Each control with Tag -1, other than the
        /// fixed CPF, CNPJ and date rows, adds 'field:value|', where the field is the part of the
        /// control name before the ampersand.
        /// </summary>
        private string GetFiltroBusca()
        {
            string filtro = "";

            // Only direct children of pFiltros are visited; radio buttons are reached through
            // their group box.
            foreach (Control ctrl in pFiltros.Controls)
            {
                if (ctrl.Tag != null && ctrl.Tag.ToString() == "-1" && ctrl.Name != "nu_cpf&1Filtro" && ctrl.Name != "nu_cnpj&2Filtro" && ctrl.Name != "dt_log&3Filtro" && ctrl.Name != "dt_logInicio&4Filtro" && ctrl.Name != "dt_logFim&5Filtro")
                {
                    if (ctrl is TextBox && ((TextBox)ctrl).Text != "")
                    {
                        // Text values are wrapped in percent signs, so abc typed into
                        // nm_descricao&5Filtro gives 'nm_descricao:%abc%|'.
                        filtro += ctrl.Name.Substring(0, ctrl.Name.IndexOf('&')) + ":%" + ((TextBox)ctrl).Text + "%|";
                    }
                    else if (ctrl is MaskDate.txtData && _ixvivex.Util.Funcoes.RetiraMascara(((MaskDate.txtData)ctrl).Text) != "")
                    {
                        // Dates keep their mask text.
                        filtro += ctrl.Name.Substring(0, ctrl.Name.IndexOf('&')) + ":" + ((MaskDate.txtData)ctrl).Text + "|";
                    }
                    else if (ctrl is ComboBox)
                    {
                        ComboBox cbb = (ComboBox)ctrl;
                        if (!cbb.SelectedItem.ToString().Substring(0, 1).Equals("T"))
                        {
                            filtro += ctrl.Name.Substring(0, ctrl.Name.IndexOf('&')) + ":" + cbb.SelectedItem.ToString().Substring(0, cbb.SelectedItem.ToString().IndexOf(" - ")) + "|";
                        }
                    }
                    else if (ctrl is GroupBox)
                    {
                        foreach (Control ctr2 in ctrl.Controls)
                        {
                            if (ctr2 is RadioButton)
                            {
                                RadioButton rb = (RadioButton)ctr2;
                                if (rb.Checked == true && rb.Name.Contains("FiltroSim"))
                                {
                                    filtro += ctrl.Name.Substring(0, ctrl.Name.IndexOf('&')) + ":True|";
                                    break;
                                }
                                else if (rb.Checked == true && rb.Name.Contains("FiltroNao"))
                                {
                                    filtro += ctrl.Name.Substring(0, ctrl.Name.IndexOf('&')) + ":False|";
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return filtro;
        }

        /// <summary>
        /// Counterpart of GetFiltroBusca for key fields. Each control with a key Tag adds
        /// 'key:value|', where the key is the Tag, so a key text box for sq_conta holding 15 gives
        /// 'sq_conta:15|'. Here flags use 1 and 0 instead of True and False, and text is not
        /// wrapped in percent signs.
        /// </summary>
        private string GetFiltroChave()
        {
            string filtro = "";
            foreach (Control ctrl in pFiltros.Controls)
            {
                if (ctrl.Tag != null && ctrl.Tag.ToString() != "-1" && ctrl.Name != "nu_cpf&1" && ctrl.Tag.ToString() != "nu_cnpj")
                {
                    if (ctrl is TextBox && ((TextBox)ctrl).Text != "")
                    {
                        filtro += ctrl.Tag.ToString() + ":" + ((TextBox)ctrl).Text + "|";
                    }
                    else if (ctrl is MaskDate.txtData && _ixvivex.Util.Funcoes.RetiraMascara(((MaskDate.txtData)ctrl).Text) != "")
                    {
                        filtro += ctrl.Tag.ToString() + ":" + ((MaskDate.txtData)ctrl).Text + "|";
                    }
                    else if (ctrl is ComboBox)
                    {
                        // The log-type combo also has a Tag other than -1, so it is excluded by
                        // name; its value goes to Log.ConsultarLog as a separate argument.
                        if (ctrl.Name != "cbbTipoLog")
                        {
                            ComboBox cbb = (ComboBox)ctrl;
                            if (!cbb.SelectedItem.ToString().Substring(0, 1).Equals("T"))
                            {
                                filtro += ctrl.Tag.ToString() + ":" + cbb.SelectedItem.ToString().Substring(0, cbb.SelectedItem.ToString().IndexOf(" - ")) + "|";
                            }
                        }
                    }
                    else if (ctrl is GroupBox)
                    {
                        foreach (Control ctr2 in ctrl.Controls)
                        {
                            if (ctr2 is RadioButton)
                            {
                                if (((RadioButton)ctr2).Checked == true && ((RadioButton)ctr2).Name.Contains("FiltroSim"))
                                {
                                    filtro += ctrl.Tag.ToString() + ":1" + "|";
                                    break;
                                }
                                else if (((RadioButton)ctr2).Checked == true && ((RadioButton)ctr2).Name.Contains("FiltroNao"))
                                {
                                    filtro += ctrl.Tag.ToString() + ":0" + "|";
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return filtro;
        }

        private void splitConsulta_Panel1_Resize(object sender, EventArgs e)
        {
            ReziseButtonBuscar();
        }

        private void splitConsulta_Resize(object sender, EventArgs e)
        {
            ReziseButtonBuscar();
        }

        /// <summary>
        /// Método que reposiciona o botão de buscar para o centro do panel de filtros
        /// </summary>
        private void ReziseButtonBuscar()
        {
            // Centres the search button near the bottom of the filter half. With a split width of
            // 731 its left edge is at 290, and its top sits 30 pixels above the bottom of the
            // panel. The hint label is moved to the middle of pFiltros in the same way.
            btnBuscar.Location = new System.Drawing.Point(splitConsulta.Size.Width / 2 - 75, splitConsulta.Panel1.Height - 30);
            lblEscolha.Location = new System.Drawing.Point(pFiltros.Size.Width / 2 - 180, pFiltros.Size.Height / 2 - 13);
        }
        /// <summary>
        /// Método que chama a tela de visualização de dados do log com possibilidade de comparação
        /// </summary>
        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            // DtLog starts as an empty table, so a double click before any search does nothing.
            if (DtLog.Rows.Count > 0)
            {
                // The grid row index is used directly on DtLog.DefaultView, which works because
                // the grid is bound to that view and the text filter acts on it. The values are
                // wrapped in one-element arrays so the single-log and compare paths can share
                // PrepararAmbiente.
                int[] logs = new int[] { int.Parse(DtLog.DefaultView[gridConsultaLog.CurrentCell.RowIndex]["sq_log"].ToString()) };
                DateTime[] datas = new DateTime[] { DateTime.Parse(DtLog.DefaultView[gridConsultaLog.CurrentCell.RowIndex]["dt_log"].ToString()) };
                string[] usuarios = new string[] { DtLog.DefaultView[gridConsultaLog.CurrentCell.RowIndex]["nm_usuario"].ToString() };
                string[] tipo = new string[] { DtLog.DefaultView[gridConsultaLog.CurrentCell.RowIndex]["ds_tipo"].ToString() };
                // nm_tabela and ds_operacao are in DtLog without a grid column. They choose the
                // detail query and the mapping rows.
                string tabela = DtLog.DefaultView[gridConsultaLog.CurrentCell.RowIndex]["nm_tabela"].ToString();
                string exibicao = DtLog.DefaultView[gridConsultaLog.CurrentCell.RowIndex]["ds_operacao"].ToString();

                PrepararAmbiente(Modo.Log, logs, datas, usuarios, tipo, tabela, exibicao);
            }
        }

        private enum Modo { Log = 1, Compare = 2 };
        /// <summary>
        /// Método que prepara o ambiente com os dados do log para exibição dos dados
        /// </summary>
        /// <param name="modo">Modo pode ser de qual aba será usada e o índice do tab</param>
        /// <param name="logs">Array que contém os cógidos dos logs que serão exibidos</param>
        /// <param name="datas">Array que contém as datas dos logs que serão exibidos</param>
        /// <param name="usuarios">Array que contém os usuarios dos logs que serão exibidos</param>
        /// <param name="tipo">Array que contém os tipos dos logs que serão exibidos</param>
        /// <param name="tabela">O nome da tabela que será efetuada a consulta</param>
        /// <param name="exibicao">A descrição que descreve os campos</param>
        private void PrepararAmbiente(Modo modo, int[] logs, DateTime[] datas, string[] usuarios, string[] tipo, string tabela, string exibicao)
        {
            // Both modes select their tab first, then build the parent fields, then the child
            // tabs. The order matters: GetCamposLogadosPai loads DtDadosLog and
            // GetCamposLogadosFilho reads it, so in compare mode the first Filho call must run
            // before the second Pai call replaces the data.
            MostraEspera mostraEspera = new MostraEspera();
            switch (modo)
            {
                case Modo.Log:
                    {
                        mostraEspera.Executar(true);
                        try
                        {
                            tabControl1.SelectedTab = tabLog;
                            GetCamposLogadosPai(logs[0], datas[0], usuarios[0], tipo[0], pDadosLog, tabela, exibicao);
                            GetCamposLogadosFilho(pDadosLogFilho, tabFilhos);
                        }
                        catch
                        {
                            MessageBox.Show("Ocorreu um problema ao buscar os Dados do Log", "Erro no Dados do Log", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        finally
                        {
                            mostraEspera.Executar(false);
                        }
                    }
                    break;
                case Modo.Compare:
                    {
                        mostraEspera.Executar(true);
                        try
                        {
                            tabControl1.SelectedTab = tabComparacao;
                            GetCamposLogadosPai(logs[0], datas[0], usuarios[0], tipo[0], pCompare1, tabela, exibicao);
                            GetCamposLogadosFilho(pCompareFilho1, tabFilhoCompare1);
                            GetCamposLogadosPai(logs[1], datas[1], usuarios[1], tipo[1], pCompare2, tabela, exibicao);
                            GetCamposLogadosFilho(pCompareFilho2, tabFilhoCompare2);
                            // Highlighting runs last, once both panels hold their controls.
                            CompareCampos(pCompare1, pCompare2);
                        }
                        catch
                        {
                            MessageBox.Show("Ocorreu um problema ao buscar os Dados do Log", "Erro no Dados do Log", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        finally
                        {
                            mostraEspera.Executar(false);
                        }
                    }
                    break;
            }
        }

        private DataGridView CriarAba(string name, string descricao, TabControl tab)
        {
            DataGridView dgvLogFilho = new DataGridView();
            dgvLogFilho.AllowUserToAddRows = false;
            dgvLogFilho.AllowUserToDeleteRows = false;
            dgvLogFilho.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvLogFilho.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvLogFilho.Location = new System.Drawing.Point(3, 3);
            // The grid name is the table name plus the last character of the TabControl's name: 1
            // for tabFilhoCompare1, 2 for tabFilhoCompare2 and s for tabFilhos. grid_Scroll relies
            // on the 1 and 2 suffixes to find the twin grid.
            dgvLogFilho.Name = name + tab.Name.Substring(tab.Name.Length - 1, 1);
            dgvLogFilho.Size = new System.Drawing.Size(698, 255);
            dgvLogFilho.TabIndex = 0;
            dgvLogFilho.BackgroundColor = Color.White;
            dgvLogFilho.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgvLogFilho.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dgvLogFilho.RowHeadersVisible = false;
            dgvLogFilho.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dgvLogFilho.DefaultCellStyle.SelectionBackColor = Color.FromArgb(183, 219, 255);
            dgvLogFilho.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvLogFilho.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dgvLogFilho.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            // Scrolling either comparison grid moves its twin through grid_Scroll.
            dgvLogFilho.Scroll += new ScrollEventHandler(grid_Scroll);

            DataGridViewCellStyle defaultStyleColor = new DataGridViewCellStyle();
            defaultStyleColor.BackColor = Color.Lavender;
            dgvLogFilho.AlternatingRowsDefaultCellStyle = defaultStyleColor;

            TabPage tbLog = new TabPage();
            tbLog.Controls.Add(dgvLogFilho);
            tbLog.Location = new System.Drawing.Point(4, 22);
            // The page name is the bare table name, so tab_SelectedIndexChanged can match pages of
            // the two comparison controls by name.
            tbLog.Name = name;
            tbLog.Padding = new System.Windows.Forms.Padding(3);
            tbLog.Size = new System.Drawing.Size(704, 261);
            tbLog.TabIndex = 0;
            tbLog.Text = descricao;
            tbLog.UseVisualStyleBackColor = true;
            tbLog.BackColor = this.BackColor;

            tab.TabPages.Add(tbLog);
            return dgvLogFilho;
        }

        #region Busca_Dados

        /// <summary>
        /// Método que prepara os campos de log do filho
        /// </summary>
        /// <param name="panel">O panel que vai receber os controles</param>
        private void GetCamposLogadosFilho(Panel panel, TabControl tab)
        {
            // Uses the DtDadosLog left by the last GetCamposLogadosPai call. Rows with fl_filho =
            // '1' are child records. For each distinct nm_exibicao a tab with a grid is added and
            // filled with one row per logged child record.
            if (DtDadosLog != null && DtDadosLog.Rows.Count > 0)
            {
                //Carregando os tipos
                DtDadosLog.DefaultView.RowFilter = "fl_filho = '1'";

                // The old tabs are removed, but the TabControl itself stays.
                RemovendoControles(panel, tab);

                if (DtDadosLog.DefaultView.Count > 0)
                {
                    DataTable dtCampos = _ixvivex.Util.Funcoes.SelectDistinct(DtDadosLog.DefaultView.ToTable(), "nm_exibicao", "nm_exibicao");
                    for (int j = 0; j < dtCampos.Rows.Count; j++)
                    {
                        DataTable dtTabela = new DataTable();
                        // Changes the shared DtDatabase filter; later readers set their own filter
                        // before they read.
                        DtDatabase.DefaultView.RowFilter = "nm_exibicao = '" + dtCampos.Rows[j]["nm_exibicao"].ToString() + "'";

                        string tableName = dtCampos.Rows[j]["nm_tabela"].ToString();
                        DataGridView gridHistoricoFilho = CriarAba(tableName, dtCampos.Rows[j]["nm_exibicao"].ToString(), tab);
                        // From here on DtDadosLog is filtered by table, which replaces the
                        // fl_filho filter.
                        DtDadosLog.DefaultView.RowFilter = "nm_tabela = '" + tableName + "'";
                        #region CriarGrid
                        // Field names and descriptions are read from the first row of this table.
                        // They use the same pipe-separated formats as the filter builders.
                        string nmCampos = DtDadosLog.DefaultView.ToTable().Select("nm_tabela = '" + tableName + "'")[0]["nm_campos"].ToString();
                        string dsCampos = DtDadosLog.DefaultView.ToTable().Select("nm_tabela = '" + tableName + "'")[0]["ds_campos"].ToString();

                        string[] nmCamp = nmCampos.Split('|');
                        string[] dsCampos2 = dsCampos.Split('|');

                        Hashtable htCampos = new Hashtable();
                        for (int i = 0; i < dsCampos2.Length; i++)
                        {
                            if (!dsCampos2[i].Equals(""))
                            {
                                htCampos.Add(dsCampos2[i].Substring(0, dsCampos2[i].IndexOf(':')), dsCampos2[i].IndexOf(':') > -1 ? dsCampos2[i].Substring(dsCampos2[i].IndexOf(':') + 1) : "");
                            }
                        }

                        //Carrega todas as colunas para a pesquisa
                        for (int i = 0; i < nmCamp.Length - 1; i++)
                        {
                            if (nmCamp[i].Contains("fl_") && nmCamp[i] == "fl_sexo  " && tableName.ToUpper() != "DEPENDETE" && ((nmCamp[i] == "fl_natureza" && tableName.ToUpper() != "CONTA_CONTABIL" && tableName.ToUpper() != "ITEM_MOVIMENTACAO_BANCARIA") || nmCamp[i] != "fl_natureza") && ((nmCamp[i] == "fl_recebeLanc" && tableName.ToUpper() != "CONTA_CONTABIL" && tableName.ToUpper() != "ITEM_DESPESA" && tableName.ToUpper() != "ITEM_RECEITA" && tableName.ToUpper() != "PPA_ITEM_DESPESA" && tableName.ToUpper() != "PPA_ITEM_RECEITA") || nmCamp[i] != "fl_recebeLanc"))
                            {
                                DataColumn dcBool = new DataColumn(nmCamp[i], typeof(bool));
                                dtTabela.Columns.Add(dcBool);

                                DataGridViewCheckBoxColumn dgvcBool = new DataGridViewCheckBoxColumn();
                                dgvcBool.HeaderText = htCampos[nmCamp[i]].ToString();
                                dgvcBool.DataPropertyName = nmCamp[i];
                                dgvcBool.Name = nmCamp[i];
                                if (!GetValorParametros(nmCamp[i]).Equals(""))
                                {
                                    dgvcBool.Visible = false;
                                }
                                gridHistoricoFilho.Columns.Add(dgvcBool);

                                continue;
                            }
                            // A field becomes a string column in dtTabela and a text column in the
                            // grid, bound through DataPropertyName. A field that
                            // GetValorParametros knows, such as nu_cnpj, is hidden.
                            DataColumn dc = new DataColumn(nmCamp[i], typeof(string));
                            dtTabela.Columns.Add(dc);

                            DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
                            textColumn.HeaderText = htCampos[nmCamp[i]].ToString();
                            textColumn.DataPropertyName = nmCamp[i];
                            textColumn.Name = nmCamp[i];
                            textColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                            // Column widths are set afterwards by AjusteSizeColumnGrid, once the
                            // rows are in.
                            textColumn.FillWeight = 1;
                            //Verificar se o campo está nos parametros da interface
                            if (!GetValorParametros(nmCamp[i]).Equals(""))
                            {
                                textColumn.Visible = false;
                            }
                            gridHistoricoFilho.Columns.Add(textColumn);
                        }
                        #endregion


                        DtDadosLog.DefaultView.RowFilter = "nm_tabela = '" + tableName + "'";
                        if (DtDadosLog.DefaultView.ToTable().Rows.Count > 0)
                        {
                            for (int i = 0; i < DtDadosLog.DefaultView.ToTable().Rows.Count; i++)
                            {
                                // ds_valorCampos holds 'field:value|' pairs for one logged record.
                                // It is parsed into htValorCampos, so a field missing from it is
                                // shown empty.
                                string dsValorCampos = DtDadosLog.DefaultView.ToTable().Select("nm_tabela = '" + tableName + "'")[i]["ds_valorCampos"].ToString();

                                string[] valorCampos = dsValorCampos.Split('|');

                                Hashtable htValorCampos = new Hashtable();
                                for (int k = 0; k < valorCampos.Length; k++)
                                {
                                    if (!valorCampos[k].Equals(""))
                                    {
                                        htValorCampos.Add(valorCampos[k].Substring(0, valorCampos[k].IndexOf(':')), valorCampos[k].IndexOf(':') > -1 ? valorCampos[k].Substring(valorCampos[k].IndexOf(':') + 1) : "");
                                    }
                                }

                                DtDatabase.DefaultView.RowFilter = "nm_tabela = '" + tableName + "'";
                                DataRow row = dtTabela.NewRow();

                                for (int m = 0; m < nmCamp.Length - 1; m++)
                                {
                                    var flOperacao = DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[m] + "'") != null && DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[m] + "'").Length > 0 ? DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[m] + "'")[0]["fl_operacao"].ToString() : false.ToString();
                                    bool operacao = Boolean.Parse(flOperacao);

                                    string sgFormulario = DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[m] + "'") != null && DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[m] + "'").Length > 0 ? DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[m] + "'")[0]["sg_formulario"].ToString() : "";
                                    string dsTipo = DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[m] + "'") != null && DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[m] + "'").Length > 0 ? DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCamp[m] + "'")[0]["ds_tipo"].ToString() : "";

                                    //Caso tenha a chave do campo combobox então pesquisar a tabela base para esse campo e selecionar a descrição
                                    string valorCampo = htValorCampos[nmCamp[m]] != null ? htValorCampos[nmCamp[m]].ToString() : "";
                                    if (dsTipo != null && dsTipo != "" && valorCampo != "")
                                    {
                                        string[] items = dsTipo.Split('|');
                                        for (int k = 0; k < items.Length - 1; k++)
                                        {
                                            if (items[k].Substring(0, items[k].IndexOf(":")).Equals(valorCampo))
                                            {
                                                valorCampo = items[k].Substring(items[k].IndexOf(":") + 1);
                                                break;
                                            }
                                        }
                                    }
                                    // Boolean text is shown in Portuguese: False as Não and True
                                    // as Sim.
                                    row[nmCamp[m]] = valorCampo.Equals("False") ? "Não" : valorCampo.Equals("True") ? "Sim" : valorCampo;
                                }
                                dtTabela.Rows.Add(row);
                            }
                            // The grid is bound only when the table has rows; an empty table still
                            // gets its tab and columns.
                            gridHistoricoFilho.DataSource = dtTabela;
                        }

                        AjusteSizeColumnGrid(gridHistoricoFilho);
                    }
                    // Once every tab has been added, the first one is selected.
                    tab.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Sizes each column from its longest text among cell values and header. Texts of up to 5
        /// characters use 14 pixels per character and longer ones use 8, so a longest text of 4
        /// gives 56 pixels and one of 12 gives 96. The minimum width is set to the same value, at
        /// least 2, so the user cannot shrink a column below it.
        /// </summary>
        private void AjusteSizeColumnGrid(DataGridView dgv)
        {
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                int maiorTexto = 0;
                for (int j = 0; j < dgv.Rows.Count; j++)
                {
                    maiorTexto = maiorTexto < dgv.Rows[j].Cells[i].Value.ToString().Length ? dgv.Rows[j].Cells[i].Value.ToString().Length : maiorTexto;
                }
                maiorTexto = maiorTexto < dgv.Columns[i].HeaderText.Length ? dgv.Columns[i].HeaderText.Length : maiorTexto;
                int textSize = maiorTexto <= 5 ? 14 : 8;
                int width = dgv.Columns[i].Width = maiorTexto * textSize;
                dgv.Columns[i].MinimumWidth = width < 2 ? 2 : width;
            }
        }

        /// <summary>
        /// Método que prepara o ambiente para exibição dos campos do log
        /// </summary>
        /// <param name="sqLog">Sequencial do log para localizar no banco de dados</param>
        /// <param name="data">Data do log para exibição na interface</param>
        /// <param name="usuario">Nome do usuario do log para exibição na interface</param>
        /// <param name="tipo">Tipo do log para exibição na interface</param>
        /// <param name="panel">Panel que será usado para exibição na interface</param>
        /// <param name="tabela">Tabela que será pesquisada para exibição na interface </param>
        private void GetCamposLogadosPai(int sqLog, DateTime data, string usuario, string tipo, Panel panel, string tabela, string exibicao)
        {
            // Loads the detail rows of one log into the shared DtDadosLog, where
            // GetCamposLogadosFilho later reads the child rows.
            DtDadosLog = Log.ConsultarDadosLog(sqSistema, tabela, NuCnpj, sqLog);

            if (DtDadosLog != null && DtDadosLog.Rows.Count > 0)
            {
                //Carregando os tipos
                DtDadosLog.DefaultView.RowFilter = "nm_exibicao = '" + exibicao + "'";
                // DtDadosLog and DtDatabase are both narrowed to the operation's display name. The
                // descriptor strings come from the detail rows, while the code lists come from the
                // mapping.
                DtDatabase.DefaultView.RowFilter = "nm_exibicao = '" + exibicao + "'";

                // The panel is emptied before new controls are added. In compare mode this also
                // drops the colours of an earlier comparison, since every control is new.
                RemovendoControles(panel);

                if (DtDatabase.DefaultView.Count > 0)
                {
                    string nmDesCampos = _ixvivex.Util.Funcoes.SelectDistinct(DtDadosLog.DefaultView.ToTable(), "ds_campos", "ds_campos").Rows[0]["ds_campos"].ToString();
                    string nmCampos = _ixvivex.Util.Funcoes.SelectDistinct(DtDadosLog.DefaultView.ToTable(), "nm_campos", "nm_campos").Rows[0]["nm_campos"].ToString();
                    string nmCpsChave = _ixvivex.Util.Funcoes.SelectDistinct(DtDadosLog.DefaultView.ToTable(), "ds_chave", "ds_chave").Rows[0]["ds_chave"].ToString();
                    // ds_valorCampos holds the logged values of the record as 'field:value|'
                    // pairs.
                    string dsValores = _ixvivex.Util.Funcoes.SelectDistinct(DtDadosLog.DefaultView.ToTable(), "ds_valorCampos", "ds_valorCampos").Rows[0]["ds_valorCampos"].ToString();

                    string[] dsCampos = nmDesCampos.Split('|');
                    string[] nmCampos2 = nmCampos.Split('|');
                    string[] dsChaves = nmCpsChave.Split('|');
                    string[] dsValorCampos = dsValores.Split('|');

                    Hashtable htValoresCampos = new Hashtable();
                    Hashtable htCampos = new Hashtable();

                    for (int i = 0; i < dsValorCampos.Length; i++)
                    {
                        if (!dsValorCampos[i].Equals(""))
                        {
                            htValoresCampos.Add(dsValorCampos[i].Substring(0, dsValorCampos[i].IndexOf(':')), dsValorCampos[i].IndexOf(':') > -1 ? dsValorCampos[i].Substring(dsValorCampos[i].IndexOf(':') + 1) : "");
                        }
                    }

                    for (int i = 0; i < dsCampos.Length; i++)
                    {
                        if (!dsCampos[i].Equals(""))
                        {
                            htCampos.Add(dsCampos[i].Substring(0, dsCampos[i].IndexOf(':')), dsCampos[i].IndexOf(':') > -1 ? dsCampos[i].Substring(dsCampos[i].IndexOf(':') + 1) : "");
                        }
                    }

                    // Same label-width rule as the filter panel.
                    int tamanhoTexto = 0;
                    for (int i = 0; i < dsCampos.Length - 1; i++)
                    {
                        tamanhoTexto = dsCampos[i].Length > tamanhoTexto ? dsCampos[i] == "" ? "Sem Texo".Length : dsCampos[i].Length : tamanhoTexto;
                    }

                    // Ytela starts at 0 for the header; after the header the fields start at 40.
                    int Ytela = 0;
                    int Xcamp = panel.Location.X + 3;

                    string indexChave = "-1";
                    tamanhoTexto = tamanhoTexto <= 15 ? 80 : tamanhoTexto <= 20 ? tamanhoTexto * 5 : 110;

                    //Criar Cabechalho
                    for (int i = 0; i < nmCampos2.Length - 1; i++)
                    {
                        // Unlike the filter panel, every field in nm_campos is shown here, not
                        // only the searchable ones, each with its logged value. The same builders
                        // are used, so a display panel looks like the filter panel but is
                        // read-only.
                        indexChave = dsChaves.Contains(nmCampos2[i]) ? nmCampos2[i] : "-1";
                        int tab = (i + 1);
                        var flOperacao = DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCampos2[i] + "'") != null && DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCampos2[i] + "'").Length > 0 ? DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCampos2[i] + "'")[0]["fl_operacao"].ToString() : false.ToString();
                        bool operacao = Boolean.Parse(flOperacao);

                        string sgFormulario = DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCampos2[i] + "'") != null && DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCampos2[i] + "'").Length > 0 ? DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCampos2[i] + "'")[0]["sg_formulario"].ToString() : "";
                        string dsTipo = DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCampos2[i] + "'") != null && DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCampos2[i] + "'").Length > 0 ? DtDatabase.DefaultView.ToTable().Select("nm_campo = '" + nmCampos2[i] + "'")[0]["ds_tipo"].ToString() : "";

                        // The header is created just before the first field, so it appears only
                        // when the field list has at least one entry.
                        if (i == 0)
                        {
                            CriarCabecalho(panel, exibicao, data, usuario, tipo, Xcamp, Ytela);
                            Ytela = 40;
                        }


                        if (nmCampos2[i].Contains("dt_") && !nmCampos2[i].Contains("dt_ano") && !nmCampos2[i].Contains("dt_mes"))
                        {
                            CriarCampoData(panel, nmCampos2[i] + "&" + i, htCampos[nmCampos2[i]].ToString(), Xcamp, Ytela, tab, tamanhoTexto, indexChave, htValoresCampos[nmCampos2[i]] != null ? htValoresCampos[nmCampos2[i]].ToString() : "");
                            Ytela += 25;
                        }
                        else if (nmCampos2[i].Contains("fl_"))
                        {
                            CriarCampoFlag(panel, nmCampos2[i] + "&" + i, htCampos[nmCampos2[i]].ToString(), Xcamp, Ytela, tab, tamanhoTexto, indexChave, htValoresCampos[nmCampos2[i]] != null ? htValoresCampos[nmCampos2[i]].ToString() : "");
                            Ytela += 40;
                        }
                        else
                        {
                            //Caso tenha a chave do campo combobox então pesquisar a tabela base para esse campo e selecionar a descrição
                            string valorCampo = htValoresCampos[nmCampos2[i]] != null ? htValoresCampos[nmCampos2[i]].ToString() : "";
                            // Coded values are replaced by their descriptions, in the same way as
                            // in the child grids.
                            if (dsTipo != null && dsTipo != "" && valorCampo != "")
                            {
                                string[] items = dsTipo.Split('|');
                                for (int j = 0; j < items.Length - 1; j++)
                                {
                                    if (items[j].Substring(0, items[j].IndexOf(":")).Equals(valorCampo))
                                    {
                                        valorCampo = items[j].Substring(items[j].IndexOf(":") + 1);
                                        break;
                                    }
                                }
                            }
                            // For nu_cnpj and dt_ano the form's own value goes in instead of the
                            // logged one, and a non-empty value hides the field, because
                            // CriarCampoNormal puts GetValorParametros before valor.
                            CriarCampoNormal(panel, nmCampos2[i] + "&" + i, htCampos[nmCampos2[i]].ToString(), Xcamp, ref Ytela, tab, tamanhoTexto, indexChave, valorCampo);
                            Ytela += 25;
                        }
                    }

                    // Focus goes to the first text-type field whose generated name is found on the
                    // form.
                    for (int i = 0; i < nmCampos2.Length - 1; i++)
                    {
                        if (!nmCampos2[i].Contains("dt_ano") && !nmCampos2[i].Contains("dt_mes") && !nmCampos2[i].Contains("fl_"))
                        {
                            if (this.Controls.Find(nmCampos2[i] + "&" + i + "Filtro", true).Length > 0)
                            {
                                this.Controls.Find(nmCampos2[i] + "&" + i + "Filtro", true)[0].Focus();
                                break;
                            }
                        }
                    }
                }
            }
        }

        #endregion
        /// <summary>
        /// Método que cria o cabechalho para exibição dos campos do log
        /// </summary>
        /// <param name="panel">Panel onde será adicionado o cabechalho</param>
        /// <param name="descricao">Descrição do operação ocorrida</param>
        /// <param name="data">Data para exibição</param>
        /// <param name="usuario">Usuario para exibição</param>
        /// <param name="tpLog">Tipo do log para exibição</param>
        /// <param name="x">Ponto X que irá receber o cabechalho</param>
        /// <param name="y">Ponto Y que irá receber o cabechalho</param>
        private void CriarCabecalho(Panel panel, string descricao, DateTime data, string usuario, string tpLog, int x, int y)
        {
            PictureBox pictureBox1 = new PictureBox();
            pictureBox1.Location = new Point(7, 7);
            // Each control name ends with the panel's name, so the headers of the two comparison
            // panels do not clash when searched by name.
            pictureBox1.Name = "picCabecalho" + panel.Name;
            pictureBox1.Size = new Size(15, 13);
            pictureBox1.TabStop = false;
            pictureBox1.Image = global::_ixvivex.Dominus.Properties.Resources.imgNota;

            Label lblOperacaoCabecalho = new Label();
            lblOperacaoCabecalho.AutoSize = true;
            lblOperacaoCabecalho.Font = new Font("Arial", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            lblOperacaoCabecalho.ForeColor = Color.FromArgb(0, 114, 198);
            lblOperacaoCabecalho.Location = new Point(28, 6);
            lblOperacaoCabecalho.Name = "lblOperacaoCabecalho" + panel.Name;
            lblOperacaoCabecalho.Size = new Size(83, 16);
            lblOperacaoCabecalho.Text = descricao;

            Label lblDataCabecalho = new Label();
            lblDataCabecalho.Anchor = (AnchorStyles.Top);
            lblDataCabecalho.AutoSize = false;
            lblDataCabecalho.Location = new Point(0, 8);
            lblDataCabecalho.Name = "lblDataCabecalho" + panel.Name;
            lblDataCabecalho.Size = new Size(403, 13);
            // DateTime.ToString formats the date with the current culture.
            lblDataCabecalho.Text = "Usuário: " + usuario + "    Tipo: " + tpLog + "    Data: " + data.ToString();

            Panel pLinhaModelo = new Panel();
            // Reuses the background image of the hidden designer panel pLinhaModelo as a separator
            // line.
            pLinhaModelo.BackgroundImage = this.pLinhaModelo.BackgroundImage;
            pLinhaModelo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            pLinhaModelo.Location = new Point(0, 27);
            pLinhaModelo.Dock = System.Windows.Forms.DockStyle.Top;
            pLinhaModelo.Size = new Size(10, 9);
            pLinhaModelo.Name = "pLinha" + panel.Name;

            Panel pCabechalhos = new Panel();
            pCabechalhos.Controls.Add(pictureBox1);
            pCabechalhos.Controls.Add(lblOperacaoCabecalho);
            pCabechalhos.Controls.Add(lblDataCabecalho);
            pCabechalhos.Dock = System.Windows.Forms.DockStyle.Top;
            pCabechalhos.Location = new Point(0, 0);
            pCabechalhos.Name = "pCabecalho" + panel.Name;
            pCabechalhos.BackColor = Color.White;
            pCabechalhos.AutoSize = true;

            // Both panels are docked to the top. The one added last is docked first, so the header
            // sits at the very top with the line just below it.
            panel.Controls.Add(pLinhaModelo);
            panel.Controls.Add(pCabechalhos);
        }

        private void pDadosLog_MouseUp(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Right:
                    break;
                default:
                    break;
            }
        }

        private void FormLog_Load(object sender, EventArgs e)
        {
            try
            {
                // Looks for an icon file next to the executable by replacing exe with ico in its
                // path. Any failure is ignored and the form keeps its default icon.
                this.Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath.Replace("exe", "ico"));
            }
            catch
            {
            }
        }

        private void mitCompare_Click(object sender, EventArgs e)
        {
            // Exactly two selected rows are required.
            if (gridConsultaLog.SelectedRows.Count == 2)
            {
                int[] logs = new int[2];
                DateTime[] datas = new DateTime[2];
                string[] usuarios = new string[2];
                string[] tipo = new string[2];
                string[] chaveValores = new string[2];
                int i = 0;

                // Table and operation come from the row of the current cell and are taken to hold
                // for both selected rows.
                string tabela = DtLog.DefaultView[gridConsultaLog.CurrentCell.RowIndex]["nm_tabela"].ToString();
                string exibicao = DtLog.DefaultView[gridConsultaLog.CurrentCell.RowIndex]["ds_operacao"].ToString();

                foreach (DataGridViewRow row in gridConsultaLog.SelectedRows)
                {
                    // row.Index indexes DtLog.DefaultView, the view the grid shows.
                    logs[i] = int.Parse(DtLog.DefaultView[row.Index]["sq_log"].ToString());
                    datas[i] = DateTime.Parse(DtLog.DefaultView[row.Index]["dt_log"].ToString());
                    usuarios[i] = DtLog.DefaultView[row.Index]["nm_usuario"].ToString();
                    tipo[i] = DtLog.DefaultView[row.Index]["ds_tipo"].ToString();
                    chaveValores[i] = DtLog.DefaultView[row.Index]["ds_valorChave"].ToString();
                    i++;
                }

                // Rows are compared only when both logs have the same ds_valorChave, that is, the
                // same key values.
                if (chaveValores[0].Equals(chaveValores[1]))
                {
                    PrepararAmbiente(Modo.Compare, logs, datas, usuarios, tipo, tabela, exibicao);
                }
                else
                {
                    MessageBox.Show("Os dados para comparação não são compatíveis!", "Comparação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Selecione dois registros para efetuar a comparação!", "Comparação", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void pCompare1_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps the two comparison panels at the same scroll offsets in both directions;
            // pCompare2_Scroll does the same the other way round.
            pCompare2.VerticalScroll.Value = pCompare1.VerticalScroll.Value;
            pCompare2.HorizontalScroll.Value = pCompare1.HorizontalScroll.Value;
        }

        private void pCompare2_Scroll(object sender, ScrollEventArgs e)
        {
            pCompare1.VerticalScroll.Value = pCompare2.VerticalScroll.Value;
            pCompare1.HorizontalScroll.Value = pCompare2.HorizontalScroll.Value;
        }

        private void OnPaint(object sender, PaintEventArgs e)
        {
        }

        private void grid_Scroll(object sender, ScrollEventArgs e)
        {
            // Strips the one-character suffix added by CriarAba and looks up the grid with the
            // other suffix, so scrolling ENDERECO1 moves ENDERECO2 and the reverse. A grid with no
            // twin on the form is left alone, and a twin with no row at the index shown first is
            // left at its vertical position.
            string componetName = ((DataGridView)sender).Name;
            string nomerComp = componetName.Substring(0, componetName.Length - 1);
            if (componetName.Substring(componetName.Length - 1, 1) == "1")
            {
                if (this.Controls.Find(nomerComp + "2", true).Length > 0)
                {
                    DataGridView grid = (DataGridView)this.Controls.Find(nomerComp + "2", true)[0];
                    grid.HorizontalScrollingOffset = ((DataGridView)sender).HorizontalScrollingOffset;
                    if (((DataGridView)sender).FirstDisplayedScrollingRowIndex < grid.RowCount)
                    {
                        grid.FirstDisplayedScrollingRowIndex = ((DataGridView)sender).FirstDisplayedScrollingRowIndex;
                    }
                }
            }
            else if (this.Controls.Find(nomerComp + "1", true).Length > 0)
            {
                DataGridView grid = (DataGridView)this.Controls.Find(nomerComp + "1", true)[0];
                grid.HorizontalScrollingOffset = ((DataGridView)sender).HorizontalScrollingOffset;
                if (((DataGridView)sender).FirstDisplayedScrollingRowIndex < grid.RowCount)
                {
                    grid.FirstDisplayedScrollingRowIndex = ((DataGridView)sender).FirstDisplayedScrollingRowIndex;
                }
            }
        }
        /// <summary>
        /// Método que sincroniza a aba selecionada entre os dois painéis de comparação
        /// </summary>
        private void tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting a tab on one side selects the page with the same name, which is the table
            // name, on the other side. The other control's handler is detached during the change
            // so it does not fire back into this one.
            if ((TabControl)sender == tabFilhoCompare1)
            {
                tabFilhoCompare2.SelectedIndexChanged -= tab_SelectedIndexChanged;

                // SelectedTab is null when the control has no pages, as after RemovendoControles.
                if (tabFilhoCompare1.SelectedTab != null)
                {
                    foreach (TabPage tp in tabFilhoCompare2.TabPages)
                    {
                        if (tabFilhoCompare1.SelectedTab.Name.Equals(tp.Name))
                        {
                            tabFilhoCompare2.SelectedTab = tp;
                            break;
                        }
                    }
                }
                tabFilhoCompare2.SelectedIndexChanged += tab_SelectedIndexChanged;
            }
            else
            {
                tabFilhoCompare1.SelectedIndexChanged -= tab_SelectedIndexChanged;

                if (tabFilhoCompare2.SelectedTab != null)
                {
                    foreach (TabPage tp in tabFilhoCompare1.TabPages)
                    {
                        if (tabFilhoCompare2.SelectedTab.Name.Equals(tp.Name))
                        {
                            tabFilhoCompare1.SelectedTab = tp;
                            break;
                        } 
                    }
                }
                tabFilhoCompare1.SelectedIndexChanged += tab_SelectedIndexChanged;
            }
        }

        /// <summary>
        /// Pairs the controls of the two panels by their position in Controls, not by name. Each
        /// panel is built by GetCamposLogadosPai from its own log's field list. Index i therefore
        /// names the same field on both sides only while both logs store the same nm_campos list in
        /// the same order, and the casts on p2 assume the same control type at each index. A
        /// differing value paints both controls salmon with white text; for a flag, both group
        /// boxes.
        /// </summary>
        private void CompareCampos(Panel p1, Panel p2)
        {
            for (int i = 0; i < p1.Controls.Count; i++)
            {
                if (p1.Controls[i] is TextBox)
                {
                    if (!((TextBox)p1.Controls[i]).Text.Equals(((TextBox)p2.Controls[i]).Text))
                    {
                        ((TextBox)p1.Controls[i]).BackColor = Color.FromArgb(250, 128, 114);
                        ((TextBox)p1.Controls[i]).ForeColor = Color.White;
                        ((TextBox)p2.Controls[i]).BackColor = Color.FromArgb(250, 128, 114);
                        ((TextBox)p2.Controls[i]).ForeColor = Color.White;
                    }
                }
                else if (p1.Controls[i] is MaskDate.txtData)
                {
                    if (!((MaskDate.txtData)p1.Controls[i]).Text.Equals(((MaskDate.txtData)p2.Controls[i]).Text))
                    {
                        ((MaskDate.txtData)p1.Controls[i]).BackColor = Color.FromArgb(250, 128, 114);
                        ((MaskDate.txtData)p1.Controls[i]).ForeColor = Color.White;
                        ((MaskDate.txtData)p2.Controls[i]).BackColor = Color.FromArgb(250, 128, 114);
                        ((MaskDate.txtData)p2.Controls[i]).ForeColor = Color.White;
                    }
                }
                else if (p1.Controls[i] is GroupBox)
                {
                    foreach (Control ctrl in p1.Controls[i].Controls)
                    {
                        // The twin radio button is looked up by name inside the group box at the
                        // same index of p2.
                        if (ctrl is RadioButton && ((RadioButton)ctrl).Checked != ((RadioButton)p2.Controls[i].Controls[ctrl.Name]).Checked)
                        {
                            p1.Controls[i].BackColor = Color.FromArgb(250, 128, 114);
                            p1.Controls[i].ForeColor = Color.White;
                            p2.Controls[i].BackColor = Color.FromArgb(250, 128, 114);
                            p2.Controls[i].ForeColor = Color.White;
                            break;
                        }
                    }
                }
            }
        }

        private void pVoltar_Click(object sender, EventArgs e)
        {
            // Both Voltar buttons return to the search tab, and the results stay in the grid.
            tabControl1.SelectedTab = tabConsulta;
        }

        private void splitConsulta_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel solid grey border around the area being painted. The designer wires
            // this handler to several panels and split containers.
            ControlPaint.DrawBorder(e.Graphics, e.ClipRectangle, Color.FromArgb(171, 173, 179), ButtonBorderStyle.Solid);
        }

        private void btnListagem_Click(object sender, EventArgs e)
        {
            // Unpacks the five parts of the Tag set in CriarCampoListagem.
            string sgForm = ((Button)sender).Tag.ToString();
            string sgFormulario = sgForm.Split(':')[0];
            string campoDescricao = sgForm.Split(':')[1];
            string campo = sgForm.Split(':')[2];
            string nameCampo = sgForm.Split(':')[3];
            string campoLabel = sgForm.Split(':')[4];
            // The form name is the part before '[' when parameters are present, or before '='
            // otherwise; for 'frmListUsuario[NuCnpj=x]' it is frmListUsuario.
            string codTipo = sgFormulario.IndexOf('[') > -1 ? sgFormulario.Split('[')[0] : sgFormulario.Split('=')[0];

            Hashtable filtros = new Hashtable();
            // Each 'name=value' pair between the brackets is stored under its lower-cased name, so
            // 'SqGrupoEmpresa=7' is matched later against a public field named sqGrupoEmpresa or
            // SqGrupoEmpresa.
            if (sgFormulario.IndexOf('[') >= 0)
            {
                string sgFormularioPesquisa = sgFormulario.Split('[')[1];
                sgFormularioPesquisa = sgFormularioPesquisa.Split(']')[0];
                string[] parametros = sgFormularioPesquisa.Split(';');
                for (int i = 0; i < parametros.Length; i++)
                {
                    string nomeFiltro = parametros[i].Split('=')[0];
                    string valorFiltro = parametros[i].Split('=')[1];
                    filtros.Add(nomeFiltro.ToLower(), valorFiltro);
                }
            }

            //Abrindo o formulario pelo string recebido
            if (!string.IsNullOrEmpty(codTipo))
            {
                // Loads the running executable by path, built from the assembly folder and the app
                // domain name up to its first dot, to find the listing form among its exported
                // types.
                Assembly aAssembly = Assembly.LoadFile(_ixvivex.Util.Funcoes.getPathByAssembly() + System.AppDomain.CurrentDomain.FriendlyName.Split('.')[0] + ".exe");
                Type[] types = aAssembly.GetExportedTypes();

                for (int i = 0; i < types.Length; i++)
                {
                    var nmPrograma = System.AppDomain.CurrentDomain.FriendlyName.Split('.')[0];

                    // A type matches when its full name is that executable name, a dot and the
                    // form name. frmListUsuario is accepted on the first type and created
                    // directly.
                    if ((nmPrograma + "." + codTipo == types[i].FullName) || codTipo == "frmListUsuario")
                    {
                        try
                        {
                            //Alterando o cursor  
                            Cursor.Current = Cursors.WaitCursor;

                            DataTable DtConsulta = new DataTable();
                            int IndexGrid = -1;

                            Form frmListagem = codTipo != "frmListUsuario" ? (Form)(Activator.CreateInstance(types[i])) : new frmListUsuario();

                            if (filtros.Count > 0)
                            {
                                // Parameters go into public instance fields whose lower-cased name
                                // matches, always as strings.
                                FieldInfo[] fieldInfo = frmListagem.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty);

                                for (int j = 0; j < fieldInfo.Length; j++)
                                {
                                    if (filtros.ContainsKey(fieldInfo[j].Name.ToLower()))
                                    {
                                        fieldInfo[j].SetValue(frmListagem, filtros[fieldInfo[j].Name.ToLower()].ToString());
                                    }
                                }
                            }

                            // After OK, the listing form exposes its data in a public DtConsulta
                            // field and the chosen row in a public IndexGrid field.
                            if (frmListagem.ShowDialog() == DialogResult.OK)
                            {
                                FieldInfo[] fieldInfo = frmListagem.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
                                for (int j = 0; j < fieldInfo.Length; j++)
                                {
                                    if (fieldInfo[j].Name == "DtConsulta")
                                    {
                                        DtConsulta = (DataTable)fieldInfo[j].GetValue(frmListagem);
                                    }
                                    if (fieldInfo[j].Name == "IndexGrid")
                                    {
                                        IndexGrid = Convert.ToInt32(fieldInfo[j].GetValue(frmListagem));
                                    }
                                    // Checked after each field. Once both are read and a row was
                                    // chosen, the column named by campo fills the text box, which
                                    // then becomes read-only, and the description column fills the
                                    // label.
                                    if (IndexGrid >= 0 && DtConsulta.Rows.Count > 0)
                                    {

                                        TextBox txtFiltro = (TextBox)this.Controls.Find(nameCampo, true)[0];
                                        txtFiltro.Text = DtConsulta.DefaultView[IndexGrid][campo].ToString();
                                        txtFiltro.ReadOnly = true;

                                        Label lblListagem = (Label)this.Controls.Find(campoLabel, true)[0];
                                        lblListagem.Text = DtConsulta.DefaultView[IndexGrid][campoDescricao].ToString();
                                        lblListagem.Visible = true;
                                        break;
                                    }
                                }
                            }
                        }
                        finally
                        {
                            //Liberando o cursor
                            Cursor.Current = Cursors.Default;
                        }
                        // Only the first matching type is opened.
                        break;
                    }
                }
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // Finds the results grid by name and prints it only when its data source holds rows.
            Control[] gridsLog = this.Controls.Find("gridConsultaLog", true);
            if (gridsLog.Length > 0)
            {
                DataGridView gridExportar = gridsLog[0] as DataGridView;
                if (gridExportar.DataSource != null && ((DataTable)gridExportar.DataSource).Rows.Count > 0)
                {                    
                    Form formPai = null;
                    // The form may be hosted inside another form, so the host is looked for one
                    // level up and then two levels up; the report values are read from that form.
                    if (this.Parent as Form != null)
                    {
                        formPai = this.Parent as Form;
                    }
                    else if (this.Parent.Parent as Form != null)
                    {
                        formPai = this.Parent.Parent as Form;
                    }
                    Hashtable parametrizados = new Hashtable();
                    parametrizados["@Titulo"] = "Listagem Log";
                    // Public fields of the host form are read by name with a null target, so they
                    // are expected to be static. Each known name fills one report parameter.
                    FieldInfo[] fieldInfo = formPai.GetType().GetFields();
                    object imagemMarca = null;
                    string mesReferencia = null;
                    string anoReferencia = null;
                    foreach (FieldInfo fi in fieldInfo)
                    {
                        if (fi.Name == "nm_contador")
                        {
                            parametrizados["@Contador"] = fi.GetValue(null);
                        }
                        else if (fi.Name == "nm_funcaoContador")
                        {
                            parametrizados["@FuncaoContador"] = fi.GetValue(null);
                        }
                        else if (fi.Name == "federacao")
                        {
                            parametrizados["@Federacao"] = fi.GetValue(null);
                        }
                        else if (fi.Name == "nm_unidGestora")
                        {
                            parametrizados["@Empresa"] = fi.GetValue(null);
                        }
                        else if (fi.Name == "RodapeReport")
                        {
                            parametrizados["@Sistema"] = fi.GetValue(null);
                        }
                        else if (fi.Name == "logoMarca")
                        {
                            imagemMarca = fi.GetValue(null);
                        }
                        else if (fi.Name == "mesReferencia")
                        {
                            mesReferencia = _ixvivex.Util.Funcoes.MesExtenso((string)fi.GetValue(null));
                        }
                        else if (fi.Name == "anoReferencia")
                        {
                            anoReferencia = (string)fi.GetValue(null);
                        }
                    }
                    // The exercise parameter is 'month/year', with the month spelled out through
                    // MesExtenso, when a month field exists, or just the year otherwise.
                    if (mesReferencia != null)
                    {
                        parametrizados["@Exercicio"] = mesReferencia + "/" + anoReferencia;
                    }
                    else if (anoReferencia != null)
                    {
                        parametrizados["@Exercicio"] = anoReferencia;
                    }
                    Relatorio rel = new Relatorio();
                    _ixvivex.Report.Viewer view = new _ixvivex.Report.Viewer();
                    // The report is built from the grid itself, so the columns and rows shown are
                    // what gets printed.
                    rel.ConvertGridViewToReport(gridExportar);
                    if (imagemMarca != null)
                    {
                        rel.AddImagem("im_logomarca", imagemMarca);
                    }
                    rel.AddParametro(parametrizados);
                    view.AddRelatorio(rel);
                    view.Show();
                }
                else
                {
                    MessageBox.Show("Não existem registros para impressão.", "Informação", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
