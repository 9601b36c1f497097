// Stand-in for System.Windows.Forms.HtmlDocument, HtmlElement and their collection and event
// types where the browser has no engine (Mono): Write reads the page's <a id> links, each with the
// element around it as parent; a click marks the link and its parent as the page's script does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Licitari
{
    public delegate void HtmlElementEventHandler(object sender, HtmlElementEventArgs e);

    /// <summary>
    /// Carries no data in this stub, unlike the Windows Forms HtmlElementEventArgs, which reports
    /// the mouse position, the button and the modifier keys.
    /// </summary>
    public class HtmlElementEventArgs : EventArgs
    {
    }

    public class HtmlDocument
    {
        private WebBrowser browser;
        private List<HtmlElement> elementos = new List<HtmlElement>();
        private HtmlElement body = new HtmlElement(null, "BODY", null);
        private HtmlElement activeElement;

        public event HtmlElementEventHandler Click;

        internal HtmlDocument(WebBrowser browser)
        {
            this.browser = browser;
            activeElement = body;
        }

        public HtmlElement Body
        {
            get { return body; }
        }

        public HtmlElement ActiveElement
        {
            get { return activeElement; }
        }

        public HtmlDocument OpenNew(bool replaceInHistory)
        {
            elementos.Clear();
            browser.Controls.Clear();
            activeElement = body;
            return this;
        }

        public void Write(string text)
        {
            Regex rxLink = new Regex("<(\\w+)[^>]*>\\s*<a\\s([^>]*)>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Regex rxAtributo = new Regex("(\\w+)\\s*=\\s*\"([^\"]*)\"");
            foreach (Match m in rxLink.Matches(text))
            {
                Label lblLink = new Label();
                lblLink.AutoSize = false;
                lblLink.Size = new Size(144, 25);
                lblLink.Margin = new Padding(0);
                lblLink.Padding = new Padding(6, 0, 0, 0);
                lblLink.TextAlign = ContentAlignment.MiddleLeft;
                lblLink.Font = new Font("Arial", 8.25F);
                lblLink.Cursor = Cursors.Hand;
                lblLink.Text = WebUtility.HtmlDecode(Regex.Replace(m.Groups[3].Value, "<[^>]*>", ""));

                HtmlElement pai = new HtmlElement(lblLink, m.Groups[1].Value.ToUpper(), null);
                HtmlElement link = new HtmlElement(lblLink, "A", pai);
                foreach (Match a in rxAtributo.Matches(m.Groups[2].Value))
                    link.SetAttribute(a.Groups[1].Value.ToLower() == "class" ? "className" : a.Groups[1].Value, WebUtility.HtmlDecode(a.Groups[2].Value));
                link.SetAttribute("className", link.GetAttribute("className"));
                lblLink.Click += delegate { Clicar(link); };

                elementos.Add(link);
                browser.Controls.Add(lblLink);
            }
            browser.OnDocumentCompleted();
        }

        public HtmlElementCollection GetElementsByTagName(string tagName)
        {
            // Searches only the link elements that Write made, so any tag but A, even BODY or a
            // link's parent, gives an empty collection here, unlike Windows Forms, which searches
            // the whole document.
            return new HtmlElementCollection(elementos.FindAll(e => e.TagName == tagName.ToUpper()));
        }

        /// <summary>
        /// O link clicado fica marcado, como faz o script da página, e passa a ser o ActiveElement.
        /// </summary>
        internal void Clicar(HtmlElement elemento)
        {
            if (elemento.TagName == "A")
            {
                foreach (HtmlElement link in elementos)
                {
                    link.SetAttribute("className", "");
                    link.Parent.SetAttribute("className", "");
                }
                elemento.SetAttribute("className", "linkClicked");
                elemento.Parent.SetAttribute("className", "clicked");
            }
            activeElement = elemento;
            if (Click != null)
                Click(this, new HtmlElementEventArgs());
        }
    }

    public class HtmlElementCollection
    {
        private List<HtmlElement> elementos;

        internal HtmlElementCollection(List<HtmlElement> elementos)
        {
            this.elementos = elementos;
        }

        public int Count
        {
            get { return elementos.Count; }
        }

        public HtmlElement this[int index]
        {
            get { return elementos[index]; }
        }
    }

    public class HtmlElement
    {
        private Control controle;
        private string tagName;
        private HtmlElement parent;
        private Dictionary<string, string> atributos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        internal HtmlElement(Control controle, string tagName, HtmlElement parent)
        {
            this.controle = controle;
            this.tagName = tagName;
            this.parent = parent;
        }

        public string TagName
        {
            get { return tagName; }
        }

        public HtmlElement Parent
        {
            get { return parent; }
        }

        public string GetAttribute(string attributeName)
        {
            string valor;
            return atributos.TryGetValue(attributeName, out valor) ? valor : "";
        }

        public void SetAttribute(string attributeName, string value)
        {
            atributos[attributeName] = value;
            if (controle == null || attributeName != "className")
                return;
            if (tagName == "A")
            {
                controle.ForeColor = value == "linkClicked" ? Color.FromArgb(224, 112, 0) : Color.FromArgb(59, 110, 165);
                controle.Font = new Font(controle.Font, value == "linkClicked" ? FontStyle.Bold : FontStyle.Regular);
            }
            else
            {
                controle.BackColor = value == "clicked" ? Color.FromArgb(227, 239, 255) : Color.White;
            }
        }
    }
}
