/*
 * Writes an audit record for a business object and lets callers query stored audit data. The
 * object-based constructor reads the object's public properties by reflection and keeps a snapshot
 * of their values. Simple properties are stored under lowercase snake_case names, and DataTable
 * properties become arrays of per-row hashtables. Gravar then runs InserirCompleto, either on a
 * BackgroundWorker or inline. InserirCompleto loads the table's logging configuration, builds
 * event and item rows from the snapshot, and inserts one header row followed by its event and item
 * rows in one transaction. The static methods are independent lookups that each create their own
 * data access object.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Data;
using _ixvivex.Dados;
namespace _ixvivex.Dominus
{    
    public class Log
    {
        string nuCnpj;
        int sqLog;
        string tpLog;
        DateTime? dtLog;
        string dtAno;
        int sqSistema;
        string nuCpf;
        int sqGrupoempresa;
        /// <summary>
        /// The object being logged; its type name, converted by GetTabela, is the table name used
        /// for every configuration lookup.
        /// </summary>
        private object classe;
        private string nomeClasse;
        /// <summary>
        /// Form code sent to ObterSqSistema to resolve the system number before each write.
        /// </summary>
        string sgFormulario;
        Hashtable keysLogEvento = new Hashtable();
        /// <summary>
        /// Snapshot of the logged object. Simple properties are keyed by converted name, e.g.
        /// SqPedido becomes sq_pedido. DataTable properties are keyed by GetTabela of the property
        /// name and hold a Hashtable[] with one entry per row.
        /// </summary>
        Hashtable CampoValor = new Hashtable();
        /// <summary>
        /// Key column names read from the object's private keysName field, mapped to the object's
        /// current values; child rows take these values in place of their own for same-named
        /// columns.
        /// </summary>
        Hashtable KeysValue = new Hashtable();

        public string NuCnpj
        {
            get { return this.nuCnpj; }
            // Null or empty input is stored as null and anything else is trimmed; TpLog, DtAno and
            // NuCpf follow the same rule.
            set { this.nuCnpj = string.IsNullOrEmpty(value) ? null : value.Trim(); }
        }
        public int SqLog
        {
            get { return this.sqLog; }
            set { this.sqLog = value; }
        }
        public string TpLog
        {
            get { return this.tpLog; }
            set { this.tpLog = string.IsNullOrEmpty(value) ? null : value.Trim(); }
        }
        public DateTime? DtLog
        {
            get { return this.dtLog; }
            set { this.dtLog = value; }
        }
        public string DtAno
        {
            get { return this.dtAno; }
            set { this.dtAno = string.IsNullOrEmpty(value) ? null : value.Trim(); }
        }
        public int SqSistema
        {
            get { return this.sqSistema; }
            set { this.sqSistema = value; }
        }
        public string NuCpf
        {
            get { return this.nuCpf; }
            set { this.nuCpf = string.IsNullOrEmpty(value) ? null : value.Trim(); }
        }
        public int SqGrupoempresa
        {
            get { return this.sqGrupoempresa; }
            set { this.sqGrupoempresa = value; }
        }
        /// <summary>
        /// One worker per instance, so Gravar in asynchronous mode must not be called again while a
        /// previous write is still running, or RunWorkerAsync throws InvalidOperationException.
        /// </summary>
        System.ComponentModel.BackgroundWorker bgw = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Defaults to true, so Gravar returns before the write finishes unless a caller sets
        /// Assincrono to false.
        /// </summary>
        private bool assincrono = true;
        public bool Assincrono
        {
            get { return assincrono; }
            set { assincrono = value; }
        }
        /// <summary>
        /// Captures identity values from AppConfiguracao and snapshots the object's properties now,
        /// so changes made to the object after construction are not logged unless GetPropriedades
        /// is called again.
        /// </summary>
        public Log(object classe)
        {
            AppConfiguracao c = new AppConfiguracao();
            this.nuCnpj = c.NuCnpj;
            this.nuCpf = c.NuCpf;
            this.sqSistema = c.SqSistema;
            this.sqGrupoempresa = c.SqGrupoEmpresa;
            this.sgFormulario = c.SgFormulario;
            this.classe = classe;
            this.nomeClasse = this.classe.GetType().Name;
            // Counts write attempts over the life of the instance, including successful ones;
            // retries continue only while it is at most 3.
            this.qtTentativas = 0;
            GetPropriedades();
            bgw.DoWork += new System.ComponentModel.DoWorkEventHandler(GravarEvento);
        }
        /// <summary>
        /// Sets only the identity values; no object is captured, the property snapshot stays empty
        /// and sgFormulario stays null.
        /// </summary>
        public Log(string nuCnpj, string nuCpf, int sqSistema, int sqGrupoEmpresa)
        {
            this.nuCnpj = nuCnpj;
            this.nuCpf = nuCpf;
            this.sqSistema = sqSistema;
            this.sqGrupoempresa = sqGrupoEmpresa;
            this.qtTentativas = 0;
            bgw.DoWork += new System.ComponentModel.DoWorkEventHandler(GravarEvento);
        }

        // busca os campos da classe, e os campos chaves e ja atribo seus valores aos campos correspondentes
        public void GetPropriedades()
        {
            PropertyInfo[] propriedades = this.classe.GetType().GetProperties();
            // Looks for a private instance field named keysName holding a string array; each entry
            // becomes a KeysValue key with an empty-string placeholder until a matching property
            // fills it.
            System.Reflection.FieldInfo KeyName = this.classe.GetType().GetField("keysName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            if (KeyName != null)
            {
                string[] keys = (string[])KeyName.GetValue(this.classe);
                for (int i = 0; i < keys.Length; i++)
                    KeysValue[keys[i]] = "";
            }
            foreach (PropertyInfo p in propriedades)
            {
                // A key is filled only when a property's converted name equals it exactly, so
                // keysName entries must already be lowercase snake_case; e.g. key sq_pedido and
                // SqPedido = 15 gives KeysValue["sq_pedido"] = 15. The conversion splits after the
                // first two characters, so a two-letter name like Id becomes id_ and a one-letter
                // name makes Substring throw.
                if (p.PropertyType != typeof(DataTable) && KeysValue.ContainsKey((p.Name.Substring(0, 2) + "_" + p.Name.Substring(2)).ToLower()))
                    KeysValue[(p.Name.Substring(0, 2) + "_" + p.Name.Substring(2)).ToLower()] = p.GetValue(this.classe, null);
            }
            //pega os campos e valores da classe e atribui na hashtable campoValor que por sua vez mesclar com dados passados da Hashtable KeyValues para pegar valores que o usuario alterou nas chaves
            foreach (PropertyInfo p in propriedades)
            {
                // Non-table properties are stored by converted name, and each DataTable property
                // is expanded into child rows.
                if (p.PropertyType != typeof(DataTable))
                    CampoValor[(p.Name.Substring(0, 2) + "_" + p.Name.Substring(2)).ToLower()] = p.GetValue(this.classe, null);
                else
                    GetPropriedadesFilho(p);
            }
        }

        // busca os campos da classe filha
        public void GetPropriedadesFilho(System.Reflection.PropertyInfo prp)
        {
            // A null table stores nothing, so that child table produces no log rows.
            DataTable dt = (DataTable)prp.GetValue(this.classe, null);
            if(dt != null)
            {
                Hashtable[] array = new Hashtable[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    array[i] = new Hashtable();
                    // Keys are lowercased column names; where a column matches a parent key, the
                    // parent's value replaces the row's own value.
                    for (int j = 0; j < dt.Columns.Count; j++)
                        array[i].Add(dt.Columns[j].ColumnName.ToLower(), KeysValue.ContainsKey(dt.Columns[j].ColumnName.ToLower()) ? KeysValue[dt.Columns[j].ColumnName.ToLower()] : dt.Rows[i][dt.Columns[j].ColumnName]);
                }
                // The key is not lowercased: a property named ItensPedido is stored under
                // Itens_Pedido, and that string later becomes the child nm_tabela and the lookup
                // name for its logged fields.
                CampoValor[GetTabela(prp.Name)] = array;
            }
        }

        //pega os valores dos campos chaves da tabela
        public string GetKeysValues(string tabela)
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            // The configured key list is pipe-separated with a trailing pipe, and the loop stops
            // before the last split element. For example, sq_pedido|nu_cnpj| with values 15 and
            // 123 yields sq_pedido:15|nu_cnpj:123|. If the trailing pipe is missing, the last name
            // is dropped.
            var campos = GetKeys(tabela).Split('|');

            for (int i = 0; i < campos.Length - 1; i++)
            {
                // A name absent from the snapshot reads as null and leaves nothing after the
                // colon.
                strBuilder.Append(campos[i].ToLower() + ":" + CampoValor[campos[i].ToLower()] + "|");
            }
            strBuilder.Capacity = strBuilder.Length;
            return strBuilder.ToString();
        }
        /// <summary>
        /// Same format as the single-argument overload, but values come from the supplied
        /// hashtable, such as one child row, instead of the parent snapshot.
        /// </summary>
        public string GetKeysValues(string tabela, Hashtable campos)
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            var Chaves = GetKeys(tabela).Split('|');
            for (int i = 0; i < Chaves.Length - 1; i++)
            {
                strBuilder.Append(Chaves[i].ToLower() + ":" + campos[Chaves[i]] + "|");
            }
            strBuilder.Capacity = strBuilder.Length;
            return strBuilder.ToString();
        }
        //pega campos chaves de uma tabela no log
        public string GetKeys(string tabela)
        {
            // Uses the first configuration row for the table. DtTabelaLog must already be loaded
            // by CarregarTabelaLog, and a table with no configuration row makes the [0] index
            // throw. DataTable.Select compares strings case-insensitively by default, so
            // Pedido_Item matches pedido_item.
            return DtTabelaLog.Select("nm_tabela = '" + tabela + "'")[0]["ds_chave"].ToString().ToLower();
        }
        //pega campos de uma tabela no log
        public string GetLogCampos(string tabela)
        {
            // Same lookup as GetKeys but returns the pipe-separated list of fields to log.
            return DtTabelaLog.Select("nm_tabela = '" + tabela + "'")[0]["nm_campos"].ToString().ToLower();
        }
        public string GetLogCamposValues(string tabela)
        {
            // Builds name:value pairs for the configured fields from the parent snapshot, using
            // the same trailing-pipe rule as GetKeysValues, e.g. vl_total:10|qt_itens:2|.
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            var campos = GetLogCampos(tabela).Split('|');
            for (int i = 0; i < campos.Length - 1; i++)
            {
                strBuilder.Append(campos[i].ToLower() + ":" + CampoValor[campos[i].ToLower()] + "|");
            }
            strBuilder.Capacity = strBuilder.Length;
            return strBuilder.ToString();
        }
        /// <summary>
        /// Used for each child row: field names come from the child table's configuration and
        /// values from that row's hashtable.
        /// </summary>
        public string GetLogCamposValues(string tabela, Hashtable campos)
        {
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            var camposLog = GetLogCampos(tabela).Split('|');
            for (int i = 0; i < camposLog.Length - 1; i++)
            {
                strBuilder.Append(camposLog[i].ToLower() + ":" + campos[camposLog[i]] + "|");
            }
            strBuilder.Capacity = strBuilder.Length;
            return strBuilder.ToString();
        }

        #region Inserir Log e seus eventos
        /// <summary>
        /// Loads the logging configuration for the logged object's table and system into
        /// DtTabelaLog. Child-table lookups succeed only if the result also contains their rows.
        /// </summary>
        public void CarregarTabelaLog(_ixvivex.Dados.clsAcessoDados D)
        {
            try
            {
                D.Parametros.Clear();
                D._ixvivexAddParametro("@sq_sistema", SqlDbType.Int, this.sqSistema);
                D._ixvivexAddParametro("@nm_tabela", SqlDbType.VarChar, GetTabela(this.nomeClasse));
                DtTabelaLog = D._ixvivexGetDataTable("[alriria_Dominus].dbo.pd_consLog_Tabela");
            }
            catch (Exception error)
            {
                // Rethrows as a plain Exception carrying only the message, so the original
                // exception type and stack trace are not passed on.
                throw new Exception(error.Message);
            }
        }
        /// <summary>
        /// Inserts an underscore before every uppercase letter except the first and keeps the
        /// original case, e.g. PedidoItem becomes Pedido_Item and NFe becomes N_Fe.
        /// </summary>
        public string GetTabela(string tabela)
        {
            string strTabela = "";
            for (int i = 0; i < tabela.Length; i++)
            {
                if (char.IsUpper(tabela[i]) && i > 0)
                    strTabela += "_" + tabela[i];
                else strTabela += tabela[i];
            }
            return strTabela;
        }
        // pega qual o tipo da operação
        private string getOperacao(Evento evento)
        {
            string operacao = "";
            switch (evento)
            {
                case Evento.Atualizar:
                    operacao = "A";
                    break;
                case Evento.Inserir:
                    operacao = "I";
                    break;
                case Evento.Excluir:
                    operacao = "E";
                    break;
            }
            return operacao;
        }
        // Grava o Log
        public void Gravar(Evento evento)
        {
            // In both modes the exception from the final attempt is caught inside GravarEvento, so
            // the caller is never told that a write failed.
            if (assincrono)
            {
                bgw.RunWorkerAsync(evento);
            }
            else
                GravarEvento(evento);
        }
        private void GravarEvento(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            tpLog = getOperacao((Evento)e.Argument);
            try
            {
                // Each attempt calls InserirCompleto, which opens a new connection and
                // transaction, so a failed attempt is retried from scratch. From a fresh counter,
                // attempts run at 1, 2, 3 and 4, and after the fourth failure the error is
                // dropped.
                qtTentativas++;
                InserirCompleto();
            }
            catch (Exception)
            {
                if (qtTentativas <= 3)
                {
                    GravarEvento(sender, e);
                }
            }
        }
        private void GravarEvento(Evento evento)
        {
            tpLog = getOperacao(evento);
            try
            {
                // Same retry rule as the worker overload, but runs on the caller's thread.
                qtTentativas++;
                InserirCompleto();
            }
            catch (Exception)
            {
                if (qtTentativas <= 3)
                {
                    GravarEvento(evento);
                }
            }
        }
        //Pega os campos e valores da tabela Log, a ser inserida no banco de dados
        public void CarregarDadosLog()
        {
            // The tables are created once per instance and emptied on each call, so a retry does
            // not write the rows of an earlier attempt again.
            if(logevento ==null)
            {
                logevento = new DataTable();
                logevento.Columns.Add(new System.Data.DataColumn("nm_tabela"));
                logevento.Columns.Add(new System.Data.DataColumn("ds_chave"));
                logevento.Columns.Add(new System.Data.DataColumn("ds_valorchave"));
            }
            if (logeventoitem == null)
            {
                logeventoitem = new DataTable();
                logeventoitem.Columns.Add(new System.Data.DataColumn("nm_tabela"));
                logeventoitem.Columns.Add(new System.Data.DataColumn("ds_campos"));
                logeventoitem.Columns.Add(new System.Data.DataColumn("ds_valorcampos"));
            }
            logevento.Clear();
            logeventoitem.Clear();
            // The parent's header row holds its table name, key list and key values; it is written
            // for every operation, including deletes.
            System.Data.DataRow dr = logevento.NewRow();
            dr["nm_tabela"] = GetTabela(this.nomeClasse);
            dr["ds_chave"] = GetKeys(GetTabela(this.nomeClasse));
            dr["ds_valorchave"] = GetKeysValues(GetTabela(this.nomeClasse));
            logevento.Rows.Add(dr);
            
            // For a delete, only the key row is recorded and no field values are written.
            if (this.tpLog != "E")
            {
                System.Data.DataRow dr1 = logeventoitem.NewRow();
                dr1["nm_tabela"] = GetTabela(this.nomeClasse);
                dr1["ds_campos"] = GetLogCampos(GetTabela(this.nomeClasse));
                dr1["ds_valorcampos"] = GetLogCamposValues(GetTabela(this.nomeClasse));
                logeventoitem.Rows.Add(dr1);

                //Pega os campos Filhos da classe que está no Hastable CampoValor e salva em outros Dsataset
                foreach (object key in this.CampoValor.Keys)
                {
                    // Child entries are recognized by their type name, which is how a Hashtable[]
                    // prints. Iteration follows Hashtable order, so child tables appear in no
                    // fixed order.
                    if (this.CampoValor[key] != null && this.CampoValor[key].ToString() == "System.Collections.Hashtable[]")
                    {
                        Hashtable[] itensLog = (Hashtable[])this.CampoValor[key];
                        dr = this.logevento.NewRow();
                        dr["nm_tabela"] = key.ToString();
                        // The child's event row carries the parent's key list and key values, not
                        // the child's own.
                        dr["ds_chave"] = GetKeys(GetTabela(this.nomeClasse));
                        dr["ds_valorchave"] = GetKeysValues(GetTabela(this.nomeClasse));
                        this.logevento.Rows.Add(dr);

                        for (int j = 0; j < itensLog.Length; j++)
                        {
                            // A child row whose table has no configuration, or whose values fail
                            // to build, is skipped silently and the other rows are still
                            // collected.
                            try
                            {
                                dr1 = logeventoitem.NewRow();
                                dr1["nm_tabela"] = key.ToString();
                                dr1["ds_campos"] = GetLogCampos(key.ToString());
                                dr1["ds_valorcampos"] = GetLogCamposValues(key.ToString(), itensLog[j]);
                                logeventoitem.Rows.Add(dr1);
                            }
                            catch (Exception) { }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Event rows (table, key list, key values) built by CarregarDadosLog and inserted by
        /// InserirCompleto.
        /// </summary>
        DataTable logevento;
        /// <summary>
        /// Item rows (table, field list, field values), also built by CarregarDadosLog and inserted
        /// by InserirCompleto.
        /// </summary>
        DataTable logeventoitem;
        /// <summary>
        /// Logging configuration loaded by CarregarTabelaLog; GetKeys and GetLogCampos read from
        /// it.
        /// </summary>
        DataTable DtTabelaLog;
        int qtTentativas;
        // Grava o Log
        public void InserirCompleto()
        {
            // A new connection is opened for each attempt, and the finally block closes it whether
            // the attempt succeeds or fails.
            _ixvivex.Dados.clsAcessoDados D = new _ixvivex.Dados.clsAcessoDados(_ixvivex.Dados.clsAcessoDados.Conexao.Padrao);
            try
            {
                try
                {
                    D.IniciarTransacao();
                    // The system number is replaced by the value resolved from the form code
                    // before the configuration is loaded, because CarregarTabelaLog filters by it.
                    this.sqSistema = this.ObterSqSistema(D);
                    CarregarTabelaLog(D);
                    CarregarDadosLog();
                    D.Parametros.Clear();
                    // Output parameter that receives the new header's id, which is then used as
                    // sq_log for every event and item insert.
                    D._ixvivexAddParametro("@sq_log", System.Data.SqlDbType.Int, System.Data.ParameterDirection.Output);
                    D.Parametros["@sq_log"].Size = 4;
                    D._ixvivexAddParametro("@nu_cnpj", SqlDbType.VarChar, this.nuCnpj);
                    D._ixvivexAddParametro("@tp_log", SqlDbType.Char, this.tpLog);
                    D._ixvivexAddParametro("@sq_sistema", System.Data.SqlDbType.Int, this.sqSistema);
                    D._ixvivexAddParametro("@nu_cpf", SqlDbType.VarChar, this.nuCpf);
                    D._ixvivexAddParametro("@sq_grupoempresa", SqlDbType.Int, this.sqGrupoempresa);
                    D._ixvivexExecProcedure("[alriria_Dominus].dbo.pd_InserirLog");
                    this.sqLog = Convert.ToInt32(D.Parametros["@sq_log"].Value.ToString());

                    if (logevento != null)
                    {
                        for (int i = 0; i < logevento.Rows.Count; i++)
                        {
                            D.Parametros.Clear();
                            D._ixvivexAddParametro("@nu_cnpj", SqlDbType.VarChar, this.nuCnpj);
                            D._ixvivexAddParametro("@sq_log", SqlDbType.Int, this.sqLog);
                            D._ixvivexAddParametro("@sq_sistema", System.Data.SqlDbType.Int, this.sqSistema);
                            D._ixvivexAddParametro("@nm_tabela", SqlDbType.VarChar, this.logevento.Rows[i]["nm_tabela"]);
                            D._ixvivexAddParametro("@nu_cpf", System.Data.SqlDbType.VarChar, nuCpf);
                            D._ixvivexAddParametro("@sq_grupoempresa", System.Data.SqlDbType.Int, sqGrupoempresa);
                            D._ixvivexAddParametro("@ds_chave", System.Data.SqlDbType.VarChar, this.logevento.Rows[i]["ds_chave"]);
                            D._ixvivexAddParametro("@ds_valorchave", System.Data.SqlDbType.VarChar, logevento.Rows[i]["ds_valorchave"]);
                            D._ixvivexExecProcedure("[alriria_Dominus].dbo.pi_log_log_evento");
                        }
                        if (this.logeventoitem != null)
                        {
                            for (int i = 0; i < this.logeventoitem.Rows.Count; i++)
                            {
                                D.Parametros.Clear();
                                D._ixvivexAddParametro("@nu_cnpj", SqlDbType.VarChar, this.nuCnpj);
                                D._ixvivexAddParametro("@sq_log", SqlDbType.Int, this.sqLog);
                                D._ixvivexAddParametro("@sq_sistema", System.Data.SqlDbType.Int, this.sqSistema);
                                D._ixvivexAddParametro("@nm_tabela", SqlDbType.VarChar, this.logeventoitem.Rows[i]["nm_tabela"]);
                                D._ixvivexAddParametro("@nu_cpf", System.Data.SqlDbType.VarChar, nuCpf);
                                D._ixvivexAddParametro("@sq_grupoempresa", System.Data.SqlDbType.Int, sqGrupoempresa);
                                D._ixvivexAddParametro("@ds_campos", System.Data.SqlDbType.VarChar, this.logeventoitem.Rows[i]["ds_campos"]);
                                D._ixvivexAddParametro("@ds_valorcampos", System.Data.SqlDbType.VarChar, logeventoitem.Rows[i]["ds_valorcampos"]);
                                D._ixvivexExecProcedure("[alriria_Dominus].dbo.pi_log_evento_log_evento_item");
                            }
                        }
                    }
                    // Reached only after the header and every event and item insert have
                    // succeeded.
                    D.FinalizarTransacao();
                }
                catch (Exception error)
                {
                    throw new Exception(error.Message);
                }
            }
            finally
            {
                D.FecharConexao();
            }
        }

        //Verifica qual Sitema o Projeto Pertence
        public int ObterSqSistema(_ixvivex.Dados.clsAcessoDados D)
        {
            try
            {
                D.Parametros.Clear();
                D._ixvivexAddParametro("@sg_formulario", SqlDbType.VarChar, this.sgFormulario);
                D._ixvivexAddParametro("ReturnValue", System.Data.SqlDbType.Int, System.Data.ParameterDirection.ReturnValue);
                D._ixvivexExecProcedure("[alriria_Dominus].dbo.pd_ConsSistema_formulario");
                return int.Parse(D.Parametros["ReturnValue"].Value.ToString());
            }
            catch (Exception error)
            {
                throw new Exception(error.Message);
            }
        }
        #endregion
        #region Consultar a Tabela Log e os Eventos Log
        public static DataTable Consultar(string busca, int sqSistema)
        {
            try
            {
                _ixvivex.Dados.clsAcessoDados D = new _ixvivex.Dados.clsAcessoDados();
                // An empty search string omits @busca entirely; a null one throws when Equals is
                // called.
                if (!busca.Equals(""))
                {
                    D._ixvivexAddParametro("@busca", SqlDbType.VarChar, busca);
                }
                D._ixvivexAddParametro("@sq_sistema", SqlDbType.Int, sqSistema);
                return D._ixvivexGetDataTable("[alriria_dominus].dbo.pd_ConsLog_Tabela");
            }
            catch (Exception error)
            {
                throw new Exception(error.Message);
            }
        }
        public static DataTable Consultar( string busca, int sqSistema, bool flPai)
        {
            try
            {
                _ixvivex.Dados.clsAcessoDados D = new _ixvivex.Dados.clsAcessoDados();
                if (!busca.Equals(""))
                {
                    D._ixvivexAddParametro("@busca", SqlDbType.VarChar, busca);
                }
                D._ixvivexAddParametro("@sq_sistema", SqlDbType.Int, sqSistema);
                D._ixvivexAddParametro("@fl_pai", SqlDbType.Bit, flPai);
                return D._ixvivexGetDataTable("[alriria_dominus].dbo.pd_ConsLog_Tabela");
            }
            catch (Exception error)
            {
                throw new Exception(error.Message);
            }            
        }
        /// <summary>
        /// The database name is wrapped in brackets before it is sent, e.g. Vendas becomes
        /// [Vendas].
        /// </summary>
        public static DataTable getObjetos(int sq_sistema, string database)
        {
            try
            {
                _ixvivex.Dados.clsAcessoDados D = new _ixvivex.Dados.clsAcessoDados();
                D._ixvivexAddParametro("@tp_objeto", SqlDbType.Char, 'A');
                D._ixvivexAddParametro("@sq_sistema", SqlDbType.Int, sq_sistema);
                D._ixvivexAddParametro("@nm_database", SqlDbType.VarChar, "[" + database + "]");
                return D._ixvivexGetDataTable("[alriRia_Dominus].dbo.pd_ConsObjetos");
            }
            catch (Exception error)
            {
                throw new Exception(error.Message);
            }
        }
        public static DataTable getObjetos(int sq_sistema, string database, bool todosObjetos)
        {
            try
            {
                _ixvivex.Dados.clsAcessoDados D = new _ixvivex.Dados.clsAcessoDados();
                // When the flag is false, the call is delegated to the two-argument overload.
                if (todosObjetos)
                {
                D._ixvivexAddParametro("@sq_sistema", SqlDbType.Int, sq_sistema);
                D._ixvivexAddParametro("@tp_objeto", SqlDbType.Char, 'A');
                D._ixvivexAddParametro("@nm_database", SqlDbType.VarChar, "[" + database + "]");
                return D._ixvivexGetDataTable("[alriRia_Dominus].dbo.pd_ConsObjetos");
                }
                else
                {
                    return getObjetos(sq_sistema,database);
                }
            }
            catch (Exception error)
            {
                throw new Exception(error.Message);
            }
        }
        /// <summary>
        /// The system number arrives as a string and is sent in an Int parameter. When table is
        /// null, only the database name is sent.
        /// </summary>
        public static DataTable getObjetos(string sq_sistema, string database, string table)
        {
            try
            {
                _ixvivex.Dados.clsAcessoDados D = new _ixvivex.Dados.clsAcessoDados();
                if (table != null)
                {
                    D._ixvivexAddParametro("@sq_sistema", SqlDbType.Int, sq_sistema);
                    D._ixvivexAddParametro("@nm_tabela", SqlDbType.VarChar, table);
                    D._ixvivexAddParametro("@tp_objeto", SqlDbType.Char, 'C');
                }
                D._ixvivexAddParametro("@nm_database", SqlDbType.VarChar, "[" + database + "]");
                return D._ixvivexGetDataTable("[alriRia_Dominus].dbo.pd_ConsObjetos");
            }
            catch (Exception error)
            {
                throw new Exception(error.Message);
            }
        }
        public static DataTable ConsultarLog(int sq_sistema, string nm_tabela, string nu_cnpj, string tpLog, string nuCpfUsuario, string dtLog, string dtLogInicio, string dtLogFim, string chave, string busca)
        {
            try
            {
                _ixvivex.Dados.clsAcessoDados D = new _ixvivex.Dados.clsAcessoDados();
                D._ixvivexAddParametro("@sq_sistema", SqlDbType.Int, sq_sistema);
                D._ixvivexAddParametro("@nm_tabela", SqlDbType.VarChar, nm_tabela);
                D._ixvivexAddParametro("@nu_cnpj", SqlDbType.VarChar, nu_cnpj);
                D._ixvivexAddParametro("@tp_log", SqlDbType.Char, tpLog);
                D._ixvivexAddParametro("@dt_Log", SqlDbType.VarChar, dtLog);
                // The date range bounds are sent only when non-empty, while the other filters are
                // always sent, even when null.
                if(!dtLogInicio.Equals(""))
                {
                    D._ixvivexAddParametro("@dt_LogInicio", SqlDbType.VarChar, dtLogInicio);
                }
                if(!dtLogFim.Equals(""))
                {
                    D._ixvivexAddParametro("@dt_LogFim", SqlDbType.VarChar, dtLogFim);
                }
                D._ixvivexAddParametro("@nu_cpfUsuario", SqlDbType.VarChar, nuCpfUsuario);
                D._ixvivexAddParametro("@chave", SqlDbType.VarChar, chave);
                D._ixvivexAddParametro("@busca", SqlDbType.VarChar, busca);
                return D._ixvivexGetDataTable("[alriRia_Dominus].dbo.pd_ConsLog");
            }
            catch (Exception error)
            {
                throw new Exception(error.Message);
            }
        }
        /// <summary>
        /// Fetches the stored data for a single log id within a table, company and system.
        /// </summary>
        public static DataTable ConsultarDadosLog(int sq_sistema, string nm_tabela, string nu_cnpj, int sq_log)
        {
            try
            {
                _ixvivex.Dados.clsAcessoDados D = new _ixvivex.Dados.clsAcessoDados();
                D._ixvivexAddParametro("@sq_sistema", SqlDbType.Int, sq_sistema);
                D._ixvivexAddParametro("@nm_tabela", SqlDbType.VarChar, nm_tabela);
                D._ixvivexAddParametro("@nu_cnpj", SqlDbType.VarChar, nu_cnpj);
                D._ixvivexAddParametro("@sq_log", SqlDbType.Int, sq_log);
                return D._ixvivexGetDataTable("[alriRia_Dominus].dbo.pd_ConsDadosLog");
            }
            catch (Exception error)
            {
                throw new Exception(error.Message);
            }
        }

        #endregion

    }
}
