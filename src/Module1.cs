using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Method2
{
    /// <summary>
    /// The capture: a local HTTP proxy that the program's own web traffic goes through while it runs.
    /// The head of each plain HTTP request is handed to headHandler, then the request is forwarded to its
    /// server and the answer relayed back. A CONNECT (https) is tunnelled and not handed on.
    /// </summary>
    static class Module1
    {
        public static Action<String> headHandler;
        private static TcpListener listener;
        private static IWebProxy oldProxy;

        //开启嗅探
        public static void startCapture()
        {
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            oldProxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            new Thread(accept) { IsBackground = true }.Start(listener);
        }

        //关闭代理
        public static void stopCapture()
        {
            if (listener == null) { return; }
            listener.Stop();
            listener = null;
            WebRequest.DefaultWebProxy = oldProxy;
        }

        private static void accept(object state)
        {
            TcpListener l = (TcpListener)state;
            try
            {
                while (true)
                {
                    new Thread(serve) { IsBackground = true }.Start(l.AcceptTcpClient());
                }
            }
            catch (Exception) { }
        }

        // One request a connection: the head is read byte by byte so that a body stays in the stream for
        // the relay.
        private static void serve(object state)
        {
            TcpClient client = (TcpClient)state, server = null;
            try
            {
                NetworkStream cs = client.GetStream();
                Encoding latin1 = Encoding.GetEncoding(28591);
                StringBuilder head = new StringBuilder();
                int b;
                while (!head.ToString().EndsWith("\r\n\r\n") && (b = cs.ReadByte()) > -1) { head.Append((char)b); }
                String text = head.ToString();
                String[] lines = text.Split(new String[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                String[] request = lines[0].Split(' ');
                byte[] answer;
                if (request[0] == "CONNECT")
                {
                    String[] hostPort = request[1].Split(':');
                    server = new TcpClient(hostPort[0], int.Parse(hostPort[1]));
                    answer = latin1.GetBytes("HTTP/1.1 200 Connection established\r\n\r\n");
                    cs.Write(answer, 0, answer.Length);
                }
                else
                {
                    Uri target = new Uri(request[1]);
                    if (headHandler != null) { headHandler(text); }
                    StringBuilder forward = new StringBuilder(request[0] + " " + target.PathAndQuery + " " + request[2] + "\r\n");
                    for (int i = 1; i < lines.Length; i++)
                    {
                        if (!lines[i].StartsWith("Connection:", StringComparison.OrdinalIgnoreCase) && !lines[i].StartsWith("Proxy-Connection:", StringComparison.OrdinalIgnoreCase))
                        {
                            forward.Append(lines[i] + "\r\n");
                        }
                    }
                    forward.Append("Connection: close\r\n\r\n");
                    server = new TcpClient(target.Host, target.Port);
                    answer = latin1.GetBytes(forward.ToString());
                    server.GetStream().Write(answer, 0, answer.Length);
                }
                TcpClient to = server;
                new Thread(() => relay(client, to)) { IsBackground = true }.Start();
                relay(server, client);
            }
            catch (Exception)
            {
                client.Close();
                if (server != null) { server.Close(); }
            }
        }

        // Copies until one side closes, then closes both, which also ends the copy the other way.
        private static void relay(TcpClient from, TcpClient to)
        {
            try
            {
                from.GetStream().CopyTo(to.GetStream());
            }
            catch (Exception) { }
            from.Close();
            to.Close();
        }
    }
}
