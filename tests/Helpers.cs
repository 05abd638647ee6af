/*
 * Shared plumbing for the tests. Ui reaches the main window's private fields and methods by
 * reflection, pumps messages while it waits, and answers message boxes. WindowTest gives each test
 * a fresh main window and TestServer and disposes both afterwards, stopping the capture first when
 * it is still running. TestServer is a minimal HTTP server: it answers each path with the bytes
 * registered for it and records each request line. Parallel tests are turned off for the assembly,
 * so only one test at a time touches the process-wide default proxy and the open forms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Method2;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Method2.Tests
{
    // Reaches the form's own members, pumps its messages, and answers its message boxes.
    static class Ui
    {
        /// <summary>
        /// NonPublic reaches the designer's private fields and private methods such as newForm;
        /// static members are not included.
        /// </summary>
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object o, string field)
        {
            // GetField returns null for an unknown name, so a misspelt field ends in a
            // NullReferenceException. Private fields declared on a base class are not found.
            return (T)o.GetType().GetField(field, Members).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            // GetMethod throws AmbiguousMatchException for an overloaded name, and Invoke wraps
            // any exception the method throws in a TargetInvocationException.
            return o.GetType().GetMethod(method, Members).Invoke(o, args);
        }

        public static void Click(object o, string button)
        {
            Get<ToolStripItem>(o, button).PerformClick();
        }

        public static void WaitFor(Func<bool> done)
        {
            Stopwatch time = Stopwatch.StartNew();
            // Polls every 10 ms for up to 20 seconds. Pumping messages here lets work posted to
            // the UI thread, such as a finished page load, run in between.
            while (!done() && time.Elapsed < TimeSpan.FromSeconds(20))
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checks once more after the loop, so a timeout fails the test instead of passing
            // silently.
            Assert.True(done());
        }

        // Answers the next message box that opens with the given button and returns a list that then
        // holds that box.
        public static List<Form> Answer(DialogResult answer)
        {
            List<Form> seen = new List<Form>();
            // A Windows Forms timer ticks on the UI thread, and the modal box's own message loop
            // pumps it, so the tick runs while the box is open.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    // A box is found by its type name, so only a message box that appears as a
                    // Form in Application.OpenForms gets answered. The timer keeps ticking until
                    // it finds one.
                    if (f.GetType().Name.Contains("MessageBox"))
                    {
                        timer.Stop();
                        seen.Add(f);
                        // Setting DialogResult on a modal form closes it, and the box's Show call
                        // returns that result.
                        f.DialogResult = answer;
                        return;
                    }
                }
            };
            timer.Start();
            return seen;
        }

        public static Form1 Page(MDIParentForm main, int index)
        {
            // MdiChildren lists the pages in the order they were opened here; a child that is not
            // a Form1 makes the cast throw.
            return (Form1)main.MdiChildren[index];
        }
    }

    // Each test opens the main window as Program.Main does, and closes it after.
    public abstract class WindowTest : IDisposable
    {
        protected readonly MDIParentForm main = new MDIParentForm();
        /// <summary>
        /// Field initializers run before the constructor, so the server is listening before the
        /// window shows.
        /// </summary>
        protected readonly TestServer server = new TestServer();

        protected WindowTest()
        {
            main.Show();
            // Pumping once after Show lets the window's Load handling finish before any test step.
            Application.DoEvents();
        }

        // Each captured or given head goes through setUrlTable as the capture hands it on.
        protected void Capture(string head)
        {
            Ui.Call(main, "setUrlTable", head);
        }

        protected string Get(string path)
        {
            // Builds a request head the way a browser sends one, with Host naming the test server
            // and a blank line at the end.
            return "GET " + path + " HTTP/1.1\r\nHost: " + server.HostPort + "\r\n\r\n";
        }

        public void Dispose()
        {
            // Stops a running capture so that the next test starts with the default proxy the
            // window found.
            if (Ui.Get<ToolStripItem>(main, "buttonStop").Enabled) { Ui.Click(main, "buttonStop"); }
            main.Dispose();
            server.Dispose();
        }
    }

    // A web server of the test's own, named by this machine's host name so that requests to it are not
    // kept from the capture as loopback ones are. Each path answers with the body it was given.
    public class TestServer : IDisposable
    {
        /// <summary>
        /// IPAddress.Any accepts connections made to the host name as well as to loopback; port 0
        /// picks a free port.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Any, 0);
        private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
        public readonly List<string> Requests = new List<string>();
        public readonly string HostPort;

        public TestServer()
        {
            listener.Start();
            // For example "name:53124", where the host name is the machine's own name and the port
            // is the one the listener chose.
            HostPort = Dns.GetHostName() + ":" + ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public string Url(string path)
        {
            return "http://" + HostPort + path;
        }

        public TestServer Add(string path, string body)
        {
            return Add(path, Encoding.UTF8.GetBytes(body));
        }

        public TestServer Add(string path, byte[] body)
        {
            lock (files) { files[path] = body; }
            return this;
        }

        public int Count(string path)
        {
            // Compares the second word of each request line. The proxy forwards only PathAndQuery,
            // so requests made through the capture are counted by path as well.
            lock (Requests) { return Requests.FindAll(r => r.Split(' ')[1] == path).Count; }
        }

        private void Accept()
        {
            try
            {
                // Once Dispose stops the listener, AcceptTcpClient throws and the loop ends
                // quietly.
                while (true) { ThreadPool.QueueUserWorkItem(Serve, listener.AcceptTcpClient()); }
            }
            catch (Exception) { }
        }

        private void Serve(object state)
        {
            using (TcpClient client = (TcpClient)state)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    StringBuilder head = new StringBuilder();
                    int b;
                    // Reads the head byte by byte up to its blank line; any request body is
                    // ignored.
                    while (!head.ToString().EndsWith("\r\n\r\n") && (b = stream.ReadByte()) > -1) { head.Append((char)b); }
                    string line = head.ToString().Split('\r')[0];
                    lock (Requests) { Requests.Add(line); }
                    byte[] body;
                    // Looks up the exact request target, query included. An unknown path leaves
                    // body null and gets a 404 with an empty body.
                    lock (files) { files.TryGetValue(line.Split(' ')[1], out body); }
                    string status = body == null ? "404 Not Found" : "200 OK";
                    body = body ?? new byte[0];
                    // Content-Length plus Connection: close tell the client where the answer ends.
                    byte[] answer = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(answer, 0, answer.Length);
                    stream.Write(body, 0, body.Length);
                }
                catch (Exception) { }
            }
        }

        public void Dispose()
        {
            // Only stops accepting connections; answers already being written finish on their own
            // pool threads.
            listener.Stop();
        }
    }
}
