// Stand-in for the listing sites and the notification relay, which can't be reached from here.
// It listens on 127.0.0.1 at the port it is given and answers two kinds of request:
// - as the HTTP proxy of the program (setting ProxyAddress), each proxied GET http://<host>/... with
//   the file <pages folder>/<host>.html, read again on every request; a host with no page gets 404;
// - as the relay (setting RelayUrl), /bot/<channel>_send_message.php, printing the message decoded.
// Usage: mono SitesAndRelay.exe <port> <pages folder>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace SitesAndRelay
{
    public class Server
    {
        private const string RelaySuffix = "_send_message.php";

        private readonly TcpListener _listener;
        private readonly string _pagesFolder;
        private readonly TextWriter _output;

        public Server(int port, string pagesFolder, TextWriter output)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _pagesFolder = pagesFolder;
            _output = TextWriter.Synchronized(output);
        }

        public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

        public void Start()
        {
            _listener.Start();
            Task.Run(AcceptAsync);
        }

        public void Stop()
        {
            _listener.Stop();
        }

        private async Task AcceptAsync()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await _listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return; // the listener was stopped
                }
                _ = Task.Run(() => Handle(client));
            }
        }

        private void Handle(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var requestLine = reader.ReadLine() ?? "";
                while (!string.IsNullOrEmpty(reader.ReadLine()))
                {
                    // headers are not needed
                }

                var target = requestLine.Split(' ').ElementAtOrDefault(1) ?? "/";
                var body = Answer(target, out var status);
                var head = Encoding.ASCII.GetBytes($"HTTP/1.1 {status}\r\nContent-Type: text/html; charset=utf-8\r\n" +
                                                   $"Content-Length: {body.Length}\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(body, 0, body.Length);
            }
        }

        private byte[] Answer(string target, out string status)
        {
            status = "200 OK";
            // A proxied request names the whole URL; a request to the relay names only the path.
            if (target.StartsWith("/"))
            {
                var uri = new Uri("http://127.0.0.1" + target);
                var channel = Path.GetFileName(uri.AbsolutePath);
                if (uri.AbsolutePath.StartsWith("/bot/") && channel.EndsWith(RelaySuffix))
                {
                    var query = HttpUtility.ParseQueryString(uri.Query);
                    _output.WriteLine("[relay] " + channel.Substring(0, channel.Length - RelaySuffix.Length) + " | " +
                                      string.Join(" | ", query.AllKeys.Select(k => k + ": " + query[k])));
                    return Encoding.UTF8.GetBytes("ok");
                }
            }
            else if (Uri.TryCreate(target, UriKind.Absolute, out var site))
            {
                var page = Path.Combine(_pagesFolder, site.Host + ".html");
                var found = File.Exists(page);
                _output.WriteLine("[proxy] GET " + site + (found ? " -> " + page : " -> 404"));
                if (found)
                    return File.ReadAllBytes(page);
            }

            status = "404 Not Found";
            return Encoding.UTF8.GetBytes("not found");
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            var server = new Server(int.Parse(args[0]), args[1], Console.Out);
            server.Start();
            Console.WriteLine($"Слушаю 127.0.0.1:{server.Port}, страницы из {Path.GetFullPath(args[1])}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
