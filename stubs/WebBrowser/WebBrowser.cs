// Stand-in for System.Windows.Forms.WebBrowser where the browser has no engine (Mono): the page
// written into its document shows each <a id> link as a clickable label.
using System;
using System.Windows.Forms;

namespace Licitari
{
    public class WebBrowser : FlowLayoutPanel
    {
        private HtmlDocument document;

        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

        public WebBrowser()
        {
            BackColor = System.Drawing.Color.White;
            Click += new EventHandler(WebBrowser_Click);
        }

        public bool IsWebBrowserContextMenuEnabled { get; set; }

        public bool ScrollBarsEnabled { get; set; }

        public HtmlDocument Document
        {
            get { return document; }
        }

        public void Navigate(string urlString)
        {
            document = new HtmlDocument(this);
        }

        internal void OnDocumentCompleted()
        {
            if (DocumentCompleted != null)
                DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs(new Uri("about:blank")));
        }

        private void WebBrowser_Click(object sender, EventArgs e)
        {
            if (document != null)
                document.Clicar(document.Body);
        }
    }
}
