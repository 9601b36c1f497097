/*
 * Holds one preview window that shows prepared reports as tabs. Inicializar loads the Brazilian
 * Portuguese locale from the Reports folder and puts a full-size PreviewControl into a new
 * frmRelatorio. Closing the form disposes the preview and clears created, so the next AddRelatorio
 * builds a fresh form and control before adding its tab. Show needs at least one report added
 * first.
 */
using System;
using FastReport;
using FastReport.Preview;
using System.Windows.Forms;
using FastReport.Utils;

namespace _ixvivex.Report
{
    public class Viewer
    {
        private static Viewer instance;

        private PreviewControl pwc;
        private frmRelatorio frm;
        private bool created;
        private bool permiteEdicao;

        /// <summary>
        /// Creates the shared Viewer on first access. The constructor is public, so other instances
        /// can still exist.
        /// </summary>
        public static Viewer Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Viewer();
                }
                return instance;
            }
        }

        public bool PermiteEdicao
        {
            get { return permiteEdicao; }
            set { permiteEdicao = value; }
        }

        public Viewer()
        {            
            Inicializar();
        }                       

        private void Inicializar()
        {
            string path = Report.ReportUtil.getPathByAssembly().Replace(@"bin\Debug\", "").Replace(@"bin\Release\", "") + @"Reports\";
                       
            Res.LocaleFolder = path;
            Res.LoadLocale(path + "Portuguese (Brazil).frl");            

            created = true;

            pwc = new PreviewControl();            
            pwc.ToolbarVisible = true;            
            pwc.Dock = DockStyle.Fill;

            this.frm = new frmRelatorio();
            frm.FormClosed += new FormClosedEventHandler(frm_FormClosed);
            frm.Controls.Add(pwc);
        }

        private void frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            pwc.Dispose();
            created = false;
        }

        public void Clear()
        {
            pwc.Clear();
        }        

        public void AddRelatorio(Relatorio relatorio)
        {
            if (!created)
            {
                Inicializar();
            }

            // Prepare runs the report here, which fires StartReport and fills its pictures; the
            // tab caption comes from the "Titulo" parameter.
            relatorio.ReportSource.Prepare();
            this.pwc.AddTab(relatorio.ReportSource, relatorio.Titulo);
        }

        public void Show()
        {
            if (pwc.Report == null)
            {
                throw new Exception("Adicione pelo menos um relatório ao Viewer!");
            }

            frm.WindowState = FormWindowState.Maximized;              
            frm.Focus();
            frm.Show();
            // When editing is not allowed, the toolbar is limited to the listed buttons.
            if (!permiteEdicao)
            {
                pwc.Buttons = PreviewButtons.Print | PreviewButtons.Open | PreviewButtons.Save |
                    PreviewButtons.Email | PreviewButtons.Find | PreviewButtons.Zoom |
                    PreviewButtons.Outline | PreviewButtons.PageSetup | PreviewButtons.Watermark |
                    PreviewButtons.Navigator | PreviewButtons.Close | PreviewButtons.Design;
            }
            pwc.Show();
        }
    }
}
