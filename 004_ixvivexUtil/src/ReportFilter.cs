/*
 * Drives a dialog where the user picks report filter fields, enters a value for each, and gets
 * back field/value pairs. The constructor reads ReportFilter.xml beside the assembly and takes the
 * Filter row for the report. Its comma-separated DisplayMember, ValueMember and DataType lists go
 * into dtTags, whose RowChanged handler mirrors each row into chkTags, so list index and row index
 * match. Selecting a field shows the editor for its DataType and reloads any value kept for it.
 * Leave and change handlers write values into dtFiltro, keyed by the field's full ValueMember
 * string, and tick or untick the field. On OK, ValidarForm checks each ticked field and
 * btnOk_Click turns the matching dtFiltro rows into ReportFilterResult items in ResultCollection.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Xml;

namespace _ixvivex.Util
{
    public partial class ReportFilter : Form 
    {
        /// <summary>
        /// Filled only by btnOk_Click once ValidarForm passes, with one entry per ticked field in
        /// list order. The getter returns the form's own list, so callers read it after the dialog
        /// closes with OK.
        /// </summary>
        public List<ReportFilterResult> ResultCollection 
        {
            get { return this.resultCollection; }
        }

        /// <summary>
        /// When not null, ValidarForm rejects any datetime or between date whose year differs from
        /// this value; month and day are not checked. When null, no year check is made.
        /// </summary>
        public int? AnoValido 
        {
            get 
            { 
                return this.anoValido; 
            }
            set 
            { 
                this.anoValido = value; 
            }
        }

        public bool UsouAlgumaData 
        {
            get 
            {
                // dtFiltro gets this column in the constructor. A stored value counts as a date if
                // it holds the '|' used by between pairs, even a half pair such as '|B', or if
                // DateTime.TryParse accepts it under the current culture.
                if (this.dtFiltro.Columns.Contains("ValueMember")) {
                    DateTime data;
                    for (int i = 0; i < this.dtFiltro.Rows.Count; i++) 
                    {
                        string value = this.dtFiltro.Rows[i]["DataValue"].ToString();
                        if (value.IndexOf("|") >= 0 || DateTime.TryParse(value, out data))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Linear search that returns the first result whose FieldName matches exactly
        /// (case-sensitive), or null when none does or the list is empty. For listagem and combobox
        /// fields, FieldName is the name derived in btnOk_Click, not the raw ValueMember.
        /// </summary>
        public static ReportFilterResult getReportFilterResultByField(List<ReportFilterResult> resultCollection, string field)
        {
            for(int i = 0;i<resultCollection.Count;i++)
            {
                if(resultCollection[i].FieldName == field)
                {
                    return resultCollection[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Reports whether ReportFilter.xml beside the assembly has a Filter row whose Report
        /// column equals relatorio.ToString(). Returns false when the file is missing, relatorio is
        /// null, or no row matches. The file is read anew on every call.
        /// </summary>
        public static bool FilterContains(object relatorio)
        {
            string caminhoArquivo = Funcoes.getPathByAssembly() + "ReportFilter.xml";

            if (File.Exists(caminhoArquivo))
            {
                DataSet dsArquivo = new DataSet();
                XmlReaderSettings configuracao = new XmlReaderSettings();
                // DTD processing is prohibited, and CloseInput makes disposing the reader also
                // close the FileStream opened for it.
                configuracao.DtdProcessing = DtdProcessing.Prohibit;
                configuracao.CloseInput = true;
                using (XmlReader leitor = XmlReader.Create(File.OpenRead(caminhoArquivo), configuracao))
                {
                    dsArquivo.ReadXml(leitor);
                }

                if (relatorio != null)
                {
                    // The file must contain Filter elements, since the table is used here without
                    // a check.
                    DataRow[] rowsSelecionada = dsArquivo.Tables["Filter"].Select("Report = '" + relatorio.ToString() + "'");

                    if (rowsSelecionada.Length > 0)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Does the same lookup as FilterContains, then tests whether dataType occurs anywhere in
        /// the first matching row's DataType text. It is a substring test on the whole
        /// comma-separated list: for "int,between", both "between" and "int" give true, and "time"
        /// would also match "datetime".
        /// </summary>
        public static bool DataTypeContains(object relatorio, string dataType)
        {
            string caminhoArquivo = Funcoes.getPathByAssembly() + "ReportFilter.xml";

            if (File.Exists(caminhoArquivo))
            {
                DataSet dsArquivo = new DataSet();
                XmlReaderSettings configuracao = new XmlReaderSettings();
                configuracao.DtdProcessing = DtdProcessing.Prohibit;
                configuracao.CloseInput = true;
                using (XmlReader leitor = XmlReader.Create(File.OpenRead(caminhoArquivo), configuracao))
                {
                    dsArquivo.ReadXml(leitor);
                }

                if (relatorio != null)
                {
                    DataRow[] rowsSelecionada = dsArquivo.Tables["Filter"].Select("Report = '" + relatorio.ToString() + "'");

                    if (rowsSelecionada.Length > 0)
                    {

                        if (rowsSelecionada[0]["DataType"].ToString().IndexOf(dataType) < 0)
                            return false;
                        else
                            return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Order matters here. The RowChanged handler is attached before getReportFilter adds rows
        /// so that every row reaches chkTags, and the date boxes' TextChanged handlers are attached
        /// only after loading.
        /// </summary>
        public ReportFilter(string relatorio)
        {
            this.InitializeComponent();

            // Each row added to dtTags is appended to chkTags, so chkTags index i stays equal to
            // dtTags row i; every handler below relies on this.
            dtTags.RowChanged += new System.Data.DataRowChangeEventHandler(dtTags_RowChanged);

            this.relatorio = relatorio;

            dtTags.Columns.Add("DisplayMember");
            dtTags.Columns.Add("ValueMember");
            dtTags.Columns.Add("DataType");

            // Holds the values entered so far: one row per field, keyed by the field's full
            // ValueMember string, with DataValue as text (between pairs as "start|end").
            dtFiltro.Columns.Add("ValueMember");
            dtFiltro.Columns.Add("DataValue");

            // The single-value editors share one spot because only the editor for the selected
            // field is shown. The between and boolean types move their controls again when chosen.
            mskData.Location = new Point(5, 16);
            mskInteiro.Location = new Point(5, 16);
            txtTexto.Location = new Point(5, 16); 
            grbValorCampo.Size = new System.Drawing.Size(171, 55);

            getReportFilter();

            // Both date boxes share one handler, which looks at both boxes whichever one changed.
            mskData.TextChanged += new MaskDate.txtData.TextEventHandler(mskData_TextChanged);
            mskData2.TextChanged += new MaskDate.txtData.TextEventHandler(mskData_TextChanged);
        }

        /// <summary>
        /// Both boxes are checked whichever raised the event, so a "between" item is ticked only
        /// while both hold a date; a single date item needs only the first box.
        /// </summary>
        private void mskData_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Funcoes.RetiraMascara(this.mskData.Text)) &&
                (this.dtTags.Rows[this.chkTags.SelectedIndex]["DataType"].ToString().ToLower() != "between" ||
                !string.IsNullOrEmpty(Funcoes.RetiraMascara(this.mskData2.Text))))
            {
                this.chkTags.SetItemChecked(this.chkTags.SelectedIndex, true);
            }
            else
            {
                this.chkTags.SetItemChecked(this.chkTags.SelectedIndex, false);
            }
        }

        /// <summary>
        /// The handler does not look at e.Action, so dtTags rows must only be added, never edited,
        /// to keep chkTags and dtTags aligned.
        /// </summary>
        private void dtTags_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            this.chkTags.Items.Add(e.Row["DisplayMember"].ToString());
        }

        /// <summary>
        /// Adds one trimmed dtTags row per DisplayMember entry, so " Nome, Codigo" gives "Nome" and
        /// "Codigo". ValueMember and DataType need at least as many entries, or the index runs past
        /// their ends.
        /// </summary>
        private void PopularDtTags(string[] DisplayMember, string[] ValueMember, string[] DataType)
        {
            for(int i = 0;i<DisplayMember.Length;i++)
            {
                this.dtTags.Rows.Add(
                    DisplayMember[i].Trim(), 
                    ValueMember[i].Trim(),
                    DataType[i].Trim()
                    );
            }
        }

        private void PopularDtTags(string DisplayMember, string ValueMember, string DataType)
        {
            this.dtTags.Rows.Add(
                    DisplayMember.Trim(),
                    ValueMember.Trim(),
                    DataType.Trim()
                    );
        }


        /// <summary>
        /// Reads ReportFilter.xml beside the assembly. An optional Configuration table gives
        /// software, the executable and namespace name that btnListagem_Click loads list forms
        /// from. The first Filter row whose Report equals relatorio supplies the fields; with no
        /// matching row, the list stays empty.
        /// </summary>
        private void getReportFilter()
        {
            string caminhoArquivo = Funcoes.getPathByAssembly()  + "ReportFilter.xml";
            

            if (File.Exists(caminhoArquivo))
            {
                DataSet dsArquivo = new DataSet();
                XmlReaderSettings configuracao = new XmlReaderSettings();
                configuracao.DtdProcessing = DtdProcessing.Prohibit;
                configuracao.CloseInput = true;
                using (XmlReader leitor = XmlReader.Create(File.OpenRead(caminhoArquivo), configuracao))
                {
                    dsArquivo.ReadXml(leitor);
                }

                if(dsArquivo.Tables.Contains("Configuration"))
                {
                    this.software = dsArquivo.Tables["Configuration"].Rows[0]["Software"].ToString();
                }

                DataRow[] rowsSelecionada = dsArquivo.Tables["Filter"].Select("Report = '" + this.relatorio + "'");

                if (rowsSelecionada.Length > 0)
                {
                    // Fields are separated by commas, which is why a single entry uses '=', '[',
                    // ']' and ';' for its own parts. For example, a combobox ValueMember looks
                    // like "Status=[Ativo=A;Inativo=I]".
                    if (rowsSelecionada[0]["DisplayMember"].ToString().IndexOf(',') >= 0)
                    {
                        string[] DisplayMember = rowsSelecionada[0]["DisplayMember"].ToString().Split(',');
                        string[] ValueMember = rowsSelecionada[0]["ValueMember"].ToString().Split(',');
                        string[] DataType = rowsSelecionada[0]["DataType"].ToString().Split(',');

                        this.PopularDtTags(DisplayMember, ValueMember, DataType);
                    }
                    else
                    {
                        string DisplayMember = rowsSelecionada[0]["DisplayMember"].ToString();
                        string ValueMember = rowsSelecionada[0]["ValueMember"].ToString();
                        string DataType = rowsSelecionada[0]["DataType"].ToString();

                        this.PopularDtTags(DisplayMember, ValueMember, DataType);
                    }
                }
            }
            else
            {
                // Without the file, the form is closed and disposed while still being constructed.
                MessageBox.Show("O Arquivo de configuração dos filtros não existe!", "Filtros do Relatório", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
                this.Dispose();
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Puts back the Leave handlers that RemoverEvento takes off.
        /// </summary>
        private void AdicionarEvento()
        {
            this.mskData.Leave += new EventHandler(mskData_Leave);
            this.mskData2.Leave += new EventHandler(mskData2_Leave);
            this.mskInteiro.Leave += new EventHandler(this.mskInteiro_Leave);
            this.txtTexto.Leave += new EventHandler(this.mskInteiro_Leave);
        }

        /// <summary>
        /// InitializeComponent already subscribes each of these handlers once, so a remove followed
        /// by AdicionarEvento keeps exactly one subscription each.
        /// </summary>
        private void RemoverEvento()
        {
            this.mskData.Leave -= new EventHandler(mskData_Leave);
            this.mskData2.Leave -= new EventHandler(mskData2_Leave);
            this.mskInteiro.Leave -= new EventHandler(this.mskInteiro_Leave);
            this.txtTexto.Leave -= new EventHandler(this.mskInteiro_Leave);
        }

        /// <summary>
        /// Walks every ticked field in list order. It selects each one so that
        /// chkTags_SelectedIndexChanged reloads the editor from dtFiltro, then checks that editor
        /// for the field's DataType. The first failure shows a message, focuses the editor where
        /// there is one, and returns false.
        /// </summary>
        private bool ValidarForm()
        {
            int count = 0;

            for (int i = 0; i < this.chkTags.Items.Count; i++)
            {
                if (this.chkTags.GetItemChecked(i) == true)
                {
                    count++;

                    // Selecting the field moves focus between editors. With Leave detached, the
                    // editor losing focus can't write its text into dtFiltro under the newly
                    // selected field's key.
                    this.RemoverEvento();
                    this.chkTags.SelectedIndex = i;
                    this.AdicionarEvento();

                    string Display = "O campo [" + this.dtTags.Rows[i]["DisplayMember"].ToString() + "] é obrigatório !";
                    string dataType = dtTags.Rows[i]["DataType"].ToString().ToLower();

                    // A DataType not matched by any branch below passes without a check.
                    if (dataType == "int" && string.IsNullOrEmpty(this.mskInteiro.Text.Trim())) {
                        MessageBox.Show(Display, "Campo Obrigatório", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.mskInteiro.Focus();
                        return false;
                    }
                    else if ((dataType == "string" || dataType == "listagem") && string.IsNullOrEmpty(this.txtTexto.Text.Trim())) {
                        MessageBox.Show(Display, "Campo Obrigatório", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txtTexto.Focus();
                        return false;
                    }
                    else if (dataType == "boolean" && this.rdSim.Checked == false && this.rdNao.Checked == false) {
                        MessageBox.Show(Display, "Campo Obrigatório", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else if (dataType == "combobox" && string.IsNullOrEmpty(this.comboBox.Text))
                    {
                        MessageBox.Show(Display, "Campo Obrigatório", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.comboBox.Focus();
                        return false;
                    }
                    else if (dataType == "datetime")
                    {
                        // Only emptiness is tested after the mask is removed. The year test below
                        // converts the masked text with Convert.ToDateTime, so text that doesn't
                        // form a date throws there.
                        if (Funcoes.RetiraMascara(this.mskData.Text).Length == 0)
                        {
                            MessageBox.Show(Display, "Campo Obrigatório", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.mskData.Focus();
                            return false;
                        }

                        if (this.anoValido != null)
                        {
                            DateTime data = Convert.ToDateTime(this.mskData.Text);

                            if (data.Year != Convert.ToInt32(this.anoValido))
                            {
                                MessageBox.Show("A Data não pode conter o ano diferente de " + this.anoValido + " !", "Ano inválido", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.mskData.Focus();
                                return false;
                            }
                        }
                    }
                    else if (dataType == "between")
                    {
                        // A between field needs both boxes filled. Each date is year-checked on
                        // its own, so the message names the one that failed.
                        if (Funcoes.RetiraMascara(this.mskData.Text).Length == 0)
                        {
                            MessageBox.Show("O campo [Data Inicial] é obrigatório!", "Campo Obrigatório", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.mskData.Focus();
                            return false;
                        }
                        if (Funcoes.RetiraMascara(this.mskData2.Text).Length == 0)
                        {
                            MessageBox.Show("O campo [Data Final] é obrigatório!", "Campo Obrigatório", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.mskData2.Focus();
                            return false;
                        }

                        if (this.anoValido != null)
                        {
                            DateTime data = Convert.ToDateTime(this.mskData.Text);

                            if (data.Year != Convert.ToInt32(this.anoValido))
                            {
                                MessageBox.Show("A Data Inicial não pode conter o ano diferente de " + this.anoValido + " !", "Ano inválido", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.mskData.Focus();
                                return false;
                            }
                        }

                        if (this.anoValido != null)
                        {
                            DateTime data = Convert.ToDateTime(this.mskData2.Text);

                            if (data.Year != Convert.ToInt32(this.anoValido))
                            {
                                MessageBox.Show("A Data Final não pode conter o ano diferente de " + this.anoValido + " !", "Ano inválido", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                this.mskData2.Focus();
                                return false;
                            }
                        }
                    }
                }
            }

            // Reaching here with count at zero means no field is ticked at all.
            if (count == 0)
            {
                MessageBox.Show("Selecione pelo menos uma opção de Filtro!", "Filtro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds one ReportFilterResult per ticked field from the first dtFiltro row whose key
        /// equals that field's ValueMember.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.ValidarForm())
            {
                for (int i = 0; i < this.chkTags.Items.Count; i++)
                {
                    if (this.chkTags.GetItemChecked(i))
                    {
                        // Relies on each ticked field having a stored row, which the change and
                        // Leave handlers add once a value is entered.
                        DataRow[] dr = this.dtFiltro.Select("ValueMember = '" + this.dtTags.Rows[i]["ValueMember"].ToString() + "'");
                        
                        ReportFilterResult rpr = new ReportFilterResult();

                        string result = dr[0]["ValueMember"].ToString();

                        // A plain ValueMember is used as the field name as is.
                        // "Status=[Ativo=A;Inativo=I]" ends in ']' and gives "Status".
                        // "FrmLista[Tipo=1]=Codigo" splits at ']' and gives "Codigo".
                        // "FrmLista=Codigo" gives "Codigo" from after the '='.
                        if (dr[0]["ValueMember"].ToString().IndexOf('=') >= 0)
                        {
                            if (dr[0]["ValueMember"].ToString().Substring(dr[0]["ValueMember"].ToString().Length - 1, 1) == "]") {
                                result = dr[0]["ValueMember"].ToString().Split('=')[0];
                            }
                            else if (dr[0]["ValueMember"].ToString().IndexOf('[') >= 0)
                            {
                                result = dr[0]["ValueMember"].ToString().Split(']')[1].Replace("=","");
                            }
                            else {
                                result = dr[0]["ValueMember"].ToString().Split('=')[1];
                            }                         
                        }

                        rpr.FieldName = result;
                        // FieldValue is the raw stored text: masked text for dates, "start|end"
                        // for between, "True" or "False" for boolean, and the cbbValue for
                        // combobox.
                        rpr.FieldValue = dr[0]["DataValue"].ToString();
                        this.resultCollection.Add(rpr);
                    }
                }

                // Setting DialogResult on a form shown with ShowDialog closes it.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// dtComboBox gets its columns before the first field is selected. That selection runs
        /// chkTags_SelectedIndexChanged, and a combobox field fills dtComboBox by column name.
        /// </summary>
        private void ReportFilter_Load(object sender, EventArgs e)
        {
            this.dtComboBox.Columns.Add("cbbDisplay");
            this.dtComboBox.Columns.Add("cbbValue");

            if (this.chkTags.Items.Count > 0)
                this.chkTags.SelectedIndex = 0;
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler from any control.
        /// </summary>
        private void ReportFilter_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Rebuilds the value area for the newly selected field, then shows and fills the editor
        /// for its DataType from dtFiltro. Setting an editor's text raises its change handler,
        /// which ticks or unticks the field to match.
        /// </summary>
        private void chkTags_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.chkTags.SelectedIndex >= 0)
            {
                this.grbValorCampo.Size = new System.Drawing.Size(171, 55);
                this.grbValorCampo.Text = this.dtTags.Rows[this.chkTags.SelectedIndex]["DisplayMember"].ToString();

                Control[] controles = { this.mskData, this.mskData2, this.mskInteiro, this.txtTexto, this.lblDataInicial, this.lblDataFinal, this.btnListagem, this.rdSim, this.rdNao, this.comboBox };
                // Every editor goes through Funcoes.AparecerCampo with false. Each case below then
                // sets Visible on only the controls its type uses.
                Funcoes.AparecerCampo(controles, false);

                string valueMember = this.dtTags.Rows[this.chkTags.SelectedIndex]["ValueMember"].ToString();

                // An unticked field keeps no value, so reselecting it after unticking shows an
                // empty editor. Its dtFiltro rows are removed walking backwards, so deletions
                // don't shift rows still to be checked.
                if (this.chkTags.GetItemChecked(this.chkTags.SelectedIndex) == false)
                {
                    for (int i = this.dtFiltro.Rows.Count - 1; i >= 0; i--)
                    {
                        if (this.dtFiltro.Rows[i]["ValueMember"].ToString() == valueMember)
                            this.dtFiltro.Rows[i].Delete();
                    }

                    this.dtFiltro.AcceptChanges();
                }

                DataRow[] rowSelecionada = this.dtFiltro.Select("ValueMember = '" + valueMember + "'");

                // A DataType not listed here leaves the value area with no editor turned on.
                switch (this.dtTags.Rows[this.chkTags.SelectedIndex]["DataType"].ToString().ToLower()) 
                {
                    case "int":
                        this.mskInteiro.Visible = true;
                        this.mskInteiro.Text = rowSelecionada.Length > 0 ? rowSelecionada[0]["DataValue"].ToString() : "";
                        this.mskInteiro.Focus();
                        break;
                    case "listagem":


                        // A listagem ValueMember is "Form=Column" or
                        // "Form[Name=Value;...]=Column". For example,
                        // "FrmLista[Tipo=1;Ativo=S]=Codigo" gives frmListName "FrmLista",
                        // elementList "Codigo", and properties Tipo="1" and Ativo="S". Without
                        // '=', the selection throws.
                        if (valueMember.IndexOf('=') >= 0) {

                            this.propriedadesForm.Clear();

                            if (valueMember.IndexOf('[') >= 0) 
                            {
                                this.frmListName = valueMember.Split('[')[0];
                                this.elementList = valueMember.Split(']')[1].Replace("=","");

                                string[] propriedades = valueMember.Split('[')[1].Split(']')[0].Split(';');
                                // Each property needs an '=' and a distinct name, since
                                // Hashtable.Add throws on a duplicate key.
                                for(int j = 0;j<propriedades.Length;j++)
                                {
                                    string campo = propriedades[j].Split('=')[0];
                                    string valor = propriedades[j].Split('=')[1];
                                    this.propriedadesForm.Add(campo, valor);
                                }       

                            }
                            else 
                            {                           
                                this.frmListName = valueMember.Split('=')[0];
                                this.elementList = valueMember.Split('=')[1];
                              } 
                        }
                        else {
                            throw new Exception("A listagem não foi definida corretamente.");
                        }

                        this.btnListagem.Visible = true;
                        this.txtTexto.Visible = true;
                        this.txtTexto.Text = rowSelecionada.Length > 0 ? rowSelecionada[0]["DataValue"].ToString() : "";
                        this.txtTexto.Focus();
                        
                        break;
                    case "datetime":
                        // Moved back to the top because a between field places mskData lower.
                        this.mskData.Location = new Point(5, 16);
                        this.mskData.Visible = true;
                        this.mskData.Text = rowSelecionada.Length > 0 ? rowSelecionada[0]["DataValue"].ToString() : "";
                        this.mskData.Focus();
                        break;
                    case "string":
                        this.txtTexto.Visible = true;
                        this.txtTexto.Text = rowSelecionada.Length > 0 ? rowSelecionada[0]["DataValue"].ToString() : "";
                        this.txtTexto.Focus();
                        break;
                    case "between":
                        // The group box is made taller so the two labelled date boxes fit one
                        // above the other.
                        this.grbValorCampo.Size = new System.Drawing.Size(171, 120);

                        this.lblDataInicial.Location = new Point(5, 16);
                        this.mskData.Location = new Point(5, 31);

                        this.lblDataFinal.Location = new Point(5, 60);
                        this.mskData2.Location = new Point(5, 75);

                        Control[] controls = { this.mskData, this.mskData2, this.lblDataInicial, this.lblDataFinal };
                        Funcoes.AparecerCampo(controls, true);
                        
                        // A stored "A|B" gives A and B. "A" alone gives A and an empty end, and
                        // "|B" gives an empty start and B.
                        this.mskData.Text = rowSelecionada.Length > 0 ? rowSelecionada[0]["DataValue"].ToString().IndexOf('|') >= 0 ? rowSelecionada[0]["DataValue"].ToString().Split('|')[0] : rowSelecionada[0]["DataValue"].ToString() : "";
                        this.mskData2.Text = rowSelecionada.Length > 0 ? (rowSelecionada[0]["DataValue"].ToString().IndexOf('|') >= 0 ? rowSelecionada[0]["DataValue"].ToString().Split('|')[1] : "") : "";

                        this.mskData.Focus();
                        break;

                    case "boolean":
                        this.rdSim.Location = new Point(15, 16);
                        this.rdNao.Location = new Point(70, 16);
                        
                        this.rdSim.Visible = this.rdNao.Visible = true;

                        if (rowSelecionada.Length > 0)
                        {
                            // The stored text must be accepted by bool.Parse. Setting Checked
                            // raises rdSim_CheckedChanged, which stores the same value again and
                            // ticks the field.
                            this.rdSim.Checked = bool.Parse(rowSelecionada[0]["DataValue"].ToString());
                            this.rdNao.Checked = !bool.Parse(rowSelecionada[0]["DataValue"].ToString());
                        }
                        else
                        {
                            // With no stored value neither button stays checked from the field shown
                            // before.
                            this.rdSim.Checked = this.rdNao.Checked = false;
                        }
                        break;

                    case "combobox":
                        // Takes the top slot that the constructor moved mskInteiro to.
                        this.comboBox.Location = this.mskInteiro.Location;
                        this.comboBox.Visible = true;

                        this.dtComboBox.Rows.Clear();

                        // Everything after the first '=' is the item list. With
                        // "Status=[Ativo=A;Inativo=I]", the items are "[Ativo=A" and "Inativo=I]",
                        // which give the display/value pairs Ativo/A and Inativo/I once the
                        // brackets are stripped. Each item needs an '='.
                        string itensCombo = valueMember.Substring(valueMember.IndexOf("=") + 1, valueMember.Length - valueMember.IndexOf("=") - 1);
                        string[] arrayItensCombo = itensCombo.Split(';');

                        // The blank first row is the "no choice" entry.
                        // comboBox_SelectedValueChanged unticks the field when this row, or
                        // nothing, is selected.
                        DataRow rowEmpty = this.dtComboBox.NewRow();
                        rowEmpty["cbbDisplay"] = "";
                        rowEmpty["cbbValue"] = "";

                        this.dtComboBox.Rows.Add(rowEmpty);

                        for(int i = 0;i<arrayItensCombo.Length;i++)
                        {
                            DataRow row = this.dtComboBox.NewRow();
                            row["cbbDisplay"] = arrayItensCombo[i].Split('=')[0].Replace("[","");
                            row["cbbValue"] = arrayItensCombo[i].Split('=')[1].Replace("]","");
                            this.dtComboBox.Rows.Add(row);
                        }

                        this.comboBox.DataSource = this.dtComboBox;
                        this.comboBox.DisplayMember = "cbbDisplay";
                        this.comboBox.ValueMember = "cbbValue";

                        // A stored value selects the item whose cbbValue matches it.
                        if(rowSelecionada.Length > 0)
                            this.comboBox.SelectedValue = rowSelecionada[0]["DataValue"].ToString();
                        break;
                }
                

            }
        }

        /// <summary>
        /// Shared Leave handler for mskInteiro and txtTexto; it stores the leaving control's value
        /// under the currently selected field. A new row is added only for non-empty text, but an
        /// existing row is overwritten even with empty text.
        /// </summary>
        private void mskInteiro_Leave(object sender, EventArgs e) 
        {
            string result, valueMember = this.dtTags.Rows[this.chkTags.SelectedIndex]["ValueMember"].ToString();
            // The sender's runtime type name decides the form of the value. The date box type has
            // its mask removed with Funcoes.RetiraMascara, and any other control gives its trimmed
            // Text.
            result = sender.GetType().ToString() == "_ixvivex.MaskDate.txtData" ? Funcoes.RetiraMascara(((MaskDate.txtData)sender).Text) : ((Control)sender).Text.Trim();
            DataRow[] dr = this.dtFiltro.Select("ValueMember = '"+ valueMember +"'");

            if (dr.Length == 0)
            {
                if (!string.IsNullOrEmpty(result))
                {
                    DataRow row = this.dtFiltro.NewRow();
                    row["ValueMember"] = valueMember;
                    row["DataValue"] = result;
                    this.dtFiltro.Rows.Add(row);
                }
            }
            else
            {
                // Only the first row with the key is updated.
                for (int i = 0; i < this.dtFiltro.Rows.Count; i++)
                {
                    if (this.dtFiltro.Rows[i]["ValueMember"].ToString() == valueMember)
                    {
                        this.dtFiltro.Rows[i]["DataValue"] = result;
                        break;
                    }
                }
                this.dtFiltro.AcceptChanges();
            }
        }

        /// <summary>
        /// Stores mskData's text, mask included, as the start of the selected field's value. An
        /// existing "A|B" becomes "C|B", keeping the end, while a value without '|' is replaced. A
        /// new row is added only when the unmasked text is non-empty.
        /// </summary>
        private void mskData_Leave(object sender, EventArgs e)
        {
            string valueMember = this.dtTags.Rows[this.chkTags.SelectedIndex]["ValueMember"].ToString();
            DataRow[] dr = this.dtFiltro.Select("ValueMember = '" + valueMember + "'");
            

            if (dr.Length == 0)
            {
                if (!string.IsNullOrEmpty(Funcoes.RetiraMascara(this.mskData.Text)))
                {
                    DataRow row = this.dtFiltro.NewRow();
                    row["ValueMember"] = valueMember;
                    row["DataValue"] = this.mskData.Text;
                    this.dtFiltro.Rows.Add(row);
                }
            }
            else
            {
                for (int i = 0; i < this.dtFiltro.Rows.Count; i++)
                {
                    if (this.dtFiltro.Rows[i]["ValueMember"].ToString() == valueMember)
                    {
                        if (this.dtFiltro.Rows[i]["DataValue"].ToString().IndexOf('|') >= 0) {
                            this.dtFiltro.Rows[i]["DataValue"] = this.mskData.Text + "|" + this.dtFiltro.Rows[i]["DataValue"].ToString().Split('|')[1];
                        }
                        else {
                            this.dtFiltro.Rows[i]["DataValue"] = this.mskData.Text;
                        }
                        break;
                    }
                }
                this.dtFiltro.AcceptChanges();
            }
        }

        /// <summary>
        /// Stores mskData2's text as the part after '|'. With no row it gives "|C"; "A|B" becomes
        /// "A|C", "A" becomes "A|C", and an empty value becomes "|C". A new row is added only when
        /// the unmasked text is non-empty.
        /// </summary>
        private void mskData2_Leave(object sender, EventArgs e)
        {
            string valueMember = this.dtTags.Rows[this.chkTags.SelectedIndex]["ValueMember"].ToString();
            DataRow[] dr = this.dtFiltro.Select("ValueMember = '" + valueMember + "'");


            if (dr.Length == 0)
            {
                if (!string.IsNullOrEmpty(Funcoes.RetiraMascara(this.mskData2.Text)))
                {
                    DataRow row = this.dtFiltro.NewRow();
                    row["ValueMember"] = valueMember;
                    row["DataValue"] = "|" + this.mskData2.Text;
                    this.dtFiltro.Rows.Add(row);
                }
            }
            else
            {
                for (int i = 0; i < this.dtFiltro.Rows.Count; i++)
                {
                    if (this.dtFiltro.Rows[i]["ValueMember"].ToString() == valueMember)
                    {
                        if (this.dtFiltro.Rows[i]["DataValue"].ToString().IndexOf('|') >= 0) {
                            this.dtFiltro.Rows[i]["DataValue"] = this.dtFiltro.Rows[i]["DataValue"].ToString().Split('|')[0] + "|" + this.mskData2.Text;
                        }
                        else {
                            this.dtFiltro.Rows[i]["DataValue"] = !string.IsNullOrEmpty(this.dtFiltro.Rows[i]["DataValue"].ToString()) ? this.dtFiltro.Rows[i]["DataValue"].ToString() + "|" + this.mskData2.Text : "|" + this.mskData2.Text;
                        }
                        break;
                    }
                }
                this.dtFiltro.AcceptChanges();
            }
        }

        /// <summary>
        /// Opens the list form named by a listagem field. It loads software + ".exe" from the
        /// assembly path, finds the exported type whose full name is software + "." + frmListName,
        /// and creates it with its parameterless constructor. Does nothing until a listagem field
        /// has set frmListName.
        /// </summary>
        private void btnListagem_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.frmListName))
            {
                Assembly ass = Assembly.LoadFile(Funcoes.getPathByAssembly() + this.software + ".exe");
                Type[] typ = ass.GetExportedTypes();

                for (int i = 0; i < typ.Length; i++)
                {
                    if (typ[i].FullName == this.software + "." + this.frmListName)
                    {
                        try
                        {
                            Cursor.Current = Cursors.WaitCursor;

                            DataTable dtConsulta = new DataTable();

                            int indexGrid = -1;

                            Form frm = (Form)Activator.CreateInstance(typ[i]);

                            if (this.propriedadesForm.Count > 0) 
                            {
                                // Public instance fields whose names match a configured property
                                // receive its value as a string, so those fields must be
                                // string-typed or SetValue throws.
                                FieldInfo[] lstCampoDeclarado = frm.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty);
                                for (int j = 0; j < lstCampoDeclarado.Length; j++)
                                {
                                    if (this.propriedadesForm.ContainsKey(lstCampoDeclarado[j].Name)) {
                                        lstCampoDeclarado[j].SetValue(frm, this.propriedadesForm[lstCampoDeclarado[j].Name].ToString());
                                    }

                                }
                            }

                            // After OK, reads the public fields DtConsulta and IndexGrid and
                            // copies column elementList of the chosen row into txtTexto. That
                            // ticks the field through txtTexto_TextChanged.
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                FieldInfo[] lstCampoDeclarado = frm.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
                                for (int j = 0; j < lstCampoDeclarado.Length; j++)
                                {
                                    if (lstCampoDeclarado[j].Name == "DtConsulta")
                                        dtConsulta = (DataTable)lstCampoDeclarado[j].GetValue(frm);

                                    if (lstCampoDeclarado[j].Name == "IndexGrid")
                                        indexGrid = Convert.ToInt32(lstCampoDeclarado[j].GetValue(frm));

                                    // This test runs once per field in GetFields order, so it
                                    // succeeds only after both DtConsulta and IndexGrid have been
                                    // read.
                                    if (indexGrid >= 0 && dtConsulta.Rows.Count > 0) 
                                    {
                                        // IndexGrid indexes DefaultView, so it follows the view's
                                        // sort and filter rather than raw row order.
                                        this.txtTexto.Text = dtConsulta.DefaultView[indexGrid][this.elementList].ToString();
                                        this.txtTexto.Focus();
                                        break;
                                    }
                                        
                                }
                            }

                            frm.Dispose();

                            // Stops after the first type whose name matches.
                            break;
                        }
                        finally
                        {
                            // Restores the cursor even if creating or showing the form throws.
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
            }
        }

        private void rdSim_CheckedChanged(object sender, EventArgs e)
        {
            // Only the button that becomes checked stores its value; the one that is unchecked
            // beside it, or by clearing a field with no stored value, stores nothing.
            if (!((RadioButton)sender).Checked)
                return;

            string valueMember = this.dtTags.Rows[this.chkTags.SelectedIndex]["ValueMember"].ToString();
            // The value depends on which button raised the event. Both buttons share this handler.
            string result = ((RadioButton)sender).Name == "rdSim" ? "True" : "False";

            // Same insert-or-update on dtFiltro as mskInteiro_Leave, keyed by the selected field.
            DataRow[] dr = this.dtFiltro.Select("ValueMember = '" + valueMember + "'");

            if (dr.Length == 0)
            {
                if (!string.IsNullOrEmpty(result))
                {
                    DataRow row = this.dtFiltro.NewRow();
                    row["ValueMember"] = valueMember;
                    row["DataValue"] = result;
                    this.dtFiltro.Rows.Add(row);
                }
            }
            else
            {
                for (int i = 0; i < this.dtFiltro.Rows.Count; i++)
                {
                    if (this.dtFiltro.Rows[i]["ValueMember"].ToString() == valueMember)
                    {
                        this.dtFiltro.Rows[i]["DataValue"] = result;
                        break;
                    }
                }
                this.dtFiltro.AcceptChanges();
            }

            // Choosing either button ticks the field.
            this.chkTags.SetItemChecked(this.chkTags.SelectedIndex, true);
        }

        /// <summary>
        /// Stores the cbbValue of the dtComboBox row at the combo's SelectedIndex; the two line up
        /// because the combo is bound to that table. The blank first row stores an empty value.
        /// Unlike the other handlers, every row with the key is updated.
        /// </summary>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string valueMember = this.dtTags.Rows[this.chkTags.SelectedIndex]["ValueMember"].ToString();

            if (this.dtComboBox.Rows.Count > 0)
            {
                DataRow[] dr = this.dtFiltro.Select("ValueMember = '" + valueMember + "'");

                if (dr.Length == 0)
                {
                    DataRow row = this.dtFiltro.NewRow();
                    row["ValueMember"] = valueMember;
                    row["DataValue"] = this.dtComboBox.Rows[this.comboBox.SelectedIndex]["cbbValue"].ToString();
                    this.dtFiltro.Rows.Add(row);
                }
                else
                {
                    for (int i = 0; i < this.dtFiltro.Rows.Count; i++)
                    {
                        if (this.dtFiltro.Rows[i]["ValueMember"].ToString() == valueMember)
                        {
                            this.dtFiltro.Rows[i]["DataValue"] = this.dtComboBox.Rows[this.comboBox.SelectedIndex]["cbbValue"].ToString();
                        }
                    }
                    this.dtFiltro.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Ticks the field when txtTexto has any text, untrimmed. Text of only spaces ticks it,
        /// while ValidarForm trims and reports the field as required. Setting Text in code, as
        /// chkTags_SelectedIndexChanged and btnListagem_Click do, also runs this.
        /// </summary>
        private void txtTexto_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtTexto.Text))
            {
                this.chkTags.SetItemChecked(this.chkTags.SelectedIndex, true);
            }
            else
            {
                this.chkTags.SetItemChecked(this.chkTags.SelectedIndex, false);
            }
        }

        /// <summary>
        /// Same rule for mskInteiro, so reloading a field's stored number ticks it again.
        /// </summary>
        private void mskInteiro_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.mskInteiro.Text))
            {
                this.chkTags.SetItemChecked(this.chkTags.SelectedIndex, true);
            }
            else
            {
                this.chkTags.SetItemChecked(this.chkTags.SelectedIndex, false);
            }
        }

        /// <summary>
        /// Index 0 is the blank row added in chkTags_SelectedIndexChanged, and -1 means no
        /// selection; both untick the field.
        /// </summary>
        private void comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.comboBox.SelectedIndex <= 0)
            {
                this.chkTags.SetItemChecked(this.chkTags.SelectedIndex, false);
                return;
            }

            this.chkTags.SetItemChecked(this.chkTags.SelectedIndex, true);
        }

    }
}
