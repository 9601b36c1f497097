/*
 * Represents a system user: the constructors store the credentials, authenticate against the
 * database and then load the forms the user may open. AutenticarUsuario fills the read-only
 * profile fields, the status flags and the partner data from the result row; getFormulario then
 * uses the sqPerfil it set, so the two must run in that order. The loaded form table backs the
 * AcessoNoFormulario family of checks. Other instance methods send the current field values to the
 * database, and the static methods run standalone queries that return DataTables.
 */
using System;
using System.Text;
using _ixvivex.Funcoes;
using _ixvivex.Dados;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace _ixvivex.Dominus
{
    public class Usuario
    {
        #region Propriedades Privadas
        /// <summary>
        /// Contém os dados do parceiro
        /// </summary>
        private Parceiro parceiro = new Parceiro();

        private int[] moduloSistema = new int[0];

        private string nuCpf;
        private string nmUsuario;
        private string dsEmail;
        private string nuTelefone;
        /// <summary>
        /// Current password; sent by AutenticarUsuario, AlterarSenha and RedefinirSenha.
        /// </summary>
        private string dsSenha;
        /// <summary>
        /// Must equal DsConfirmarSenha or AlterarSenha refuses to call the database.
        /// </summary>
        private string dsNovaSenha;
        private string dsConfirmarSenha;

        private int sqSistema;
        private int sqGrupoEmpresa;
        private string nmGrupoEmpresa;
        private string dsUrlAtendimento;
        private int sqPerfil;
        private string nmPerfil;
        /// <summary>
        /// Set to true only by AutenticarUsuario and only when the query returns rows; it is never
        /// reset to false on this instance.
        /// </summary>
        private bool autenticado;
        private bool inativo;
        private bool flAlterarSenha;
        private bool flSenhaExpirou;
        private string dsDigital;


        #endregion
        /// <summary>
        /// Like the other status flags, only ever set to true, from the fl_root column.
        /// </summary>
        private bool root;
        #region Propriedades Públicas
        public string NuCpf
        {
            get { return nuCpf; }
            set { nuCpf = value; }
        }
        public string NmUsuario
        {
            get { return nmUsuario; }
            set { nmUsuario = value; }
        }
        public string DsEmail
        {
            get { return dsEmail; }
            // Trim is called on the value, so assigning null raises a NullReferenceException;
            // AutenticarUsuario writes the field directly and skips the trim.
            set { dsEmail = value.Trim(); }
        }
        public string NuTelefone
        {
            get { return nuTelefone; }
            set { nuTelefone = value; }
        }
        public string DsSenha
        {
            get { return dsSenha; }
            set { dsSenha = value; }
        }
        public string DsNovaSenha
        {
            get { return dsNovaSenha; }
            set { dsNovaSenha = value; }
        }
        public string DsConfirmarSenha
        {
            get { return dsConfirmarSenha; }
            set { dsConfirmarSenha = value; }
        }
        public int SqSistema
        {
            get { return sqSistema; }
            set { sqSistema = value; }
        }
        public int SqGrupoEmpresa
        {
            get { return sqGrupoEmpresa; }
            set { sqGrupoEmpresa = value; }
        }
        /// <summary>
        /// The read-only properties from here down are filled only by AutenticarUsuario; on an
        /// instance built with the parameterless constructor they keep their default values.
        /// </summary>
        public string NmGrupoEmpresa
        {
            get { return nmGrupoEmpresa; }
        }
        public string DsUrlAtendimento
        {
            get { return dsUrlAtendimento; }
        }
        public int SqPerfil
        {
            get { return sqPerfil; }
        }
        public string NmPerfil
        {
            get { return nmPerfil; }
        }
        public bool Autenticado
        {
            get { return autenticado; }
        }
        public bool Inativo
        {
            get { return inativo; }
        }
        public bool FlAlterarSenha
        {
            get { return flAlterarSenha; }
        }
        public bool FlSenhaExpirou
        {
            get { return flSenhaExpirou; }
        }
        public string DsDigital
        {
            get { return dsDigital; }
            set { dsDigital = value; }
        }
        public bool Root
        {
            get { return root; }
        }
        public Parceiro Parceiro
        {
            get { return parceiro; }
        }
        #endregion


        #region Construtores
        /// <summary>
        /// Inicia uma nova instância da classe Usuário.
        /// </summary>
        public Usuario()
        {
        }
        /// <summary>
        /// Inicia uma nova instância da classe Usuário.
        /// </summary>
        /// <param name="nuCpf">Cpf do usuário</param>
        /// <param name="sqSistema">Código do sistema</param>
        public Usuario(string nuCpf, int sqSistema, int sqGrupoEmpresa)
        {
            // No password is stored here, so AutenticarUsuario sends a null @ds_senha.
            this.nuCpf = nuCpf;
            this.sqSistema = sqSistema;
            this.sqGrupoEmpresa = sqGrupoEmpresa;
            // Authentication must come first because getFormulario sends the sqPerfil read from
            // the authentication row.
            this.AutenticarUsuario();
            this.getFormulario();
        }
        /// <summary>
        /// Inicia uma nova instância da classe Usuário.
        /// </summary>
        /// <param name="nuCpf">Cpf do usuário</param>
        /// <param name="dsSenha">Senha</param>
        /// <param name="sqSistema">Código do sistema</param>
        public Usuario(string nuCpf, string dsSenha, int sqSistema)
        {
            this.nuCpf = nuCpf;
            this.dsSenha = dsSenha;
            this.sqSistema = sqSistema;
            this.AutenticarUsuario();
            this.getFormulario();
        }
        /// <summary>
        /// Inicia uma nova instância da classe Usuário.
        /// </summary>
        /// <param name="nuCpf">Cpf do usuário</param>
        /// <param name="dsSenha">Senha</param>
        /// <param name="sqSistema">Código do sistema</param>
        public Usuario(string nuCpf, string dsSenha, int sqSistema, int[] moduloSistema)
        {
            this.nuCpf = nuCpf;
            this.dsSenha = dsSenha;
            this.sqSistema = sqSistema;
            // The array is kept by reference, so later changes to it by the caller affect later
            // calls to ModuloSistemaToString.
            this.moduloSistema = moduloSistema;
            this.AutenticarUsuario();
            this.getFormulario();
        }
        /// <summary>
        /// Inicia uma nova instância da classe Usuário.
        /// </summary>
        /// <param name="nuCpf">CPF do usuário</param>
        /// <param name="dsSenha">Senha do usuário</param>
        /// <param name="sqSistema">Código de sistema</param>
        /// <param name="sqGrupoEmpresa">Código do Grupo da Empresa</param>
        public Usuario(string nuCpf, string dsSenha, int sqSistema, int sqGrupoEmpresa)
        {
            this.nuCpf = nuCpf;
            this.dsSenha = dsSenha;
            this.sqSistema = sqSistema;
            this.sqGrupoEmpresa = sqGrupoEmpresa;
            this.AutenticarUsuario();
            this.getFormulario();
        }
        /// <summary>
        /// Inicia uma nova instância da classe Usuário.
        /// </summary>
        /// <param name="nuCpf">CPF do usuário</param>
        /// <param name="dsSenha">Senha do usuário</param>
        /// <param name="sqSistema">Código de sistema</param>
        /// <param name="sqGrupoEmpresa">Código do Grupo da Empresa</param>
        public Usuario(string nuCpf, string dsSenha, int sqSistema, int sqGrupoEmpresa, int[] moduloSistema)
        {
            this.nuCpf = nuCpf;
            this.dsSenha = dsSenha;
            this.sqSistema = sqSistema;
            this.sqGrupoEmpresa = sqGrupoEmpresa;
            this.moduloSistema = moduloSistema;
            this.AutenticarUsuario();
            this.getFormulario();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Autentica o usuário no sistema.
        /// </summary>
        private void AutenticarUsuario()
        {
            SqlDataReader dr = null;
            try
            {

                clsAcessoDados acesso = new clsAcessoDados();
                acesso._ixvivexAddParametro("@nu_cpf", SqlDbType.VarChar, nuCpf);
                acesso._ixvivexAddParametro("@ds_senha", SqlDbType.VarChar, dsSenha);
                acesso._ixvivexAddParametro("@sq_Sistema", SqlDbType.Int, sqSistema);
                // A zero or negative group is left out of the parameters rather than sent.
                if (sqGrupoEmpresa > 0)
                {
                    acesso._ixvivexAddParametro("@sq_grupoEmpresa", SqlDbType.Int, sqGrupoEmpresa);
                }
                if (moduloSistema.Length > 0)
                {
                    acesso._ixvivexAddParametro("@modulo_Sistema", SqlDbType.VarChar, ModuloSistemaToString());
                }
                // A result with no rows leaves autenticado false and the fields as the constructor
                // set them, without raising an error.
                dr = acesso._ixvivexGetDataReader("alriria_Dominus.dbo.pd_AutenticarUsuario");
                if (dr.HasRows)
                {
                    autenticado = true;
                    // Every row overwrites the same fields, so with several rows the last one
                    // decides the values, while a true flag set by any row stays true.
                    while (dr.Read())
                    {
                        nmUsuario = dr["nm_usuario"].ToString();
                        dsEmail = dr["ds_email"].ToString();
                        nuCpf = dr["nu_cpf"].ToString();
                        // Int32.Parse raises on an empty or non-numeric value; the catch below
                        // rewraps that error.
                        sqGrupoEmpresa = Int32.Parse(dr["sq_grupoEmpresa"].ToString());
                        dsUrlAtendimento = dr["ds_urlAtendimento"].ToString();
                        nmGrupoEmpresa = dr["nm_grupoEmpresa"].ToString();
                        sqPerfil = Int32.Parse(dr["sq_perfil"].ToString());
                        nmPerfil = dr["nm_perfil"].ToString();
                        // The user counts as inactive when a deactivation date is present or the
                        // expired flag reads exactly "True".
                        if (!String.IsNullOrEmpty(dr["dt_desativacao"].ToString()) || dr["fl_usuarioExpirado"].ToString() == "True")
                        {
                            inativo = true;
                        }
                        // The password expires only when an update date exists, the expiry period
                        // is positive and the day count from that date to dt_atual is strictly
                        // greater than the period; with a 90-day period, 91 days sets the flag and
                        // 90 does not.
                        if ((!String.IsNullOrEmpty(dr["dt_atualizacaoSenha"].ToString()) && Int32.Parse(dr["nu_diasExpiracao"].ToString()) > 0) &&
                            (clsUtil.DateDiff(clsUtil.DateInterval.Day, Convert.ToDateTime(dr["dt_atualizacaoSenha"].ToString()), Convert.ToDateTime(dr["dt_atual"].ToString())) > Int32.Parse(dr["nu_diasExpiracao"].ToString())))
                        {
                            flSenhaExpirou = true;
                        }
                        if (dr["fl_alterarSenha"].ToString() == "True")
                        {
                            flAlterarSenha = true;
                        }
                        if (dr["fl_root"].ToString() == "True")
                        {
                            root = true;
                        }

                        // Partner data is copied into the Parceiro instance created with the
                        // field, so callers holding the Parceiro reference see these values.
                        parceiro.NuCnpjparceiro = dr["nu_cnpjParceiro"].ToString();
                        parceiro.NmParceiro = dr["nm_parceiro"].ToString();
                        parceiro.SgParceiro = dr["sg_parceiro"].ToString();
                        parceiro.DsSite = dr["ds_site"].ToString();
                        parceiro.DsEmailsuporte = dr["ds_emailSuporte"].ToString();
                        parceiro.NuTelefone = dr["nu_telefone"].ToString();
                    }
                }
            }
            catch (Exception err)
            {
                // Callers receive a plain Exception carrying only the original message, without
                // the original exception type.
                throw new Exception(err.Message);
            }
            finally
            {
                // The reader is closed here so the connection behind it is released whether
                // reading finished or threw.
                if (dr != null && !dr.IsClosed)
                {
                    dr.Close();
                    dr.Dispose();
                }
            }
        }

        /// <summary>
        /// Joins the module codes with "|" and no trailing separator: {1, 4, 7} becomes "1|4|7", a
        /// single code 5 becomes "5".
        /// </summary>
        string ModuloSistemaToString()
        {
            StringBuilder temp = new StringBuilder();
            for (int i = 0; i < moduloSistema.Length; i++)
            {
                if (i == (moduloSistema.Length - 1))
                {
                    temp.Append(moduloSistema[i].ToString());
                }
                else
                {
                    temp.Append(moduloSistema[i].ToString() + "|");
                }
            }
            // Shrinks the builder's buffer to the text length before the string is produced.
            temp.Capacity = temp.Length;
            return temp.ToString();
        }

        /// <summary>
        /// Replaces dtFormulario with the forms allowed for this CPF, profile and system,
        /// optionally narrowed by the module list.
        /// </summary>
        private void getFormulario()
        {
            try
            {
                clsAcessoDados objAcesso = new clsAcessoDados();
                // The CPF goes as Char here, while AutenticarUsuario sends it as VarChar.
                objAcesso._ixvivexAddParametro("@nu_cpf", SqlDbType.Char, nuCpf);
                objAcesso._ixvivexAddParametro("@sq_perfil", SqlDbType.Int, sqPerfil);
                objAcesso._ixvivexAddParametro("@sq_Sistema", SqlDbType.Int, sqSistema);
                if (moduloSistema.Length > 0)
                {
                    objAcesso._ixvivexAddParametro("@modulo_Sistema", SqlDbType.VarChar, ModuloSistemaToString());
                }
                dtFormulario = objAcesso._ixvivexGetDataTable("alriria_Dominus.dbo.pd_ObterFormulario");
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Obtém o(s) Grupo(s) de Empresa que o usuário
        /// tem acesso.
        /// </summary>
        public static DataTable getGrupoEmpresa(String nuCpf, int sqSistema)
        {
            try
            {
                clsAcessoDados obj_Acesso = new clsAcessoDados();
                obj_Acesso._ixvivexAddParametro("@nu_cpf", SqlDbType.VarChar, nuCpf);
                obj_Acesso._ixvivexAddParametro("@sq_sistema", SqlDbType.Int, sqSistema);
                return obj_Acesso._ixvivexGetDataTable("alriria_Dominus.dbo.pd_ObterGrupoEmpresaDoUsuario");
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }



        /// <summary>
        /// Starts as an empty table with no columns; until getFormulario assigns the query result,
        /// the lookups below have no sg_formulario column to filter on.
        /// </summary>
        private DataTable dtFormulario = new DataTable();

        /// <summary>
        /// True when at least one loaded form row has this sg_formulario value, whatever its
        /// system.
        /// </summary>
        public bool AcessoNoFormulario(String nomeFormulario)
        {
            DataRow[] Rows = dtFormulario.Select("sg_formulario = '" + nomeFormulario + "'");
            if (Rows.Length > 0)
            {
                return true;
            }
            return false;
        }

       
        /// <summary>
        /// Same check as AcessoNoFormulario, narrowed to rows whose sq_sistema equals the given
        /// code.
        /// </summary>
        public bool FormularioEstaNoModulo(string nomeFormulario, int sqSistema)
        {
            DataRow[] Rows = dtFormulario.Select("sg_formulario = '" + nomeFormulario + "' and sq_sistema = " + sqSistema);
            if (Rows.Length > 0)
            {
                return true;
            }
            return false;
        }

        public bool FormularioApenasNoModulo(string nomeFormulario, int sqSistema)
        {
            DataRow[] Rows = dtFormulario.Select("sg_formulario = '" + nomeFormulario + "' and sq_sistema = " + sqSistema);
            DataRow[] RowsTodos = dtFormulario.Select("sg_formulario = '" + nomeFormulario + "'");
            // True only when every row for the form belongs to the given system: a form listed
            // under systems 2 and 3 gives 1 match against 2 in total, so false for 2; listed only
            // under 2, 1 against 1 gives true.
            if (Rows.Length > 0 && RowsTodos.Length <= Rows.Length)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Obtém o(s) formulário(s) no qual o
        /// usuário tem permissão de acessar.
        /// </summary>
        public DataTable getPermissaoFormularioBySistema()
        {
            try
            {
                clsAcessoDados obj = new clsAcessoDados();
                obj._ixvivexAddParametro("@nu_cpf", SqlDbType.VarChar, nuCpf);
                obj._ixvivexAddParametro("@sq_grupoEmpresa", SqlDbType.Int, sqGrupoEmpresa);
                obj._ixvivexAddParametro("@sq_sistema", SqlDbType.Int, sqSistema);
                return obj._ixvivexGetDataTable("alriria_Dominus.dbo.pd_ObterUsuarioPemissaoPorSistema");
            }
            catch (Exception Err)
            {
                throw new Exception(Err.Message);
            }
        }

        public bool AlterarSenha()
        {
            try
            {
                // Plain string equality, so two null values also pass this check.
                if (dsNovaSenha == dsConfirmarSenha)
                {
                    clsAcessoDados objAcesso = new clsAcessoDados();
                    objAcesso._ixvivexAddParametro("@nu_cpf", SqlDbType.VarChar, nuCpf);
                    objAcesso._ixvivexAddParametro("@ds_senha", SqlDbType.VarChar, dsSenha);
                    objAcesso._ixvivexAddParametro("@ds_novaSenha", SqlDbType.VarChar, dsNovaSenha);
                    objAcesso._ixvivexAddParametro("@sq_grupoEmpresa", SqlDbType.Int, sqGrupoEmpresa);
                    objAcesso._ixvivexExecProcedure("alriria_Dominus.dbo.pd_AlterarRedefinirSenha");
                    // Success is measured by the affected-row count the data access object reports
                    // after running the procedure.
                    return objAcesso.LinhasAfetadas > 0 ? true : false;
                }
                // Thrown inside the try, so the caller sees it prefixed by the message in the
                // catch below.
                throw new Exception("Senhas não conferem!");
            }
            catch (Exception err)
            {

                throw new Exception("Não foi possível alterar sua senha! Erro: " + err.Message);
            }
        }

        public bool RedefinirSenha()
        {
            try
            {
                clsAcessoDados objAcesso = new clsAcessoDados();
                objAcesso._ixvivexAddParametro("@nu_cpf", SqlDbType.VarChar, nuCpf);
                objAcesso._ixvivexAddParametro("@ds_senha", SqlDbType.VarChar, dsSenha);
                // Same procedure as AlterarSenha, but without @ds_novaSenha and @sq_grupoEmpresa.
                objAcesso._ixvivexExecProcedure("alriria_Dominus.dbo.pd_AlterarRedefinirSenha");
                return objAcesso.LinhasAfetadas > 0 ? true : false;
            }
            catch (Exception err)
            {

                throw new Exception("Não foi possível alterar a senha do usuário! Erro: " + err.Message);
            }
        }
        /// <summary>
        /// Obtém uma lista os usuários por sistema a partir do seu código.
        /// </summary>
        /// <param name="sqSistema">Código do sistema</param>
        /// <param name="nuCnpj">Nº CNPJ da empresa</param>
        /// <returns>Lista de usuários</returns>
        public static DataTable getUsuarioBySistema(int[] sqSistema, string nuCnpj)
        {
            try
            {
                // Builds the pipe-joined code list: {2, 5} gives "2|5"; an empty array gives an
                // empty string.
                string codigo = "";
                for (int i = 0; i < sqSistema.Length; i++)
                {
                    codigo += sqSistema[i].ToString();
                    if (i < (sqSistema.Length - 1))
                    {
                        codigo += "|";
                    }
                }

                clsAcessoDados obj_Acesso = new clsAcessoDados();
                obj_Acesso._ixvivexAddParametro("@sq_sistema", SqlDbType.Int, default(ParameterDirection));
                obj_Acesso._ixvivexAddParametro("@nu_cnpj", SqlDbType.VarChar, nuCnpj);
                // This overload always asks for root users to be included; the overload below lets
                // the caller choose.
                obj_Acesso._ixvivexAddParametro("@semUsuarioRoot", SqlDbType.Bit, false);
                obj_Acesso._ixvivexAddParametro("@modulo_Sistema", SqlDbType.VarChar, codigo);
                return obj_Acesso._ixvivexGetDataTable("alriria_Dominus.dbo.pd_ObterUsuarioPorSistema");
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }
        /// <summary>
        /// Same as the overload above, with the root filter passed through.
        /// </summary>
        public static DataTable getUsuarioBySistema(int[] sqSistema, string nuCnpj, bool semUsuarioRoot)
        {
            try
            {
                string codigo = "";
                for (int i = 0; i < sqSistema.Length; i++)
                {
                    codigo += sqSistema[i].ToString();
                    if (i < (sqSistema.Length - 1))
                    {
                        codigo += "|";
                    }
                }

                clsAcessoDados obj_Acesso = new clsAcessoDados();
                obj_Acesso._ixvivexAddParametro("@sq_sistema", SqlDbType.Int, default(ParameterDirection));
                obj_Acesso._ixvivexAddParametro("@nu_cnpj", SqlDbType.VarChar, nuCnpj);
                obj_Acesso._ixvivexAddParametro("@semUsuarioRoot", SqlDbType.Bit, semUsuarioRoot);
                obj_Acesso._ixvivexAddParametro("@modulo_Sistema", SqlDbType.VarChar, codigo);
                return obj_Acesso._ixvivexGetDataTable("alriria_Dominus.dbo.pd_ObterUsuarioPorSistema");
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Obtém uma lista os usuários por sistema a partir do seu código.
        /// </summary>
        /// <param name="sqSistema">Código do sistema</param>
        /// <param name="nuCnpj">Nº CNPJ da empresa</param>
        /// <returns>Lista de usuários</returns>
        public static DataTable getUsuarioBySistema(int sqSistema, string nuCnpj)
        {
            try
            {
                clsAcessoDados obj_Acesso = new clsAcessoDados();
                // The single-code overloads send @sq_sistema with the value and add no
                // @modulo_Sistema parameter.
                obj_Acesso._ixvivexAddParametro("@sq_sistema", SqlDbType.Int, sqSistema);
                obj_Acesso._ixvivexAddParametro("@nu_cnpj", SqlDbType.VarChar, nuCnpj);
                obj_Acesso._ixvivexAddParametro("@semUsuarioRoot", SqlDbType.Bit, false);
                return obj_Acesso._ixvivexGetDataTable("alriria_Dominus.dbo.pd_ObterUsuarioPorSistema");
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }
        /// <summary>
        /// Same as the overload above, with the root filter passed through.
        /// </summary>
        public static DataTable getUsuarioBySistema(int sqSistema, string nuCnpj, bool semUsuarioRoot)
        {
            try
            {
                clsAcessoDados obj_Acesso = new clsAcessoDados();
                obj_Acesso._ixvivexAddParametro("@sq_sistema", SqlDbType.Int, sqSistema);
                obj_Acesso._ixvivexAddParametro("@nu_cnpj", SqlDbType.VarChar, nuCnpj);
                obj_Acesso._ixvivexAddParametro("@semUsuarioRoot", SqlDbType.Bit, semUsuarioRoot);
                return obj_Acesso._ixvivexGetDataTable("alriria_Dominus.dbo.pd_ObterUsuarioPorSistema");
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

		/// <summary>
		/// Runs pd_ObterTodosUsuarios without parameters and returns the whole result.
		/// </summary>
		public static DataTable getTodos()
		{
			try
			{
				clsAcessoDados obj_Acesso = new clsAcessoDados();
				return obj_Acesso._ixvivexGetDataTable("alriria_Dominus.dbo.pd_ObterTodosUsuarios");
			}
			catch (Exception Err)
			{
				throw new Exception(Err.Message);
			}
		}
        /// <summary>
        /// Writes one row with the group, CPF, state and CNPJ, each passed through
        /// _ixvivexCriptografa, as an XML data set named LogAuthentication with an Authentication
        /// table.
        /// </summary>
        public void setLogAuthentication(string sgUf, string nuCnpj)
        {
            try
            {
                DataSet ds = new DataSet("LogAuthentication");
                DataTable dt = new DataTable("Authentication");
                dt.Columns.Add("sqGrupoEmpresa");
                dt.Columns.Add("nuCpf");
                dt.Columns.Add("sgUf");
                dt.Columns.Add("nuCnpj");
                clsCriptografia obj_Cripto = new clsCriptografia();
                DataRow dr = dt.NewRow();
                dr["sqGrupoEmpresa"] = obj_Cripto._ixvivexCriptografa(sqGrupoEmpresa.ToString());
                dr["nuCpf"] = obj_Cripto._ixvivexCriptografa(nuCpf);
                dr["sgUf"] = obj_Cripto._ixvivexCriptografa(sgUf);
                dr["nuCnpj"] = obj_Cripto._ixvivexCriptografa(nuCnpj);
                dt.Rows.Add(dr);
                ds.Tables.Add(dt);
                // The file name is appended directly to the path from getPathByAssembly, so that
                // path must already end with a separator.
                ds.WriteXml(_ixvivex.Util.Funcoes.getPathByAssembly() + "LogAuthentication.xml");
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Sends the current email and phone for this CPF and group; nothing is returned and errors
        /// are rewrapped.
        /// </summary>
        public void SalvarDadosPessoais()
        {
            try
            {
                clsAcessoDados objAcesso = new clsAcessoDados();
                objAcesso._ixvivexAddParametro("@sq_grupoEmpresa", SqlDbType.Int, sqGrupoEmpresa);
                objAcesso._ixvivexAddParametro("@nu_cpf", SqlDbType.VarChar, nuCpf);
                objAcesso._ixvivexAddParametro("@ds_email", SqlDbType.VarChar, dsEmail);
                objAcesso._ixvivexAddParametro("@nu_telefone", SqlDbType.VarChar, nuTelefone);
                objAcesso._ixvivexExecProcedure("alriria_Dominus.dbo.pd_SalvarDadosPessoais");
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }


        /// <summary>
        /// Uses the instance's CPF and group together with the given CNPJ.
        /// </summary>
        public DataTable getSistemaPorEmpresa(string nuCnpj)
        {
            try
            {
                clsAcessoDados objAcesso = new clsAcessoDados();
                objAcesso._ixvivexAddParametro("@nu_cnpj", SqlDbType.VarChar, nuCnpj);
                objAcesso._ixvivexAddParametro("@nu_cpf", SqlDbType.VarChar, nuCpf);
                objAcesso._ixvivexAddParametro("@sq_grupoEmpresa", SqlDbType.Int, sqGrupoEmpresa);
                return objAcesso._ixvivexGetDataTable("alriria_Dominus.dbo.pd_ObterSistemaUsuarioPorEmpresa");
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        public static DataTable Consultar(string busca, string sq_grupoempresa, string nu_cnpj)
        {
            try
            {
                clsAcessoDados obj_Acesso = new clsAcessoDados();
                // An empty or null search text is left out of the parameters entirely.
                if (!String.IsNullOrEmpty(busca))
                {
                    obj_Acesso._ixvivexAddParametro("@busca", SqlDbType.VarChar, busca);
                }
                // Only null skips the group; an empty or non-numeric string makes Int32.Parse
                // raise, which reaches the caller rewrapped.
                if (sq_grupoempresa != null)
                {
                    obj_Acesso._ixvivexAddParametro("@sq_grupoempresa", SqlDbType.Int, Int32.Parse(sq_grupoempresa));
                }
                obj_Acesso._ixvivexAddParametro("@nu_cnpj", SqlDbType.VarChar, nu_cnpj);
                return obj_Acesso._ixvivexGetDataTable("alriria_Dominus.dbo.pd_ObterUsuarioEmpresa");
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }
        /// <summary>
        /// Stores DsDigital for this CPF and reports success when at least one row was affected.
        /// </summary>
        public bool InserirAlterarDigital()
        {
            try
            {
                clsAcessoDados objAcesso = new clsAcessoDados();
                objAcesso._ixvivexAddParametro("@nu_cpf", SqlDbType.VarChar, nuCpf);
                objAcesso._ixvivexAddParametro("@ds_digital", SqlDbType.VarChar, dsDigital);
                objAcesso._ixvivexExecProcedure("alriria_Dominus.dbo.pd_InserirAlterarDigital");
                return objAcesso.LinhasAfetadas > 0 ? true : false;
            }
            catch (Exception err)
            {

                throw new Exception("Não foi possível Cadastrar a digital! Erro: " + err.Message);
            }
        }

        /// <summary>
        /// Runs pd_ObterDigitais without parameters; errors are rewrapped with a fixed prefix.
        /// </summary>
        public static DataTable getDigitais()
        {
            try
            {
                clsAcessoDados objAcesso = new clsAcessoDados();
                return objAcesso._ixvivexGetDataTable("alriria_Dominus.dbo.pd_ObterDigitais");
            }
            catch (Exception err)
            {

                throw new Exception("Não foi possível óbter as digitais! Erro: " + err.Message);
            }
        }
        #endregion
    }
}
