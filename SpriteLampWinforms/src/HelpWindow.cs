/*
 * Shows a local HTML help page in an embedded browser and scrolls to a requested named anchor once
 * the page has loaded. LoadHTML records the anchor, and the DocumentCompleted handler registered
 * in the constructor reads it later.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace SpriteLampWinforms {
    public partial class HelpWindow : Form {
        private string targetAnchor;

        public HelpWindow() {
            InitializeComponent();

            helpBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(DocumentCompletedCallback);
        }
        /// <summary>
        /// The filename is resolved against the executable's folder. An empty anchorName leaves the
        /// page at its top.
        /// </summary>
        public void LoadHTML(string filename, string anchorName = "") {
			string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string fullpath = Path.Combine(path, filename);
            helpBrowser.Url = new Uri(fullpath);

            targetAnchor = anchorName;
        }

        public void DocumentCompletedCallback(object sender, WebBrowserDocumentCompletedEventArgs e) {
            if (targetAnchor == "") {
                return;
            }

            HtmlDocument dom = helpBrowser.Document;

            HtmlElementCollection elems = dom.GetElementsByTagName("A");

            // The first <a> whose Name attribute matches exactly is scrolled to the top of the
            // view; if nothing matches, the page does not move.
            foreach (HtmlElement link in elems) {
                if (link.GetAttribute("Name") == targetAnchor) {
                    link.ScrollIntoView(true);
                    return;
                }
            }
        }
    }
}
