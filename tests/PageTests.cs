/*
 * Checks the pages shown inside the main window. A typed address loads on Enter and the page takes
 * its title. The window menu lists pages by title and brings the chosen one to the front. Help
 * opens a page of its own. A link that targets a new window opens as one more page of the main
 * window instead.
 */
using System.Windows.Forms;
using Xunit;

namespace Method2.Tests
{
    public class PageTests : WindowTest
    {
        [Fact]
        public void NewPage_LoadsTheTypedAddressOnEnter_AndTakesItsTitle()
        {
            server.Add("/a.html", "<html><head><title>Page A</title></head><body></body></html>");
            Ui.Click(main, "buttonNew");
            Form1 page = Ui.Page(main, 0);
            TextBox address = Ui.Get<TextBox>(page, "textBoxUrl");
            Assert.Equal("", address.Text);
            address.Text = server.Url("/a.html");
            // Calling OnKeyDown raises KeyDown, and Form1 answers Enter by navigating to the box's
            // text.
            Ui.Call(address, "OnKeyDown", new KeyEventArgs(Keys.Enter));
            Ui.WaitFor(() => page.Text == "Page A");
            // After the load, the box is rewritten from the browser's Url, which here is the same
            // address.
            Assert.Equal(server.Url("/a.html"), address.Text);
        }

        [Fact]
        public void SwitchPage_ListsTheOpenPagesByTitle_AndBringsTheChosenOneToTheFront()
        {
            server.Add("/a.html", "<title>Page A</title>").Add("/b.html", "<title>Page B</title>");
            Ui.Call(main, "newForm", server.Url("/a.html"));
            Ui.Call(main, "newForm", server.Url("/b.html"));
            ToolStripDropDownButton menu = Ui.Get<ToolStripDropDownButton>(main, "buttonChangForm");
            // Titles only arrive once each load completes, so this waits until both menu entries
            // have text.
            Ui.WaitFor(() => menu.DropDownItems.Count == 2 && menu.DropDownItems[0].Text != "" && menu.DropDownItems[1].Text != "");
            Assert.Equal(new[] { "Page A", "Page B" }, new[] { menu.DropDownItems[0].Text, menu.DropDownItems[1].Text });
            foreach (ToolStripItem item in menu.DropDownItems)
            {
                item.PerformClick();
                Application.DoEvents();
                // Each entry's Tag holds the page it stands for, and clicking the entry must make
                // that page the active child.
                Assert.Same(item.Tag, main.ActiveMdiChild);
            }
        }

        [Fact]
        public void Help_OpensAPageAtTheHelpAddress()
        {
            Ui.Click(main, "buttonHelp");
            Form1 page = Ui.Page(main, 0);
            // The browser is a ListBox whose items are the page's links, or a single error message
            // when the load fails.
            ListBox shown = Ui.Get<ListBox>(page, "webBrowser1");
            // One item means the load has finished, whatever it found.
            Ui.WaitFor(() => shown.Items.Count == 1);
            Assert.Equal("http://download.example/", Ui.Get<TextBox>(page, "textBoxUrl").Text);
        }

        [Fact]
        public void LinkToANewWindow_OpensAsANewPageOfTheMainWindow()
        {
            // a.html holds exactly one link, and that link targets a new window.
            server.Add("/a.html", "<a href=\"b.html\" target=\"_blank\">B</a>").Add("/b.html", "<title>Page B</title>");
            Ui.Call(main, "newForm", server.Url("/a.html"));
            ListBox shown = Ui.Get<ListBox>(Ui.Page(main, 0), "webBrowser1");
            Ui.WaitFor(() => shown.Items.Count == 1);
            shown.SelectedIndex = 0;
            // The double click sets StatusText to the link's address and raises NewWindow. Form1
            // cancels it and hands the address on, so the first page does not navigate.
            Ui.Call(shown, "OnDoubleClick", System.EventArgs.Empty);
            // The new page exists as soon as the double click returns; only its loading finishes
            // later.
            Assert.Equal(2, main.MdiChildren.Length);
            Ui.WaitFor(() => Ui.Page(main, 1).Text == "Page B");
            Assert.Equal(server.Url("/b.html"), Ui.Get<TextBox>(Ui.Page(main, 1), "textBoxUrl").Text);
            // A single request shows that the cancelled link was loaded only by the new page.
            Assert.Equal(1, server.Count("/b.html"));
        }
    }
}
