using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Method2
{
    public delegate void delegateWebbrowserNewWindow(String newUrl);
    public delegate void delegateWebbrowserCompleted();

    /// <summary>
    /// One web page of the main window: an address box above the browser.
    /// </summary>
    public partial class Form1 : Form
    {
        public event delegateWebbrowserNewWindow WebbrowserNewWindow;
        public event delegateWebbrowserCompleted WebbrowserCompleted;

        public Form1(string url)
        {
            InitializeComponent();
            textBoxUrl.Text = url;
            if (!String.IsNullOrEmpty(url))
            {
                webBrowser1.Navigate(url);
            }
        }

        private void textBoxUrl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                webBrowser1.Navigate(textBoxUrl.Text);
            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            Text = webBrowser1.DocumentTitle;
            textBoxUrl.Text = Convert.ToString(webBrowser1.Url);
            if (WebbrowserCompleted != null)
            {
                WebbrowserCompleted();
            }
        }

        // No window opens outside the program: the link's address, which StatusText holds while the
        // link is under the pointer, is handed on instead.
        private void webBrowser1_NewWindow(object sender, CancelEventArgs e)
        {
            e.Cancel = true;
            if (WebbrowserNewWindow != null)
            {
                WebbrowserNewWindow(webBrowser1.StatusText);
            }
        }
    }
}
