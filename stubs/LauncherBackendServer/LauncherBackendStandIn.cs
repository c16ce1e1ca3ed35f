// Stand-in for the launcher's backend service (the start page data, the tiles' pages and the
// feedback the launcher sends). It listens on http://127.0.0.1:PORT/ and answers:
//   GET  /1.0/start?version=V  the start data: one tile (its page /tiles/news.html, top left,
//                              stretched across), no business messages, no update
//   GET  /tiles/<name>         a small HTML page naming the tile
//   POST /1.0/feedback         recorded (Feedbacks), 200
// anything else 404. Every request is recorded (method, path and query, body).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LauncherBackendServer
{
    public sealed class LauncherBackendStandIn : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<string> _requests = new List<string>();
        private readonly List<string> _feedbacks = new List<string>();

        /// <summary>Starts on the given port (0: a free one).</summary>
        public LauncherBackendStandIn(int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Port = port;
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "LauncherBackendStandIn" }.Start();
        }

        public int Port { get; }

        public string BaseUrl => "http://127.0.0.1:" + Port + "/";

        /// <summary>"METHOD /path?query" of each request, in order.</summary>
        public IReadOnlyList<string> Requests { get { lock (_requests) return _requests.ToArray(); } }

        /// <summary>The bodies posted to /1.0/feedback.</summary>
        public IReadOnlyList<string> Feedbacks { get { lock (_requests) return _feedbacks.ToArray(); } }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                string method = context.Request.HttpMethod;
                string path = context.Request.Url.AbsolutePath;
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                int status = 200;
                string type = "application/json";
                string answer = "{}";
                if (method == "GET" && path == "/1.0/start")
                {
                    answer = "{\"tiles\":[{\"contentUri\":\"" + BaseUrl + "tiles/news.html\",\"layout\":{\"row\":\"top\",\"column\":\"left\",\"width\":\"stretched\",\"height\":\"normal\"}}],\"businessMessages\":[],\"update\":null}";
                }
                else if (method == "GET" && path.StartsWith("/tiles/"))
                {
                    type = "text/html";
                    answer = "<html><body>" + WebUtility.HtmlEncode(path.Substring("/tiles/".Length)) + "</body></html>";
                }
                else if (method == "POST" && path == "/1.0/feedback")
                {
                    lock (_requests) _feedbacks.Add(body);
                }
                else
                {
                    status = 404;
                    answer = "";
                }
                lock (_requests) _requests.Add(method + " " + context.Request.Url.PathAndQuery);

                var bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.ContentType = type;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
