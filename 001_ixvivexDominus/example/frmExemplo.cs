/*
 * Runs when the form is first shown. It logs in with the cpf and password given on the command
 * line, or the configured ones. It then writes the user's details, the forms they may use and the
 * server version, records one Log of a sample NotaFiscal, starts TimerRelease and opens frmLog as
 * an MDI child. The Entrou property guards every step after the login and both buttons, so a
 * refused or inactive login writes only the login line. Escrever is the one output path for all of
 * it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace _ixvivex.Dominus.Exemplo
{
    public partial class frmExemplo : Form
    {
        // Read by frmLog's Imprimir from the form that hosts it.
        public static string nm_contador = "José Contador";
        public static string nm_funcaoContador = "Contador";
        public static string federacao = "Estado de Sergipe";
        public static string nm_unidGestora = "Prefeitura Municipal de Exemplo";
        public static string RodapeReport = "Dominus - exemplo";
        public static string mesReferencia = "3";
        public static string anoReferencia = "2026";

        // The cpf and password given on the command line, else App.config's cpf and the seeded users' password
        // (stubs/SqlServer/dados.xml); the system and group come from App.config.
        private string nuCpf;
        private string dsSenha = "senha123";

        /// <summary>
        /// Null until Shown runs, and still null if the Usuario constructor throws; either way
        /// Entrou is false.
        /// </summary>
        private Usuario usuario;

        // A refused login or a blocked (Inativo) user stops after the login: no Log, no frmLog.
        private bool Entrou
        {
            get { return usuario != null && usuario.Autenticado && !usuario.Inativo; }
        }

        public frmExemplo(string[] args)
        {
            InitializeComponent();
            // Only the first two arguments are read: the first is the cpf and the second the
            // password. With no arguments nuCpf stays null.
            if (args.Length > 0)
            {
                nuCpf = args[0];
            }
            if (args.Length > 1)
            {
                dsSenha = args[1];
            }
        }

        private void frmExemplo_Shown(object sender, EventArgs e)
        {
            try
            {
                AppConfiguracao cfg = new AppConfiguracao();
                // The ?? uses the configured cpf only when no argument was given; an empty-string
                // argument still wins.
                usuario = new Usuario(nuCpf ?? cfg.NuCpf, dsSenha, cfg.SqSistema, cfg.SqGrupoEmpresa);
                Escrever("Autenticado: " + (usuario.Autenticado ? "Sim" : "Não") + (usuario.Inativo ? " (inativo)" : ""));
                if (!Entrou)
                {
                    return;
                }
                Escrever("Usuário: " + usuario.NmUsuario + " (" + usuario.NuCpf + ", " + usuario.DsEmail + ")");
                Escrever("Grupo: " + usuario.NmGrupoEmpresa + " (" + usuario.SqGrupoEmpresa + ")");
                Escrever("Perfil: " + usuario.NmPerfil + (usuario.Root ? " (root)" : ""));
                Escrever("Parceiro: " + usuario.Parceiro.NmParceiro + " (" + usuario.Parceiro.SgParceiro + ", " + usuario.Parceiro.DsEmailsuporte + ")");
                Escrever("Formulários:");
                // Lists one line per row that the user's permission query returns for this system.
                foreach (DataRow dr in usuario.getPermissaoFormularioBySistema().Rows)
                {
                    Escrever("   " + dr["sg_formulario"] + " - " + dr["nm_formulario"]);
                }
                Escrever("Acesso a frmNotaFiscal: " + (usuario.AcessoNoFormulario("frmNotaFiscal") ? "Sim" : "Não"));
                SistemaConfiguracao versao = Sistema.getVersaoInternet(cfg.SqSistema);
                Escrever("Versão no servidor: " + versao.NrVersao + " (" + versao.DsVersao + "), atual: " + cfg.VersaoAtual);

                // GravarLog runs before TimerRelease and frmLog, so an exception from it skips
                // both and lands in the catch below.
                GravarLog();

                TimerRelease.Instance.Start();
                Escrever("TimerRelease iniciado (uma consulta a cada 2 minutos).");

                AbrirLog();
            }
            catch (Exception err)
            {
                Escrever("Erro: " + err.Message);
            }
        }

        private void GravarLog()
        {
            NotaFiscal nota = new NotaFiscal();
            nota.NuCnpj = new AppConfiguracao().NuCnpj;
            // The key values are fixed, and they match keysName in NotaFiscal. Each press of
            // Gravar Log writes another entry for the same nota 6.
            nota.SqNota = 6;
            nota.DtEmissao = DateTime.Today;
            nota.VlTotal = 13.5m;
            nota.TpNota = "S";
            // Two item rows with these columns are attached, so the Log carries the Itens_Nota
            // detail as well.
            nota.ItensNota = new DataTable();
            nota.ItensNota.Columns.Add("sq_item", typeof(int));
            nota.ItensNota.Columns.Add("ds_item");
            nota.ItensNota.Columns.Add("tp_item");
            nota.ItensNota.Columns.Add("vl_item", typeof(decimal));
            nota.ItensNota.Rows.Add(1, "Caneta", "P", 3.5m);
            nota.ItensNota.Rows.Add(2, "Encadernação", "S", 10m);

            Log log = new Log(nota);
            // Synchronous writing is asked for before Gravar; the line after it treats an SqLog
            // above zero as written and anything else as not written.
            log.Assincrono = false;
            log.Gravar(Evento.Inserir);
            Escrever(log.SqLog > 0 ? "Log gravado: sq_log " + log.SqLog + " (Nota_Fiscal 6 com 2 itens)" : "Log não gravado.");
        }

        private void AbrirLog()
        {
            // Each call creates a new frmLog child, so pressing Log do Sistema again opens another
            // window rather than reusing one.
            frmLog frm = new frmLog(usuario, new int[] { 1, 3, 7 });
            frm.MdiParent = this;
            frm.Show();
            Escrever("frmLog aberto para " + usuario.NmUsuario + ".");
        }

        private void btnGravarLog_Click(object sender, EventArgs e)
        {
            // Before a successful login the button does nothing and writes no message.
            if (!Entrou)
            {
                return;
            }
            try
            {
                GravarLog();
            }
            catch (Exception err)
            {
                Escrever("Erro: " + err.Message);
            }
        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            if (Entrou)
            {
                AbrirLog();
            }
        }

        private void Escrever(string texto)
        {
            // Each message goes both to the read-only text box and to standard output, so it can
            // also be read from the console of start.sh.
            txtResultado.AppendText(texto + Environment.NewLine);
            Console.WriteLine(texto);
        }
    }
}
