/*
 * Runs TimerRelease's tick for a user with pending help-desk calls and checks that the
 * personal-data form it opens modally can be filled in and saved. Consultar runs inside
 * Entrada.Executar with the test database started and a Windows Forms synchronization context
 * installed. A Forms timer started before the tick acts on frmDadosUsuario while that form blocks:
 * it reads the help-desk message, types the e-mail and phone, and clicks save once. A DoEvents
 * loop then waits up to 30 seconds for the form to close before the stored row is checked.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using _ixvivex.Dominus;
using Xunit;

public class CoreTimerReleaseTests
{
    [Fact]
    public void UmaConsultaAbreHelpDeskEDadosDoUsuario()
    {
        // Carlos Pendente: two open help-desk calls, no e-mail and no phone.
        Entrada.Executar(Entrada.Configuracao("39053344705"), Consultar);
    }

    private static void Consultar()
    {
        SqlServerTeste.Iniciar();
        // The Forms timer only ticks while messages are pumped on this thread, either by the modal
        // loop or by DoEvents below.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        string chamados = null;
        bool salvo = false;
        // frmDadosUsuario is modal: it is filled and saved from a timer while it waits.
        System.Windows.Forms.Timer preencher = new System.Windows.Forms.Timer { Interval = 100 };
        preencher.Tick += (s, e) =>
        {
            Form dados = Application.OpenForms.OfType<frmDadosUsuario>().FirstOrDefault();
            Form helpDesk = Application.OpenForms.OfType<frmHelpDesk>().FirstOrDefault();
            // The salvo flag makes the fill run only once; later ticks find it set and do nothing
            // while the form closes.
            if (dados != null && dados.Visible && !salvo)
            {
                // The help-desk text is read here, while both forms are up, because frmHelpDesk is
                // closed after the wait; if it is not open, chamados stays null and the Contains
                // assertion fails.
                chamados = helpDesk == null ? null : helpDesk.Controls["lblMensagem"].Text;
                dados.Controls["txtEmail"].Text = "carlos@exemplo.gov.br";
                dados.Controls["txtTelefone"].Text = "7932114444";
                salvo = true;
                ((Button)dados.Controls["btnSalvar"]).PerformClick();
            }
        };
        preencher.Start();

        TimerRelease timer = new TimerRelease();
        // timer_Tick is private, so it is invoked through reflection with a null sender and empty
        // EventArgs.
        typeof(TimerRelease).GetMethod("timer_Tick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(timer, new object[] { null, EventArgs.Empty });
        DateTime limite = DateTime.Now.AddSeconds(30);
        // The loop ends once the save has happened and no frmDadosUsuario is left open, or after
        // 30 seconds; Sleep keeps it from spinning between DoEvents calls.
        while (DateTime.Now < limite && !(salvo && Application.OpenForms.OfType<frmDadosUsuario>().Count() == 0))
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        preencher.Stop();
        Application.OpenForms.OfType<frmHelpDesk>().ToList().ForEach(f => f.Close());

        Assert.True(salvo);
        Assert.Contains("2 chamado(s)", chamados);
        DataRow carlos = Usuario.getTodos().Select("nu_cpf = '39053344705'")[0];
        Assert.Equal("carlos@exemplo.gov.br", carlos["ds_email"]);
        // The ten digits typed come back stored with the area code in parentheses and the number
        // split four and four, so the save formats the phone.
        Assert.Equal("(79) 3211-4444", carlos["nu_telefone"]);
    }
}
