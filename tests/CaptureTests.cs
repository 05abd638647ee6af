/*
 * Checks the capture through the main window. Starting it puts a local proxy in
 * WebRequest.DefaultWebProxy. Each request a page makes should then be listed once in UrlTable
 * with its size. Stopping it closes the proxy's port while pages still load directly. A CONNECT is
 * tunnelled to the test server but never listed. The tests read the form's private members through
 * Ui, and they wait with Ui.WaitFor so that work posted back to the window gets to run.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Method2.Tests
{
    public class CaptureTests : WindowTest
    {
        private DataTable Urls()
        {
            return Ui.Get<DataTable>(main, "UrlTable");
        }

        private string[] Listed()
        {
            // Joins each row as "url lenght" so that the whole table can be compared in one
            // assertion; a null lenght adds nothing after the space.
            return Urls().Rows.Cast<DataRow>().Select(r => r["url"] + " " + r["lenght"]).ToArray();
        }

        [Fact]
        public void StartCapture_ListsEachRequestOfAPageOnceWithItsSize()
        {
            string page = "<title>Video</title><video src=\"v.mp4\"></video>";
            // The page names v.mp4 in a src attribute, which WebBrowser.Navigate asks for after
            // the page, so one load makes two requests with known sizes.
            server.Add("/p.html", page).Add("/v.mp4", new byte[3000]);
            Ui.Click(main, "buttonStar");
            Assert.False(Ui.Get<ToolStripItem>(main, "buttonStar").Enabled);
            Assert.True(Ui.Get<ToolStripItem>(main, "buttonStop").Enabled);
            Ui.Call(main, "newForm", server.Url("/p.html"));
            // A row with a null lenght would not match the expected list yet, so this waits until
            // both rows have a size.
            Ui.WaitFor(() => Urls().Rows.Count == 2 && !Urls().Rows.Cast<DataRow>().Any(r => r.IsNull("lenght")));
            // The title only shows once DocumentCompleted has run, which happens after the src
            // request has finished.
            Ui.WaitFor(() => Ui.Page(main, 0).Text == "Video");
            Application.DoEvents();
            // The page is all ASCII, so page.Length (47) is also its byte count, giving "…/p.html
            // 47" and "…/v.mp4 3000".
            Assert.Equal(new[] { server.Url("/p.html") + " " + page.Length, server.Url("/v.mp4") + " 3000" }, Listed());
        }

        [Fact]
        public void StopCapture_ClosesTheProxy_PagesStillLoad_AndNothingNewIsListed()
        {
            server.Add("/p.html", "<title>Plain</title>");
            Ui.Click(main, "buttonStar");
            // Reads back the port of the proxy that the capture installed, so the test can try
            // that port again after stopping.
            int port = WebRequest.DefaultWebProxy.GetProxy(new Uri(server.Url("/"))).Port;
            Ui.Click(main, "buttonStop");
            Assert.True(Ui.Get<ToolStripItem>(main, "buttonStar").Enabled);
            Assert.False(Ui.Get<ToolStripItem>(main, "buttonStop").Enabled);
            // The listener has stopped, so connecting to its port has to be refused.
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
            Ui.Call(main, "newForm", server.Url("/p.html"));
            Ui.WaitFor(() => Ui.Page(main, 0).Text == "Plain");
            Application.DoEvents();
            // The page loaded with the proxy gone, so no head reached the list.
            Assert.Empty(Listed());
        }

        [Fact]
        public void Connect_IsTunnelledBothWays_AndNotListed()
        {
            server.Add("/t.mp4", "tunnelled");
            Ui.Click(main, "buttonStar");
            int port = WebRequest.DefaultWebProxy.GetProxy(new Uri(server.Url("/"))).Port;
            using (TcpClient proxy = new TcpClient("127.0.0.1", port))
            {
                NetworkStream stream = proxy.GetStream();
                // The GET follows the CONNECT head in the same write. The proxy reads the head
                // only up to its blank line, so the GET stays in the stream and passes through the
                // tunnel.
                byte[] ask = Encoding.ASCII.GetBytes("CONNECT " + server.HostPort + " HTTP/1.1\r\n\r\nGET /t.mp4 HTTP/1.1\r\nHost: " + server.HostPort + "\r\n\r\n");
                stream.Write(ask, 0, ask.Length);
                // ReadToEnd returns only after the test server answers with Connection: close and
                // the relay closes both sides.
                string answer = new StreamReader(stream).ReadToEnd();
                Assert.StartsWith("HTTP/1.1 200 Connection established\r\n\r\nHTTP/1.1 200 OK", answer);
                Assert.EndsWith("tunnelled", answer);
            }
            Application.DoEvents();
            // CONNECT heads are not handed to headHandler, so the table stays empty.
            Assert.Empty(Listed());
        }
    }
}
