// Stand-in for the page renderer. Mono's WebBrowser needs the Gecko engine, which Debian does not ship, so
// this build takes this class in its place (as System.Windows.Forms.WebBrowser) and Form1 stays as it is.
// It renders nothing: it fetches the page with the framework's web client (through WebRequest.DefaultWebProxy),
// asks for each resource that the page names in src="...", and lists the page's links; a double click on
// one follows it, or asks for a new window when its target is _blank. Only the members Form1 uses are here.
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace System.Windows.Forms
{
    public class WebBrowser : ListBox
    {
        public Uri Url { get; private set; }
        public string DocumentTitle { get; private set; }
        public string StatusText { get; private set; }
        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;
        public event CancelEventHandler NewWindow;

        private class Link
        {
            public Uri Address;
            public bool NewWindow;
            public string Text;

            public override string ToString()
            {
                return Text + "  <" + Address + ">";
            }
        }

        // Returns at once; the page completes afterwards on the thread that asked for it.
        public void Navigate(string urlString)
        {
            SynchronizationContext form = SynchronizationContext.Current;
            ThreadPool.QueueUserWorkItem(delegate
            {
                Uri url = null;
                string title = "";
                List<object> shown = new List<object>();
                try
                {
                    url = new Uri(urlString);
                    string page;
                    using (WebClient client = new WebClient())
                    {
                        client.Encoding = Encoding.UTF8;
                        page = client.DownloadString(url);
                    }
                    foreach (Match src in Regex.Matches(page, "\\ssrc=\"([^\"]*)\"", RegexOptions.IgnoreCase))
                    {
                        try
                        {
                            WebRequest.Create(new Uri(url, src.Groups[1].Value)).GetResponse().Close();
                        }
                        catch (Exception) { }
                    }
                    title = Regex.Match(page, "<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline).Groups[1].Value.Trim();
                    foreach (Match a in Regex.Matches(page, "<a\\s([^>]*)>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
                    {
                        Match href = Regex.Match(a.Groups[1].Value, "href=\"([^\"]*)\"", RegexOptions.IgnoreCase);
                        if (href.Success)
                        {
                            Link link = new Link();
                            link.Address = new Uri(url, href.Groups[1].Value);
                            link.NewWindow = Regex.IsMatch(a.Groups[1].Value, "target=\"_blank\"", RegexOptions.IgnoreCase);
                            link.Text = a.Groups[2].Value.Trim();
                            shown.Add(link);
                        }
                    }
                }
                catch (Exception ex)
                {
                    shown.Add(ex.Message);
                }
                form.Post(delegate
                {
                    Url = url;
                    DocumentTitle = title;
                    Items.Clear();
                    Items.AddRange(shown.ToArray());
                    if (DocumentCompleted != null)
                    {
                        DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs(url));
                    }
                }, null);
            });
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            Link link = SelectedItem as Link;
            if (link == null) { return; }
            if (link.NewWindow)
            {
                StatusText = link.Address.ToString();
                CancelEventArgs ask = new CancelEventArgs();
                if (NewWindow != null) { NewWindow(this, ask); }
                if (ask.Cancel) { return; }
            }
            Navigate(link.Address.ToString());
        }
    }
}
