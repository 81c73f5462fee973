/*
 * Read-only log window that SetText and AppendText fill; closing it notifies the owning Form1
 * through parentFormLink.
 */
using System.Windows.Forms;

namespace SpriteLampWinforms {
    public partial class LogWindow : Form {
        public Form1 parentFormLink;

        public LogWindow() {
            InitializeComponent();
        }

        public void SetText(string text) {
            debugOut.Text = text;
        }

        public void AppendText(string text) {
            debugOut.AppendText(text);
        }

        /// <summary>
        /// parentFormLink must be set before the window can close.
        /// </summary>
        private void LogWindow_FormClosed(object sender, FormClosedEventArgs e) {
            parentFormLink.LogWindowClosed();
        }
    }
}
