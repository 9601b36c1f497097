// Stand-in for the stored procedures of alriria_Dominus.dbo used by 001 Dominus (login, permissions, systems and
// versions, help desk poll, audit log): each one done plainly on the Dominus tables of dados.xml (usuario,
// grupo_empresa, parceiro, empresa, sistema, versao_sistema, perfil, usuario_sistema, formulario, perfil_formulario,
// chamado, log_tabela, log_objeto, log, log_evento, log_evento_item).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace SqlServer
{
    public static partial class Procedimentos
    {
        static partial void RegistrarDominus(Dictionary<string, Action<Chamada>> lista)
        {
            lista["pd_AutenticarUsuario"] = Dominus.AutenticarUsuario;
            lista["pd_ObterFormulario"] = Dominus.ObterFormulario;
            lista["pd_ObterGrupoEmpresaDoUsuario"] = Dominus.ObterGrupoEmpresaDoUsuario;
            lista["pd_ObterUsuarioPemissaoPorSistema"] = Dominus.ObterUsuarioPermissaoPorSistema;
            lista["pd_AlterarRedefinirSenha"] = Dominus.AlterarRedefinirSenha;
            lista["pd_ObterUsuarioPorSistema"] = Dominus.ObterUsuarioPorSistema;
            lista["pd_ObterTodosUsuarios"] = Dominus.ObterTodosUsuarios;
            lista["pd_SalvarDadosPessoais"] = Dominus.SalvarDadosPessoais;
            lista["pd_ObterSistemaUsuarioPorEmpresa"] = Dominus.ObterSistemaUsuarioPorEmpresa;
            lista["pd_ObterUsuarioEmpresa"] = Dominus.ObterUsuarioEmpresa;
            lista["pd_InserirAlterarDigital"] = Dominus.InserirAlterarDigital;
            lista["pd_ObterDigitais"] = Dominus.ObterDigitais;
            lista["pd_ObterVersao"] = Dominus.ObterVersao;
            lista["pd_ObterSistemaPorUsuario"] = Dominus.ObterSistemaPorUsuario;
            lista["pd_ObterSistema"] = Dominus.ObterSistema;
            lista["pd_ConsSistema_formulario"] = Dominus.ConsSistemaFormulario;
            lista["pd_ConsLog_Tabela"] = Dominus.ConsLogTabela;
            lista["pd_InserirLog"] = Dominus.InserirLog;
            lista["pi_log_log_evento"] = Dominus.InserirLogEvento;
            lista["pi_log_evento_log_evento_item"] = Dominus.InserirLogEventoItem;
            lista["pd_ConsObjetos"] = Dominus.ConsObjetos;
            lista["pd_ConsLog"] = Dominus.ConsLog;
            lista["pd_ConsDadosLog"] = Dominus.ConsDadosLog;
            lista["pd_ObterTimerRelease"] = Dominus.ObterTimerRelease;
        }
    }

    internal static class Dominus
    {
        #region Usuário

        public static void AutenticarUsuario(Chamada c)
        {
            string senha = c.Parametro("ds_senha");
            DataRow usuario = Usuario(c, c.Parametro("nu_cpf"));
            DataTable dt = Resultado("nm_usuario", "ds_email", "nu_cpf", "ds_urlAtendimento", "nm_grupoEmpresa", "nm_perfil", "nu_cnpjParceiro",
                "nm_parceiro", "sg_parceiro", "ds_site", "ds_emailSuporte", "nu_telefone", "sq_grupoEmpresa:int", "sq_perfil:int",
                "dt_desativacao:datetime", "fl_usuarioExpirado:bit", "fl_alterarSenha:bit", "fl_root:bit", "dt_atualizacaoSenha:datetime",
                "nu_diasExpiracao:int", "dt_atual:datetime");
            // A null password (login without password) is not checked.
            if (usuario != null && (senha == null || senha == usuario["ds_senha"] as string))
            {
                foreach (DataRow acesso in Acessos(c, (string)usuario["nu_cpf"], Inteiro(c, "sq_grupoEmpresa"), Sistemas(c)))
                {
                    DataRow grupo = Linha(c, "grupo_empresa", "sq_grupoEmpresa", acesso["sq_grupoEmpresa"]);
                    DataRow parceiro = Linha(c, "parceiro", "nu_cnpjParceiro", grupo["nu_cnpjParceiro"]);
                    DataRow perfil = Linha(c, "perfil", "sq_perfil", acesso["sq_perfil"]);
                    bool expirado = !(usuario["dt_expiracao"] is DBNull) && (DateTime)usuario["dt_expiracao"] < DateTime.Now;
                    dt.Rows.Add(usuario["nm_usuario"], usuario["ds_email"], usuario["nu_cpf"], grupo["ds_urlAtendimento"], grupo["nm_grupoEmpresa"],
                        perfil["nm_perfil"], Valor(parceiro, "nu_cnpjParceiro"), Valor(parceiro, "nm_parceiro"), Valor(parceiro, "sg_parceiro"),
                        Valor(parceiro, "ds_site"), Valor(parceiro, "ds_emailSuporte"), Valor(parceiro, "nu_telefone"), acesso["sq_grupoEmpresa"],
                        acesso["sq_perfil"], usuario["dt_desativacao"], expirado, usuario["fl_alterarSenha"], usuario["fl_root"],
                        usuario["dt_atualizacaoSenha"], grupo["nu_diasExpiracao"], Agora());
                }
            }
            c.Resultados.Add(dt);
        }

        public static void ObterFormulario(Chamada c)
        {
            List<int> sistemas = Sistemas(c);
            DataTable dt = Resultado("sg_formulario", "sq_sistema:int");
            foreach (DataRow linha in c.Banco.Tables["perfil_formulario"].Rows)
            {
                if (linha["sq_perfil"].Equals(Inteiro(c, "sq_perfil")) && sistemas.Contains((int)linha["sq_sistema"]))
                {
                    dt.Rows.Add(linha["sg_formulario"], linha["sq_sistema"]);
                }
            }
            c.Resultados.Add(dt);
        }

        public static void ObterGrupoEmpresaDoUsuario(Chamada c)
        {
            DataTable dt = Resultado("sq_grupoEmpresa:int", "nm_grupoEmpresa");
            foreach (object sqGrupo in Acessos(c, c.Parametro("nu_cpf"), null, Sistemas(c)).Select(a => a["sq_grupoEmpresa"]).Distinct())
            {
                dt.Rows.Add(sqGrupo, Linha(c, "grupo_empresa", "sq_grupoEmpresa", sqGrupo)["nm_grupoEmpresa"]);
            }
            c.Resultados.Add(dt);
        }

        public static void ObterUsuarioPermissaoPorSistema(Chamada c)
        {
            DataTable dt = Resultado("sg_formulario", "nm_formulario", "sq_sistema:int");
            foreach (DataRow acesso in Acessos(c, c.Parametro("nu_cpf"), Inteiro(c, "sq_grupoEmpresa"), Sistemas(c)))
            {
                foreach (DataRow linha in c.Banco.Tables["perfil_formulario"].Rows)
                {
                    if (linha["sq_perfil"].Equals(acesso["sq_perfil"]) && linha["sq_sistema"].Equals(acesso["sq_sistema"]))
                    {
                        DataRow formulario = c.Banco.Tables["formulario"].Rows.Cast<DataRow>().First(f =>
                            f["sg_formulario"].Equals(linha["sg_formulario"]) && f["sq_sistema"].Equals(linha["sq_sistema"]));
                        dt.Rows.Add(formulario["sg_formulario"], formulario["nm_formulario"], formulario["sq_sistema"]);
                    }
                }
            }
            c.Resultados.Add(dt);
        }

        /// <summary>
        /// With @ds_novaSenha: changes the password of the user whose current one is @ds_senha. Without it: resets the
        /// password to @ds_senha and asks for a change at the next login.
        /// </summary>
        public static void AlterarRedefinirSenha(Chamada c)
        {
            string novaSenha = c.Parametro("ds_novaSenha");
            int? sqGrupo = Inteiro(c, "sq_grupoEmpresa");
            DataRow usuario = Usuario(c, c.Parametro("nu_cpf"));
            c.LinhasAfetadas = 0;
            if (usuario == null || (sqGrupo != null && !Acessos(c, (string)usuario["nu_cpf"], sqGrupo, null).Any()))
            {
                return;
            }
            if (novaSenha == null)
            {
                usuario["ds_senha"] = c.Parametro("ds_senha");
                usuario["fl_alterarSenha"] = true;
            }
            else if (c.Parametro("ds_senha") == usuario["ds_senha"] as string)
            {
                usuario["ds_senha"] = novaSenha;
                usuario["fl_alterarSenha"] = false;
            }
            else
            {
                return;
            }
            usuario["dt_atualizacaoSenha"] = Agora();
            c.LinhasAfetadas = 1;
        }

        public static void ObterUsuarioPorSistema(Chamada c)
        {
            object semRoot;
            bool semUsuarioRoot = c.Parametros.TryGetValue("semUsuarioRoot", out semRoot) && !(semRoot is DBNull) && Convert.ToBoolean(semRoot);
            IEnumerable<DataRow> usuarios = Usuarios(c, Acessos(c, null, GrupoDaEmpresa(c, c.Parametro("nu_cnpj")), Sistemas(c)));
            c.Resultados.Add(Projetar(usuarios.Where(u => !(semUsuarioRoot && (bool)u["fl_root"])), c.Banco.Tables["usuario"], "nu_cpf", "nm_usuario", "ds_email"));
        }

        public static void ObterTodosUsuarios(Chamada c)
        {
            c.Resultados.Add(Projetar(c.Banco.Tables["usuario"].Rows.Cast<DataRow>(), c.Banco.Tables["usuario"], "nu_cpf", "nm_usuario", "ds_email", "nu_telefone", "dt_desativacao"));
        }

        public static void SalvarDadosPessoais(Chamada c)
        {
            DataRow usuario = Usuario(c, c.Parametro("nu_cpf"));
            c.LinhasAfetadas = 0;
            if (usuario != null && Acessos(c, (string)usuario["nu_cpf"], Inteiro(c, "sq_grupoEmpresa"), null).Any())
            {
                usuario["ds_email"] = Nulo(c.Parametro("ds_email"));
                usuario["nu_telefone"] = Nulo(c.Parametro("nu_telefone"));
                c.LinhasAfetadas = 1;
            }
        }

        public static void ObterUsuarioEmpresa(Chamada c)
        {
            int? sqGrupo = Inteiro(c, "sq_grupoempresa") ?? GrupoDaEmpresa(c, c.Parametro("nu_cnpj"));
            c.Resultados.Add(Projetar(Usuarios(c, Acessos(c, null, sqGrupo, null)), c.Banco.Tables["usuario"], "nu_cpf", "nm_usuario"));
        }

        public static void InserirAlterarDigital(Chamada c)
        {
            DataRow usuario = Usuario(c, c.Parametro("nu_cpf"));
            c.LinhasAfetadas = 0;
            if (usuario != null)
            {
                usuario["ds_digital"] = Nulo(c.Parametro("ds_digital"));
                c.LinhasAfetadas = 1;
            }
        }

        public static void ObterDigitais(Chamada c)
        {
            c.Resultados.Add(Projetar(c.Banco.Tables["usuario"].Rows.Cast<DataRow>().Where(u => !(u["ds_digital"] is DBNull)), c.Banco.Tables["usuario"], "nu_cpf", "nm_usuario", "ds_digital"));
        }

        #endregion

        #region Sistema

        public static void ObterSistemaUsuarioPorEmpresa(Chamada c)
        {
            int? sqGrupo = Inteiro(c, "sq_grupoEmpresa");
            int? sqGrupoEmpresa = GrupoDaEmpresa(c, c.Parametro("nu_cnpj"));
            IEnumerable<DataRow> acessos = sqGrupoEmpresa == null || sqGrupoEmpresa == sqGrupo ? Acessos(c, c.Parametro("nu_cpf"), sqGrupo, null) : new DataRow[0];
            c.Resultados.Add(SistemasDosAcessos(c, acessos));
        }

        public static void ObterSistemaPorUsuario(Chamada c)
        {
            c.Resultados.Add(SistemasDosAcessos(c, Acessos(c, c.Parametro("nu_cpf"), Inteiro(c, "sq_grupoEmpresa"), null)));
        }

        public static void ObterSistema(Chamada c)
        {
            c.Resultados.Add(Projetar(c.Banco.Tables["sistema"].Rows.Cast<DataRow>(), c.Banco.Tables["sistema"], "sq_sistema", "nm_sistema", "ds_database"));
        }

        public static void ObterVersao(Chamada c)
        {
            c.Resultados.Add(Projetar(Versoes(c, Inteiro(c, "sq_sistema")), c.Banco.Tables["versao_sistema"], "nr_versao", "ds_versao", "ftpServidor", "ftpUsuario", "ftpSenha"));
        }

        public static void ConsSistemaFormulario(Chamada c)
        {
            DataRow formulario = Linha(c, "formulario", "sg_formulario", c.Parametro("sg_formulario"));
            c.Retorno = formulario == null ? 0 : (int)formulario["sq_sistema"];
        }

        /// <summary>
        /// Five sets: the system's latest version, the user's state, the open help-desk calls, the user's personal data
        /// and whether the company (@nu_cnpj) is valid.
        /// </summary>
        public static void ObterTimerRelease(Chamada c)
        {
            int? sqSistema = Inteiro(c, "sq_sistema");
            int? sqGrupo = Inteiro(c, "sq_grupoEmpresa");
            string nuCpf = c.Parametro("nu_cpf");
            DataRow usuario = Usuario(c, nuCpf);
            DataRow grupo = Linha(c, "grupo_empresa", "sq_grupoEmpresa", sqGrupo);
            DataRow empresa = Linha(c, "empresa", "nu_cnpj", c.Parametro("nu_cnpj"));

            DataTable dtVersao = Resultado("nm_sistema", "nr_versao:int", "fl_versaoCritica:bit", "ftpServidor");
            DataRow versao = Versoes(c, sqSistema).FirstOrDefault();
            if (versao != null)
            {
                dtVersao.Rows.Add(Linha(c, "sistema", "sq_sistema", sqSistema)["nm_sistema"], versao["nr_versao"], versao["fl_versaoCritica"], versao["ftpServidor"]);
            }
            DataTable dtUsuario = Resultado("dt_desativacao:datetime", "nm_grupoEmpresa");
            DataTable dtChamado = Resultado("totalChamado:int");
            DataTable dtDados = Resultado("ds_email", "nm_usuario", "sq_grupoEmpresa:int", "nu_cpf", "nu_telefone");
            if (usuario != null)
            {
                dtUsuario.Rows.Add(usuario["dt_desativacao"], Valor(grupo, "nm_grupoEmpresa"));
                dtChamado.Rows.Add(c.Banco.Tables["chamado"].Rows.Cast<DataRow>().Count(ch =>
                    Igual(ch["nu_cpf"], nuCpf) && ch["sq_grupoEmpresa"].Equals(sqGrupo) && ch["dt_fechamento"] is DBNull));
                dtDados.Rows.Add(usuario["ds_email"], usuario["nm_usuario"], sqGrupo, usuario["nu_cpf"], usuario["nu_telefone"]);
            }
            DataTable dtEmpresa = Resultado("valida:bit");
            if (empresa != null)
            {
                dtEmpresa.Rows.Add(empresa["fl_valida"]);
            }
            c.Resultados.AddRange(new[] { dtVersao, dtUsuario, dtChamado, dtDados, dtEmpresa });
        }

        #endregion

        #region Log

        /// <summary>
        /// The log mapping of a system: with @nm_tabela that table and its child tables; @fl_pai and @busca narrow it.
        /// </summary>
        public static void ConsLogTabela(Chamada c)
        {
            string nmTabela = c.Parametro("nm_tabela");
            string busca = c.Parametro("busca");
            object flPai;
            DataTable origem = c.Banco.Tables["log_tabela"];
            DataTable dt = origem.Clone();
            foreach (DataRow linha in origem.Rows)
            {
                if (linha["sq_sistema"].Equals(Inteiro(c, "sq_sistema"))
                    && (nmTabela == null || Igual(linha["nm_tabela"], nmTabela) || Igual(linha["nm_tabelaPai"], nmTabela))
                    && (!c.Parametros.TryGetValue("fl_pai", out flPai) || flPai is DBNull || linha["fl_pai"].Equals(Convert.ToBoolean(flPai)))
                    && (busca == null || Contem(linha["nm_exibicao"], busca) || Contem(linha["nm_tabela"], busca)))
                {
                    dt.ImportRow(linha);
                }
            }
            c.Resultados.Add(dt);
        }

        /// <summary>
        /// One row per mapped field of the system's log tables (@sq_sistema, or the systems of @nm_database), or of
        /// @nm_tabela only, with its table's lists; ds_pesquisa lists the fields marked fl_pesquisa.
        /// </summary>
        public static void ConsObjetos(Chamada c)
        {
            int? sqSistema = Inteiro(c, "sq_sistema");
            string nmDatabase = c.Parametro("nm_database");
            string nmTabela = c.Parametro("nm_tabela");
            DataTable dt = Resultado("nm_exibicao", "nm_tabela", "nm_campo", "ds_pesquisa", "ds_campos", "nm_campos", "ds_chave", "sg_formulario", "ds_tipo", "fl_operacao:bit");
            foreach (DataRow tabela in c.Banco.Tables["log_tabela"].Rows)
            {
                DataRow sistema = Linha(c, "sistema", "sq_sistema", tabela["sq_sistema"]);
                if ((sqSistema == null || tabela["sq_sistema"].Equals(sqSistema))
                    && (nmDatabase == null || Igual("[" + sistema["ds_database"] + "]", nmDatabase))
                    && (nmTabela == null || Igual(tabela["nm_tabela"], nmTabela)))
                {
                    DataRow[] campos = c.Banco.Tables["log_objeto"].Rows.Cast<DataRow>().Where(o =>
                        o["sq_sistema"].Equals(tabela["sq_sistema"]) && Igual(o["nm_tabela"], tabela["nm_tabela"])).ToArray();
                    string dsPesquisa = string.Concat(campos.Where(o => (bool)o["fl_pesquisa"]).Select(o => o["nm_campo"] + "|"));
                    foreach (DataRow campo in campos)
                    {
                        dt.Rows.Add(tabela["nm_exibicao"], tabela["nm_tabela"], campo["nm_campo"], dsPesquisa, tabela["ds_campos"], tabela["nm_campos"],
                            tabela["ds_chave"], campo["sg_formulario"], campo["ds_tipo"], campo["fl_operacao"]);
                    }
                }
            }
            c.Resultados.Add(dt);
        }

        public static void InserirLog(Chamada c)
        {
            DataTable log = c.Banco.Tables["log"];
            int sqLog = log.Rows.Count == 0 ? 1 : log.Rows.Cast<DataRow>().Max(l => (int)l["sq_log"]) + 1;
            DataRow linha = log.NewRow();
            linha["sq_log"] = sqLog;
            linha["dt_log"] = Agora();
            Copiar(c, linha, "sq_sistema", "nu_cnpj", "tp_log", "nu_cpf", "sq_grupoempresa");
            log.Rows.Add(linha);
            c.Saidas["sq_log"] = sqLog;
            c.LinhasAfetadas = 1;
        }

        public static void InserirLogEvento(Chamada c)
        {
            DataRow linha = c.Banco.Tables["log_evento"].NewRow();
            Copiar(c, linha, "sq_log", "sq_sistema", "nu_cnpj", "nm_tabela", "nu_cpf", "sq_grupoempresa", "ds_chave", "ds_valorchave");
            c.Banco.Tables["log_evento"].Rows.Add(linha);
            // The first event of a log is its record's own table.
            DataRow log = Linha(c, "log", "sq_log", Inteiro(c, "sq_log"));
            if (log != null && log["nm_tabela"] is DBNull)
            {
                log["nm_tabela"] = linha["nm_tabela"];
            }
            c.LinhasAfetadas = 1;
        }

        public static void InserirLogEventoItem(Chamada c)
        {
            DataRow linha = c.Banco.Tables["log_evento_item"].NewRow();
            Copiar(c, linha, "sq_log", "sq_sistema", "nu_cnpj", "nm_tabela", "nu_cpf", "sq_grupoempresa", "ds_campos", "ds_valorcampos");
            c.Banco.Tables["log_evento_item"].Rows.Add(linha);
            c.LinhasAfetadas = 1;
        }

        /// <summary>
        /// The logs of a system; "Todas" (@nm_tabela), "T" (@tp_log) and "" (@nu_cpfUsuario, dates) take all.
        /// @chave and @busca ("campo:valor|") are matched against the record's key and field values.
        /// </summary>
        public static void ConsLog(Chamada c)
        {
            string nmTabela = c.Parametro("nm_tabela");
            string tpLog = c.Parametro("tp_log");
            string nuCpf = c.Parametro("nu_cpfUsuario");
            DateTime? dtLog = Data(c.Parametro("dt_Log"));
            DateTime? dtInicio = Data(c.Parametro("dt_LogInicio"));
            DateTime? dtFim = Data(c.Parametro("dt_LogFim"));
            Dictionary<string, string> filtros = Pares(c.Parametro("chave") + c.Parametro("busca"));
            DataTable dt = Resultado("sq_log:int", "dt_log:datetime", "nm_usuario", "ds_tipo", "tp_log", "dt_ano", "nu_cpf", "ds_operacao", "nm_tabela", "ds_valorChave");
            foreach (DataRow log in c.Banco.Tables["log"].Rows)
            {
                DateTime data = ((DateTime)log["dt_log"]).Date;
                DataRow evento = Eventos(c, log, "log_evento").FirstOrDefault();
                DataRow item = Eventos(c, log, "log_evento_item").FirstOrDefault();
                Dictionary<string, string> valores = Pares((evento == null ? "" : evento["ds_valorchave"] + "") + (item == null ? "" : item["ds_valorcampos"] + ""));
                if (log["sq_sistema"].Equals(Inteiro(c, "sq_sistema"))
                    && Igual(log["nu_cnpj"] as string ?? "", c.Parametro("nu_cnpj") ?? "")
                    && (nmTabela == null || nmTabela.Equals("Todas", StringComparison.OrdinalIgnoreCase) || Igual(log["nm_tabela"], nmTabela))
                    && (tpLog == null || tpLog == "T" || Igual(log["tp_log"], tpLog))
                    && (string.IsNullOrEmpty(nuCpf) || Igual(log["nu_cpf"], nuCpf))
                    && (dtLog == null || data == dtLog) && (dtInicio == null || data >= dtInicio) && (dtFim == null || data <= dtFim)
                    && filtros.All(f => valores.ContainsKey(f.Key) && Confere(f.Value, valores[f.Key])))
                {
                    DataRow usuario = Usuario(c, log["nu_cpf"] as string);
                    DataRow tabela = Mapeamento(c, log["sq_sistema"], log["nm_tabela"]);
                    string tipo = (string)log["tp_log"];
                    dt.Rows.Add(log["sq_log"], log["dt_log"], Valor(usuario, "nm_usuario"), tipo == "I" ? "Inserção" : tipo == "A" ? "Alteração" : "Exclusão",
                        tipo, data.Year.ToString(), log["nu_cpf"], Valor(tabela, "nm_exibicao"), log["nm_tabela"], evento == null ? null : evento["ds_valorchave"]);
                }
            }
            c.Resultados.Add(dt);
        }

        /// <summary>
        /// The item rows of one log with their table's mapping; fl_filho 1 marks the rows of child tables. A log without
        /// items (a deletion) gives its key values instead.
        /// </summary>
        public static void ConsDadosLog(Chamada c)
        {
            string nmTabela = c.Parametro("nm_tabela");
            DataTable dt = Resultado("nm_tabela", "nm_exibicao", "ds_campos", "nm_campos", "ds_chave", "ds_valorCampos", "fl_filho:int");
            DataRow log = Linha(c, "log", "sq_log", Inteiro(c, "sq_log"));
            if (log != null && log["sq_sistema"].Equals(Inteiro(c, "sq_sistema")) && Igual(log["nu_cnpj"] as string ?? "", c.Parametro("nu_cnpj") ?? ""))
            {
                List<DataRow> itens = Eventos(c, log, "log_evento_item").ToList();
                foreach (DataRow item in itens)
                {
                    DataRow tabela = Mapeamento(c, log["sq_sistema"], item["nm_tabela"]);
                    dt.Rows.Add(item["nm_tabela"], Valor(tabela, "nm_exibicao"), Valor(tabela, "ds_campos"), item["ds_campos"], Valor(tabela, "ds_chave"),
                        item["ds_valorcampos"], Igual(item["nm_tabela"], nmTabela) ? 0 : 1);
                }
                foreach (DataRow evento in itens.Count > 0 ? new DataRow[0] : Eventos(c, log, "log_evento").Where(e => Igual(e["nm_tabela"], nmTabela)))
                {
                    DataRow tabela = Mapeamento(c, log["sq_sistema"], evento["nm_tabela"]);
                    dt.Rows.Add(evento["nm_tabela"], Valor(tabela, "nm_exibicao"), Valor(tabela, "ds_campos"), evento["ds_chave"], evento["ds_chave"],
                        evento["ds_valorchave"], 0);
                }
            }
            c.Resultados.Add(dt);
        }

        #endregion

        #region Auxiliares

        /// <summary>
        /// A result table; a column "nome:tipo" (int, bit, datetime) has that type, any other is text.
        /// </summary>
        private static DataTable Resultado(params string[] colunas)
        {
            Dictionary<string, Type> tipos = new Dictionary<string, Type> { { "int", typeof(int) }, { "bit", typeof(bool) }, { "datetime", typeof(DateTime) } };
            DataTable dt = new DataTable();
            foreach (string coluna in colunas)
            {
                string[] partes = coluna.Split(':');
                dt.Columns.Add(partes[0], partes.Length > 1 ? tipos[partes[1]] : typeof(string));
            }
            return dt;
        }

        /// <summary>
        /// The given columns of rows of one table, with their types.
        /// </summary>
        private static DataTable Projetar(IEnumerable<DataRow> linhas, DataTable origem, params string[] colunas)
        {
            DataTable dt = new DataTable();
            foreach (string coluna in colunas)
            {
                dt.Columns.Add(coluna, origem.Columns[coluna].DataType);
            }
            foreach (DataRow linha in linhas)
            {
                dt.Rows.Add(colunas.Select(col => linha[col]).ToArray());
            }
            return dt;
        }

        private static int? Inteiro(Chamada c, string nome)
        {
            string valor = c.Parametro(nome);
            return string.IsNullOrEmpty(valor) ? (int?)null : int.Parse(valor);
        }

        /// <summary>
        /// @sq_sistema and the modules of @modulo_Sistema ("3|7"); null when neither was sent.
        /// </summary>
        private static List<int> Sistemas(Chamada c)
        {
            List<int> sistemas = new List<int>();
            if (Inteiro(c, "sq_sistema") != null)
            {
                sistemas.Add(Inteiro(c, "sq_sistema").Value);
            }
            sistemas.AddRange((c.Parametro("modulo_Sistema") ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse));
            return sistemas.Count > 0 ? sistemas : null;
        }

        private static IEnumerable<DataRow> Acessos(Chamada c, string nuCpf, int? sqGrupo, List<int> sistemas)
        {
            return c.Banco.Tables["usuario_sistema"].Rows.Cast<DataRow>().Where(a => (nuCpf == null || Igual(a["nu_cpf"], nuCpf))
                && (sqGrupo == null || a["sq_grupoEmpresa"].Equals(sqGrupo)) && (sistemas == null || sistemas.Contains((int)a["sq_sistema"])));
        }

        private static IEnumerable<DataRow> Usuarios(Chamada c, IEnumerable<DataRow> acessos)
        {
            return acessos.Select(a => (string)a["nu_cpf"]).Distinct().Select(cpf => Usuario(c, cpf));
        }

        private static DataTable SistemasDosAcessos(Chamada c, IEnumerable<DataRow> acessos)
        {
            DataTable dt = Resultado("sq_sistema:int", "nm_sistema", "ds_database");
            foreach (object sqSistema in acessos.Select(a => a["sq_sistema"]).Distinct())
            {
                DataRow sistema = Linha(c, "sistema", "sq_sistema", sqSistema);
                dt.Rows.Add(sistema["sq_sistema"], sistema["nm_sistema"], sistema["ds_database"]);
            }
            return dt;
        }

        private static IEnumerable<DataRow> Versoes(Chamada c, int? sqSistema)
        {
            return c.Banco.Tables["versao_sistema"].Rows.Cast<DataRow>().Where(v => v["sq_sistema"].Equals(sqSistema)).OrderByDescending(v => (int)v["nr_versao"]);
        }

        /// <summary>
        /// The company's group; -1 for an unknown company, null when none was given.
        /// </summary>
        private static int? GrupoDaEmpresa(Chamada c, string nuCnpj)
        {
            if (string.IsNullOrEmpty(nuCnpj))
            {
                return null;
            }
            DataRow empresa = Linha(c, "empresa", "nu_cnpj", nuCnpj);
            return empresa == null ? -1 : (int)empresa["sq_grupoEmpresa"];
        }

        private static DataRow Usuario(Chamada c, string nuCpf)
        {
            return Linha(c, "usuario", "nu_cpf", nuCpf);
        }

        private static DataRow Mapeamento(Chamada c, object sqSistema, object nmTabela)
        {
            return c.Banco.Tables["log_tabela"].Rows.Cast<DataRow>().FirstOrDefault(t => t["sq_sistema"].Equals(sqSistema) && Igual(t["nm_tabela"], nmTabela));
        }

        private static IEnumerable<DataRow> Eventos(Chamada c, DataRow log, string tabela)
        {
            return c.Banco.Tables[tabela].Rows.Cast<DataRow>().Where(e => e["sq_log"].Equals(log["sq_log"]) && Igual(e["nm_tabela"], log["nm_tabela"]))
                .Concat(c.Banco.Tables[tabela].Rows.Cast<DataRow>().Where(e => e["sq_log"].Equals(log["sq_log"]) && !Igual(e["nm_tabela"], log["nm_tabela"])));
        }

        private static DataRow Linha(Chamada c, string tabela, string coluna, object valor)
        {
            return valor == null ? null : c.Banco.Tables[tabela].Rows.Cast<DataRow>().FirstOrDefault(l => Igual(l[coluna], valor));
        }

        private static object Valor(DataRow linha, string coluna)
        {
            return linha == null ? DBNull.Value : linha[coluna];
        }

        private static void Copiar(Chamada c, DataRow linha, params string[] colunas)
        {
            foreach (string coluna in colunas)
            {
                object valor;
                linha[coluna] = c.Parametros.TryGetValue(coluna, out valor) && valor != null ? valor : DBNull.Value;
            }
        }

        private static object Nulo(string valor)
        {
            return (object)valor ?? DBNull.Value;
        }

        private static DateTime Agora()
        {
            DateTime agora = DateTime.Now;
            return agora.AddTicks(-(agora.Ticks % TimeSpan.TicksPerSecond));
        }

        private static bool Igual(object a, object b)
        {
            return !(a is DBNull) && a != null && b != null && string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }

        private static bool Contem(object valor, string texto)
        {
            // Only the leading and trailing % are dropped, so a % or _ inside the text is matched
            // literally, unlike SQL Server LIKE, where both are wildcards.
            return valor is string && ((string)valor).IndexOf(texto.Trim('%'), StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// "campo:valor|campo:valor|" as field and value, split at the first ':'.
        /// </summary>
        private static Dictionary<string, string> Pares(string lista)
        {
            Dictionary<string, string> pares = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string par in lista.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).Where(p => p.Contains(':')))
            {
                pares[par.Substring(0, par.IndexOf(':'))] = par.Substring(par.IndexOf(':') + 1);
            }
            return pares;
        }

        /// <summary>
        /// A filter value against a stored one: %texto% is LIKE, flags (1/0, True/False) by truth value, dates
        /// (dd/MM/yyyy) by day, anything else equal.
        /// </summary>
        private static bool Confere(string filtro, string valor)
        {
            if (filtro.Length > 1 && filtro.StartsWith("%") && filtro.EndsWith("%"))
            {
                return Contem(valor, filtro);
            }
            bool? flFiltro = Verdade(filtro), flValor = Verdade(valor);
            if (flFiltro != null && flValor != null)
            {
                return flFiltro == flValor;
            }
            DateTime? dtFiltro = Data(filtro), dtValor = Data(valor);
            if (dtFiltro != null && dtValor != null)
            {
                return dtFiltro == dtValor;
            }
            return string.Equals(filtro, valor, StringComparison.OrdinalIgnoreCase);
        }

        private static bool? Verdade(string valor)
        {
            return valor == "1" || valor.Equals("True", StringComparison.OrdinalIgnoreCase) ? true
                : valor == "0" || valor.Equals("False", StringComparison.OrdinalIgnoreCase) ? false : (bool?)null;
        }

        private static DateTime? Data(string valor)
        {
            DateTime data;
            return valor != null && valor.Length >= 10 && DateTime.TryParseExact(valor.Substring(0, 10), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out data) ? data : (DateTime?)null;
        }

        #endregion
    }
}
