// Stands in for FastReport.Preview.PreviewControl: shows the filled texts of each prepared report in a tab of
// its own, read-only. No printing, export, e-mail or design.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FastReport
{
    [Flags]
    public enum PreviewButtons
    {
        None = 0, Print = 1, Open = 2, Save = 4, Email = 8, Find = 16, Zoom = 32, Outline = 64, PageSetup = 128,
        Watermark = 512, Navigator = 1024, Close = 2048, Design = 4096
    }
}

namespace FastReport.Preview
{
    public class PreviewControl : UserControl
    {
        private TabControl abas;
        private Report report;

        public bool ToolbarVisible { get; set; }
        public PreviewButtons Buttons { get; set; }

        /// <summary>The report of the last tab added; null before the first.</summary>
        public Report Report
        {
            get { return report; }
        }

        public PreviewControl()
        {
            abas = new TabControl();
            abas.Dock = DockStyle.Fill;
            Controls.Add(abas);
        }

        public void AddTab(Report report, string text)
        {
            TextBox txt = new TextBox();
            txt.Multiline = true;
            txt.ReadOnly = true;
            txt.WordWrap = false;
            txt.ScrollBars = ScrollBars.Both;
            txt.Dock = DockStyle.Fill;
            txt.Font = new Font(FontFamily.GenericMonospace, 9);
            txt.Lines = report.PreparedPages.ToArray();

            TabPage aba = new TabPage(text);
            aba.Controls.Add(txt);
            abas.TabPages.Add(aba);
            abas.SelectedTab = aba;
            this.report = report;
        }

        public void Clear()
        {
            abas.TabPages.Clear();
            report = null;
        }
    }
}
