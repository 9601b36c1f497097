/*
 * Polls the database every two minutes in the background and reacts to what it returns: it may
 * offer or force an update, close a blocked user's session, open a help-desk notice, ask for
 * missing contact data, or exit and restart when the management unit is invalid. A Windows Forms
 * timer starts a BackgroundWorker, which runs one stored procedure returning up to five result
 * tables. The completion handler runs checks on those tables in a fixed order. The shared
 * singleton holds whether the user postponed an update, and the version check reads that flag.
 */
namespace _ixvivex.Dominus {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Windows.Forms;
    using _ixvivex.Dados;
    using _ixvivex.Util;

    /// <summary>
    /// One shared instance is reached through Instance, created on first access. Start must be
    /// called before any polling happens.
    /// </summary>
    public class TimerRelease {
        private static TimerRelease instance;
        public static TimerRelease Instance {
            get {
                if ( instance == null ) { instance = new TimerRelease(); }
                return instance;
            }
        }

        public bool AtualizacaoFoiAdiada {
            get { return atualizacaoFoiAdiada; }
        }

        bool atualizacaoFoiAdiada = false;

        public delegate void AtualizacaoAdiadaEventHandler( object sender, EventArgs e );
        public event AtualizacaoAdiadaEventHandler AtualizacaoAdiada;

        public void Start() {
            timer.Enabled = true;
        }

        /// <summary>
        /// Sets the postponed flag only when at least one handler is subscribed, then raises the
        /// event. With no subscribers, a non-critical update will keep being offered.
        /// </summary>
        public void AdiarAtualizacao() {
            if ( AtualizacaoAdiada != null ) {
                atualizacaoFoiAdiada = true;
                AtualizacaoAdiada( this, new EventArgs() );
            }
        }

        BackgroundWorker bgw = new BackgroundWorker();

        Timer timer = new Timer();

        /// <summary>
        /// 12 * 10000 is 120000 ms, so ticks come every two minutes. The timer is created disabled,
        /// so the first check runs one full interval after Start.
        /// </summary>
        public TimerRelease() {
            timer.Interval = 12 * 10000;
            timer.Enabled = false;
            timer.Tick += new EventHandler( timer_Tick );

            bgw.DoWork += new DoWorkEventHandler( bgw_DoWork );
            bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler( bgw_RunWorkerCompleted );
        }

        /// <summary>
        /// Runs after the query finishes, on the UI thread when the worker was started from the UI
        /// timer, so it may open forms and message boxes. If the query failed, nothing happens and
        /// the next tick retries. Table 0 is the version and table 1 the user's blocked state;
        /// tables 2 to 4 are checked only if the result set has them. When checkVersao shows an
        /// update form and returns false, every later check is skipped.
        /// </summary>
        private void bgw_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e ) {
            if ( e.Error == null ) {
                DataSet ds = e.Result as DataSet;

                DataTable dtVersao = ds.Tables[0];

                if ( checkVersao( dtVersao ) ) {
                    DataTable dtUsuarioBloqueado = ds.Tables[1];

                    if ( checkUsuarioBloqueado( dtUsuarioBloqueado ) ) {
                        if ( ds.Tables.Count >= 3 ) {
                            DataTable dtChamado = ds.Tables[2];

                            checkChamadoHelpDesk( dtChamado );
                        }

                        if ( ds.Tables.Count >= 4 ) {
                            DataTable dtDados = ds.Tables[3];

                            checkDadosUsuario( dtDados );
                        }

                        if ( ds.Tables.Count >= 5 ) {
                            DataTable dtUG = ds.Tables[4];

                            checkUGValida( dtUG );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends four configuration values to pd_ObterTimerRelease and hands the resulting DataSet
        /// to the completion handler through e.Result. An exception thrown here reaches the
        /// completion handler as e.Error.
        /// </summary>
        private void bgw_DoWork( object sender, DoWorkEventArgs e ) {
            AppConfiguracao conf = new AppConfiguracao();
            clsAcessoDados dados = new clsAcessoDados();

            int intSqSistema = conf.SqSistema;
            string strNuCpf = conf.NuCpf;
            int intSqGrupoEmpresa = conf.SqGrupoEmpresa;
            string strNuCnpj = conf.NuCnpj;

            dados._ixvivexAddParametro( "@sq_sistema", SqlDbType.Int, intSqSistema );
            dados._ixvivexAddParametro( "@nu_cpf", SqlDbType.VarChar, strNuCpf );
            dados._ixvivexAddParametro( "@sq_grupoEmpresa", SqlDbType.Int, intSqGrupoEmpresa );
            dados._ixvivexAddParametro( "@nu_cnpj", SqlDbType.VarChar, strNuCnpj );

            e.Result = dados._ixvivexGetDataSet( "alriria_Dominus.dbo.pd_ObterTimerRelease" );
        }

        private void timer_Tick( object sender, EventArgs e ) {
            // Skips the tick while a query is still running, because RunWorkerAsync throws on a
            // busy worker.
            if ( !bgw.IsBusy ) { bgw.RunWorkerAsync(); }
        }

        /// <summary>
        /// Compares nr_versao from the first row with the local VersaoAtual. For example, 15
        /// against 14 means an update is due. fl_versaoCritica is parsed from text, so it must read
        /// True or False. Both paths that show a form also disable the timer and return false,
        /// which stops polling.
        /// </summary>
        private bool checkVersao( DataTable dtVersao ) {
            if ( dtVersao.Rows.Count > 0 ) {
                AppConfiguracao conf = new AppConfiguracao();

                string strNomeSistema = dtVersao.Rows[0]["nm_sistema"].ToString();
                int intVersao = Convert.ToInt32( dtVersao.Rows[0]["nr_versao"].ToString() );
                bool boolVersaoCritica = Convert.ToBoolean( dtVersao.Rows[0]["fl_versaoCritica"].ToString() );
                int intVersaoAtual = conf.VersaoAtual;
                string strFtpServidor = dtVersao.Rows[0]["ftpServidor"].ToString();

                if ( intVersao > intVersaoAtual ) {
                    string msgUpdate = @"C:\alriria\Up3\Up3.exe";
                    // Replaces only this one system name for display.
                    strNomeSistema = strNomeSistema == "Contabilidade" ? "Contabilis" : strNomeSistema;
                    if ( boolVersaoCritica ) {
                        // If a critical update is due but the Up3.exe file is missing, the else-if
                        // branch is not tried, and the method returns true.
                        if ( System.IO.File.Exists( msgUpdate ) ) {
                            this.timer.Enabled = false;
                            MessageBox.Show( "O " + strNomeSistema + " possui uma nova versão e será atualizado!",
                                "Atualização", MessageBoxButtons.OK, MessageBoxIcon.Information );

                            frmMensagemAtualizacaoCritica frmUpdate = new frmMensagemAtualizacaoCritica( strNomeSistema,
                                intVersao.ToString() + " " + strFtpServidor
                            );
                            frmUpdate.Show();
                            frmUpdate.Refresh();
                            return false;
                        }
                    } else if ( System.IO.File.Exists( msgUpdate )
                            && Application.OpenForms.OfType<frmMensagemAtualizacao>().Count() == 0
                            && !Instance.AtualizacaoFoiAdiada
                    ) {
                        this.timer.Enabled = false;
                        frmMensagemAtualizacao frmUpdate = new frmMensagemAtualizacao(
                            strNomeSistema,
                            intVersao.ToString() + " " + strFtpServidor
                        );
                        frmUpdate.Show();
                        frmUpdate.Refresh();
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// A non-empty dt_desativacao means the user is deactivated, and the UI thread exits after
        /// the message. Returns true on every path.
        /// </summary>
        private bool checkUsuarioBloqueado( DataTable dtUsuarioBloqueado ) {
            if ( dtUsuarioBloqueado.Rows.Count > 0 ) {
                if ( !string.IsNullOrEmpty( dtUsuarioBloqueado.Rows[0]["dt_desativacao"].ToString() ) ) {
                    string strGrupoEmpresa = dtUsuarioBloqueado.Rows[0]["nm_grupoEmpresa"].ToString();
                    MessageBox.Show(
                        "Usuário bloqueado! Por favor contate o administrador do(a) " + strGrupoEmpresa + ".",
                        "Acesso Negado",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Stop
                    );
                    Application.ExitThread();
                }
            }

            return true;
        }

        /// <summary>
        /// Opens the help-desk form without blocking, only when the count is positive and no such
        /// form is open. The caller ignores the result.
        /// </summary>
        private bool checkChamadoHelpDesk( DataTable dtChamado ) {
            if ( dtChamado.Rows.Count > 0 ) {
                int totalChamado = Convert.ToInt32( dtChamado.Rows[0]["totalChamado"].ToString() );
                if ( totalChamado > 0 && Application.OpenForms.OfType<frmHelpDesk>().Count() == 0 ) {
                    frmHelpDesk frmHelpDesk = new frmHelpDesk( totalChamado );
                    frmHelpDesk.Refresh();
                    frmHelpDesk.Show();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The phone number passes through Funcoes.RetiraMascara before the emptiness test. If
        /// either email or phone is empty, the form is shown modally, so the completion handler and
        /// the remaining check wait until the user closes it.
        /// </summary>
        private bool checkDadosUsuario( DataTable dtDados ) {
            if ( dtDados.Rows.Count > 0 ) {
                string strEmail = dtDados.Rows[0]["ds_email"].ToString();
                string strUsuario = dtDados.Rows[0]["nm_usuario"].ToString();
                int intSqEmpresa = Convert.ToInt32( dtDados.Rows[0]["sq_grupoEmpresa"].ToString() );
                string strCpfUsuario = dtDados.Rows[0]["nu_cpf"].ToString();
                string strTelefone = Funcoes.RetiraMascara( dtDados.Rows[0]["nu_telefone"].ToString() );

                if ( string.IsNullOrEmpty( strEmail ) || string.IsNullOrEmpty( strTelefone ) ) {
                    if ( Application.OpenForms.OfType<frmDadosUsuario>().Count() == 0 ) {
                        Usuario usuario = new Usuario();
                        usuario.SqGrupoEmpresa = intSqEmpresa;
                        usuario.NuCpf = strCpfUsuario;
                        usuario.NmUsuario = strUsuario;
                        usuario.DsEmail = strEmail;
                        usuario.NuTelefone = strTelefone;

                        frmDadosUsuario fDados = new frmDadosUsuario( usuario );
                        fDados.ShowDialog();

                        return false;
                    }
                }
            }

            return true;
        }

        private bool checkUGValida( DataTable dtUG ) {
            if ( dtUG.Rows.Count > 0 ) {
                // The check is skipped while a form named frmSelInicialUnidGestora is open, since
                // Forms are looked up by Name.
                if ( Application.OpenForms["frmSelInicialUnidGestora"] == null ) {
                    // Only the exact texts 1 or True count as valid. Anything else, including an
                    // empty value, leads to the exit and restart below.
                    bool ugValida = ( ( dtUG.Rows[0]["valida"].ToString() == "1" ) || ( dtUG.Rows[0]["valida"].ToString() == "True" ) );

                    if ( ugValida == false ) {
                        MessageBox.Show(
                            "Atenção! A Unidade Gestora está inválida. Entre em contato com a alriRia.",
                            "Acesso Negado",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop
                        );
                        Application.ExitThread();
                        Application.Restart();
                    }
                }
            }

            return true;
        }
    }
}
