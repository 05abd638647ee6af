/*
 * Checks the main window's frame. At start it should show the panel, a toolbar of eight items, and
 * a grid of four columns bound to UrlTable's default view. Pages should fill the area above the
 * panel at any size. Closing the window should stop the capture and restore the default proxy it
 * replaced.
 */
using System.Data;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace Method2.Tests
{
    public class MainWindowTests : WindowTest
    {
        [Fact]
        public void Start_OpensTheWindowWithItsPanelToolbarAndGrid()
        {
            Assert.True(Ui.Get<Panel>(main, "panel1").Visible);
            Assert.Equal(8, Ui.Get<ToolStrip>(main, "toolStrip1").Items.Count);
            DataGridView grid = Ui.Get<DataGridView>(main, "dataGridView1");
            Assert.Same(Ui.Get<DataTable>(main, "UrlTable").DefaultView, grid.DataSource);
            Assert.Equal(4, grid.Columns.Count);
            // Loading sets the panel below the pages and leaves the window where it opened.
            using (MDIParentForm placed = new MDIParentForm())
            {
                placed.WindowState = FormWindowState.Normal;
                placed.StartPosition = FormStartPosition.Manual;
                placed.Location = new Point(30, 40);
                // The bounds are taken before Show, so loading must neither move nor resize a
                // window that was placed by hand.
                Rectangle opened = placed.Bounds;
                placed.Show();
                Application.DoEvents();
                Assert.Equal(opened, placed.Bounds);
                Panel panel = Ui.Get<Panel>(placed, "panel1");
                // The panel sits flush with the bottom of the client area and spans its full
                // width.
                Assert.Equal(new Rectangle(0, placed.ClientSize.Height - panel.Height, placed.ClientSize.Width, panel.Height), panel.Bounds);
            }
        }

        [Fact]
        public void Resize_KeepsThePagesFillingTheAreaAboveThePanel()
        {
            Panel panel = Ui.Get<Panel>(main, "panel1");
            Ui.Click(main, "buttonNew");
            Ui.Click(main, "buttonNew");
            // The first size leaves the window as it is and the second resizes it, so the layout
            // is checked both before and after a real resize.
            foreach (Size size in new[] { main.Size, new Size(700, 500) })
            {
                main.Size = size;
                Application.DoEvents();
                Assert.Equal(main.ClientSize.Height - panel.Height, panel.Top);
                foreach (Form page in main.MdiChildren)
                {
                    // Each page starts at the origin and is as wide as the client area and as tall
                    // as that area minus the panel.
                    Assert.Equal(new Rectangle(0, 0, main.ClientSize.Width, main.ClientSize.Height - panel.Height), page.Bounds);
                }
            }
        }

        [Fact]
        public void Close_StopsTheCapture()
        {
            // Kept so that closing the window can be shown to restore this very object, not just
            // an equal proxy.
            IWebProxy before = WebRequest.DefaultWebProxy;
            Ui.Click(main, "buttonStar");
            int port = WebRequest.DefaultWebProxy.GetProxy(new System.Uri(server.Url("/"))).Port;
            main.Close();
            Application.DoEvents();
            Assert.Same(before, WebRequest.DefaultWebProxy);
            // After closing, the proxy's port must refuse connections just as it does after
            // buttonStop.
            Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
        }
    }
}
