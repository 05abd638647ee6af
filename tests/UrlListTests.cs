/*
 * Checks the list of captured addresses. Request heads go straight into setUrlTable through
 * WindowTest.Capture, with no proxy running. Each head should become one row whose address comes
 * from Host plus path, or from an absolute request target. The size in each row is the test
 * server's body length. The radio buttons and the type box filter the grid by kind and by size
 * range. The toolbar's Clear, Copy and Open act on that list, and server.Count shows how often an
 * address was requested.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Method2.Tests
{
    public class UrlListTests : WindowTest
    {
        private DataGridView Grid()
        {
            return Ui.Get<DataGridView>(main, "dataGridView1");
        }

        private string[] Shown()
        {
            // Reads the grid's own rows rather than UrlTable, so the view's current filter
            // applies.
            return Grid().Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
        }

        private string[] Types()
        {
            // The first column of fileClassTable holds the extensions seen so far, in the order
            // they were first seen.
            return Ui.Get<DataTable>(main, "fileClassTable").Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray();
        }

        private void Check(string radioButton)
        {
            Ui.Get<RadioButton>(main, radioButton).Checked = true;
            // Pumping after the change lets the handlers for the checked button update the filter
            // before the next assertion.
            Application.DoEvents();
        }

        private void Listed(params string[] paths)
        {
            foreach (string path in paths)
            {
                Capture(Get(path));
            }
            Application.DoEvents();
        }

        [Fact]
        public void SetUrlTable_BuildsTheAddressFromTheHostOrKeepsAnAbsoluteOne_ListsItOnce_AndTypesOnlyExtensions()
        {
            server.Add("/a/v.mp4", new byte[10]).Add("/w.flv", new byte[20]).Add("/dir/file", "x");
            Check("radioButtonAll");
            Capture(Get("/a/v.mp4"));
            // The request target is already absolute, so it is kept and the Host line naming
            // elsewhere is ignored.
            Capture("GET " + server.Url("/w.flv") + " HTTP/1.1\r\nHost: elsewhere\r\n\r\n");
            // /a/v.mp4 comes a second time here, yet it shows once and the server sees one request
            // for it.
            Listed("/a/v.mp4", "/dir/file");
            Assert.Equal(new[] { server.Url("/a/v.mp4"), server.Url("/w.flv"), server.Url("/dir/file") }, Shown());
            // Sizes come back as longs: 10 and 20 bytes, and 1 for the single byte "x".
            Assert.Equal(new object[] { 10L, 20L, 1L }, Grid().Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value).ToArray());
            Assert.Equal(1, server.Count("/a/v.mp4"));
            // /dir/file has no extension, so it adds no type.
            Assert.Equal(new[] { ".mp4", ".flv" }, Types());
        }

        [Fact]
        public void SetUrlTable_IgnoresAHeadWithoutHostOrWithoutAnythingAfterTheLastSpace()
        {
            Check("radioButtonAll");
            // No Host line, so there is nothing to build the address from.
            Capture("GET /v.mp4 HTTP/1.1\r\nAccept: */*\r\n\r\n");
            // The request line has only two words, so the protocol part is missing.
            Capture("GET /v.mp4\r\nHost: " + server.HostPort + "\r\n\r\n");
            Assert.Empty(Shown());
            // Neither head led to a request to the server.
            Assert.Empty(server.Requests);
        }

        [Fact]
        public void TypeFilter_ShowsAllFiles_MediaFiles_OrTheChosenType()
        {
            server.Add("/v.mp4", "1").Add("/p.html", "2").Add("/w.flv", "3");
            Listed("/v.mp4", "/p.html", "/w.flv");
            // The starting filter shows media only, so p.html stays hidden.
            Assert.Equal(new[] { server.Url("/v.mp4"), server.Url("/w.flv") }, Shown());
            Check("radioButtonAll");
            Assert.Equal(3, Shown().Length);
            Check("radioButtonOneFile");
            // Until a type is chosen, the one-type filter still shows every row.
            Assert.Equal(3, Shown().Length);
            ComboBox types = Ui.Get<ComboBox>(main, "comboBox1");
            Assert.True(types.Enabled);
            // The types were first seen in the order .mp4, .html, .flv, so index 1 is .html.
            types.SelectedIndex = 1;
            Application.DoEvents();
            Assert.Equal(new[] { server.Url("/p.html") }, Shown());
        }

        [Fact]
        public void SizeFilter_ShowsEachRange_AlsoCombinedWithTheTypeFilter()
        {
            // Bodies of 100 bytes, 2 MiB, exactly 10 MiB and exactly 20 MiB, plus an HTML body of
            // exactly 1 MiB.
            server.Add("/s.mp4", new byte[100]).Add("/m.mp4", new byte[2 * 1048576]).Add("/l.mp4", new byte[10485760])
                .Add("/x.mp4", new byte[20971520]).Add("/m.html", new byte[1048576]);
            Listed("/s.mp4", "/m.mp4", "/l.mp4", "/x.mp4", "/m.html");
            Check("radioButtonLength1");
            Assert.Equal(new[] { server.Url("/s.mp4") }, Shown());
            Check("radioButtonLenght10");
            // Exactly 10 MiB is not in this range; the next range shows it.
            Assert.Equal(new[] { server.Url("/m.mp4") }, Shown());
            Check("radioButtonLenght20");
            Assert.Equal(new[] { server.Url("/l.mp4") }, Shown());
            Check("radioButtonLenghtMax");
            // Exactly 20 MiB falls into the top range.
            Assert.Equal(new[] { server.Url("/x.mp4") }, Shown());
            Check("radioButtonAll");
            Check("radioButtonLenght10");
            // With all types shown, m.html at exactly 1 MiB falls into the same range as 2 MiB.
            Assert.Equal(new[] { server.Url("/m.mp4"), server.Url("/m.html") }, Shown());
            Check("radioButtonLenghtAll");
            Assert.Equal(5, Shown().Length);
        }

        [Fact]
        public void Clear_EmptiesTheGridAndTheTypeList_AndKeepsTheFilters()
        {
            server.Add("/v.mp4", "1");
            Listed("/v.mp4");
            Grid().CurrentCell = Grid().Rows[0].Cells[0];
            // A click with a current cell enables Copy.
            Ui.Call(Grid(), "OnCellClick", new DataGridViewCellEventArgs(0, 0));
            Assert.True(Ui.Get<ToolStripItem>(main, "buttonCopy").Enabled);
            string filter = Ui.Get<DataTable>(main, "UrlTable").DefaultView.RowFilter;
            Ui.Click(main, "buttonClear");
            Assert.Empty(Shown());
            Assert.Empty(Types());
            // Clear leaves the view's RowFilter as it was, so the chosen filters still apply.
            Assert.Equal(filter, Ui.Get<DataTable>(main, "UrlTable").DefaultView.RowFilter);
            Assert.False(Ui.Get<ToolStripItem>(main, "buttonCopy").Enabled);
            Assert.False(Ui.Get<ToolStripItem>(main, "buttonOpen").Enabled);
            Listed("/v.mp4");
            // After Clear the same address is listed again, so the test expects Clear to forget
            // the addresses already seen.
            Assert.Equal(new[] { server.Url("/v.mp4") }, Shown());
        }

        [Fact]
        public void Copy_PutsTheSelectedAddressOnTheClipboard_AndShowsIt()
        {
            server.Add("/v.mp4", "1");
            Listed("/v.mp4");
            Grid().CurrentCell = Grid().Rows[0].Cells[0];
            // The box is modal and the click only returns once it closes, so the answer must be
            // set up first.
            var boxes = Ui.Answer(DialogResult.OK);
            Ui.Click(main, "buttonCopy");
            Assert.Single(boxes);
            Assert.Equal(server.Url("/v.mp4"), Clipboard.GetText());
        }

        [Fact]
        public void OpenAndDoubleClick_OpenTheSelectedAddressAsANewPage()
        {
            server.Add("/v.mp4", "1");
            Listed("/v.mp4");
            Grid().CurrentCell = Grid().Rows[0].Cells[0];
            Ui.Click(main, "buttonOpen");
            // Set up only after the click, so buttonOpen opened its page without asking.
            Ui.Answer(DialogResult.No);
            // With No, the double click opens nothing.
            Ui.Call(Grid(), "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));
            Assert.Single(main.MdiChildren);
            Ui.Answer(DialogResult.Yes);
            Ui.Call(Grid(), "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));
            Assert.Equal(2, main.MdiChildren.Length);
            foreach (Form page in main.MdiChildren)
            {
                // The page from buttonOpen and the one from the double click both hold the
                // selected address.
                Assert.Equal(server.Url("/v.mp4"), Ui.Get<TextBox>(page, "textBoxUrl").Text);
            }
        }
    }
}
