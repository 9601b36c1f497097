/*
 * A plain form, shown maximized, centred and without an icon, that Viewer fills with the report
 * preview control; the Dispose override releases its component container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FastReport.Export.Pdf;
using FastReport.Utils;

namespace _ixvivex.Report
{
    public class frmRelatorio : Form
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // frmRelatorio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "frmRelatorio";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
        }

        public frmRelatorio()
        {
            this.InitializeComponent();
        }
    }     
}
