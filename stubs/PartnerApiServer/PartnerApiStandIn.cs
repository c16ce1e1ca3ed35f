// Stand-in for the outside partner web portal and its REST API (checkbotintegration/v1) that the
// Checkbot plug-in 041 talks to: it listens on http://127.0.0.1:PORT/, records every request
// (method, path, headers, body) and answers 200: an empty page for GET, {} for POST.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PartnerApiServer
{
    public sealed class RecordedRequest
    {
        public string Method { get; set; }
        public string Path { get; set; }
        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>();
        public string Body { get; set; }
    }

    public sealed class PartnerApiStandIn : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<RecordedRequest> _requests = new List<RecordedRequest>();
        private readonly Thread _thread;

        /// <summary>Starts on the given port (0: a free one).</summary>
        public PartnerApiStandIn(int port = 0)
        {
            Port = port != 0 ? port : FreePort();
            _listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "PartnerApiStandIn" };
            _thread.Start();
        }

        public int Port { get; }

        public string BaseUrl => "http://127.0.0.1:" + Port + "/";

        /// <summary>Raised for each request, after it is recorded.</summary>
        public event Action<RecordedRequest> RequestRecorded;

        public IReadOnlyList<RecordedRequest> Requests
        {
            get { lock (_requests) return _requests.ToArray(); }
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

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

                var request = new RecordedRequest { Method = context.Request.HttpMethod, Path = context.Request.Url.AbsolutePath };
                foreach (string name in context.Request.Headers.AllKeys)
                {
                    request.Headers[name] = context.Request.Headers[name];
                }
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    request.Body = reader.ReadToEnd();
                }
                lock (_requests)
                {
                    _requests.Add(request);
                }

                var answer = Encoding.UTF8.GetBytes(request.Method == "GET" ? "<html><body></body></html>" : "{}");
                context.Response.StatusCode = 200;
                context.Response.ContentType = request.Method == "GET" ? "text/html" : "application/json";
                context.Response.ContentLength64 = answer.Length;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();

                RequestRecorded?.Invoke(request);
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
