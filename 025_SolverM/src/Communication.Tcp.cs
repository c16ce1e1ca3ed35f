using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Serilog;
using static SolverM.NewCommunication;

namespace SolverM
{
    /// <summary>
    /// TCP link of the solver manager. The manager runs a server: the calling program (the
    /// external client) connects to it and receives the progress of the run, and every solver
    /// worker the manager starts connects to it and reports its own progress. A message on the
    /// wire is a 4-byte little-endian length followed by that many bytes of UTF-8 JSON of the
    /// form {"&lt;message name&gt;": {...fields...}}; the names are the "name" constants of the
    /// message classes.
    /// </summary>
    public static partial class Communication
    {
        /// <summary>Wraps the JSON of a message in an object keyed by the message name.</summary>
        public static string Wrap(string name, string json) => "{" + JsonConvert.ToString(name) + ":" + json + "}";

        /// <summary>The "name" constant of a message class.</summary>
        public static string GetMessageName(Type t)
        {
            FieldInfo f = t.GetField("name", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            return f?.GetRawConstantValue() as string ?? t.Name;
        }

        public static string ConvertMessageToString(ComMessage msg) => Wrap(GetMessageName(msg.GetType()), JsonConvert.SerializeObject(msg, Formatting.None));

        /// <summary>
        /// Message kinds that come in: those of the workers (every SolverMessage) and the input
        /// path of the calling program. A name that several classes share goes to the most derived
        /// one found first.
        /// </summary>
        private static readonly Lazy<Dictionary<string, Type>> incoming = new Lazy<Dictionary<string, Type>>(() =>
        {
            Dictionary<string, Type> d = new Dictionary<string, Type>();
            IEnumerable<Type> kinds = typeof(SolverMessage).Assembly.GetTypes()
                .Where(t => !t.IsAbstract && (typeof(SolverMessage).IsAssignableFrom(t) || t == typeof(RfemFileInputPath)) && t != typeof(SolverMessage));
            foreach (Type t in kinds)
            {
                string n = GetMessageName(t);
                if (!d.ContainsKey(n)) d.Add(n, t);
            }
            return d;
        });

        /// <summary>
        /// Reads a received text into its message. Text that is no message of a known kind gives
        /// a Wrong message that carries the text.
        /// </summary>
        public static ComMessage ConvertStringToMessage(string text)
        {
            try
            {
                JObject o = JObject.Parse(text);
                JProperty p = o.Properties().FirstOrDefault();
                if (p != null && incoming.Value.TryGetValue(p.Name, out Type t))
                {
                    return (ComMessage)p.Value.ToObject(t);
                }
                return new Wrong("Unknown message: " + text);
            }
            catch (JsonException ex)
            {
                return new Wrong("Message could not be read (" + ex.Message + "): " + text);
            }
        }

        /// <summary>Host address and port of the manager's server.</summary>
        public class Address
        {
            public string ip { get; private set; } = IPAddress.Loopback.ToString();
            /// <summary>0 until the server is started, which then takes a free port.</summary>
            public int port { get; set; }

            /// <summary>The local machine; the port is chosen when the server starts.</summary>
            public Address() { }

            public Address(string ip, int port)
            {
                this.ip = ip;
                this.port = port;
            }

            /// <summary>Address from an address and a port given as text; null when either is missing or wrong.</summary>
            public static Address ConvertToAddress(string ip, string port)
            {
                if (string.IsNullOrWhiteSpace(ip) || !int.TryParse(port, out int p) || p < 0 || p > 65535) return null;
                if (!IPAddress.TryParse(ip.Trim(), out IPAddress a)) return null;
                return new Address(a.ToString(), p);
            }

            /// <summary>Address from an end point "address:port" ("[v6 address]:port" for IPv6); null when it is no end point.</summary>
            public static Address ConvertToAddress(string endPoint)
            {
                if (string.IsNullOrWhiteSpace(endPoint)) return null;
                string s = endPoint.Trim();
                int i = s.LastIndexOf(':');
                if (i <= 0) return null;
                return ConvertToAddress(s.Substring(0, i).Trim('[', ']'), s.Substring(i + 1));
            }

            public IPEndPoint ToEndPoint() => new IPEndPoint(IPAddress.Parse(ip), port);

            public override string ToString() => (ip.Contains(":") ? "[" + ip + "]" : ip) + ":" + port;
        }

        /// <summary>One end of a connection: sends and receives length-prefixed messages.</summary>
        public class Client : IDisposable
        {
            private readonly TcpClient tcp;
            private readonly NetworkStream stream;
            private readonly SemaphoreSlim sendLock = new SemaphoreSlim(1, 1);

            public Client(TcpClient tcp)
            {
                this.tcp = tcp;
                tcp.NoDelay = true;
                stream = tcp.GetStream();
            }

            /// <summary>Connects to the server at the address.</summary>
            public static async Task<Client> ConnectAsync(Address address, CancellationToken ct = default)
            {
                TcpClient c = new TcpClient(address.ToEndPoint().AddressFamily);
                await c.ConnectAsync(IPAddress.Parse(address.ip), address.port, ct).ConfigureAwait(false);
                return new Client(c);
            }

            public bool Connected => tcp.Connected;

            public async Task SendMessageWithLenght(string message)
            {
                byte[] body = Encoding.UTF8.GetBytes(message);
                byte[] head = BitConverter.GetBytes(body.Length);
                await sendLock.WaitAsync().ConfigureAwait(false);
                try
                {
                    await stream.WriteAsync(head, 0, 4).ConfigureAwait(false);
                    await stream.WriteAsync(body, 0, body.Length).ConfigureAwait(false);
                    await stream.FlushAsync().ConfigureAwait(false);
                }
                finally
                {
                    sendLock.Release();
                }
            }

            /// <summary>The next message, or null when the other end closed the connection.</summary>
            public async Task<string> ReadMessageWithLenght(CancellationToken ct = default)
            {
                byte[] head = await ReadExactly(4, ct).ConfigureAwait(false);
                if (head == null) return null;
                int n = BitConverter.ToInt32(head, 0);
                if (n < 0) throw new IOException("Wrong message length " + n + ".");
                byte[] body = await ReadExactly(n, ct).ConfigureAwait(false);
                return body == null ? null : Encoding.UTF8.GetString(body);
            }

            private async Task<byte[]> ReadExactly(int n, CancellationToken ct)
            {
                byte[] b = new byte[n];
                int read = 0;
                while (read < n)
                {
                    int k = await stream.ReadAsync(b, read, n - read, ct).ConfigureAwait(false);
                    if (k == 0) return null;
                    read += k;
                }
                return b;
            }

            public void Dispose()
            {
                try { tcp.Close(); } catch (Exception) { }
            }
        }

        /// <summary>
        /// The manager's server. It works through its queue (toServer): it starts to accept
        /// connections, waits for the calling program's connection, sends messages to it and, on
        /// Quit, tells it the result and closes. Messages that come in from any connection are
        /// put into the manager's action queue.
        /// </summary>
        public class Server
        {
            public string working_folder { get; private set; }
            public Address address { get; private set; }
            private readonly MyQueue<NewCommunication.Action> actions;
            private readonly MyQueue<NewCommunication.Action> toServer;
            private readonly CancellationToken ct;
            private TcpListener listener;
            private Client external;
            private readonly object externalLock = new object();
            private readonly ManualResetEventSlim externalConnected = new ManualResetEventSlim(false);
            private bool waitingForExternal;
            private readonly ConcurrentBag<Client> clients = new ConcurrentBag<Client>();

            public Server(Address address, string working_folder, MyQueue<NewCommunication.Action> actions, MyQueue<NewCommunication.Action> toServer, CancellationToken ct)
            {
                this.address = address;
                this.working_folder = working_folder;
                this.actions = actions;
                this.toServer = toServer;
                this.ct = ct;
                listener = new TcpListener(IPAddress.Parse(address.ip), address.port);
                listener.Start();
                // A port of 0 lets the system choose; the address then carries the chosen one, as
                // it is handed on to the workers.
                address.port = ((IPEndPoint)listener.LocalEndpoint).Port;
                Log.Information("Server listening on {address}.", address.ToString());
            }

            /// <summary>Works through the server queue until the run is cancelled or has quit.</summary>
            public void StartReadQueue()
            {
                bool quit = false;
                while (!quit && !ct.IsCancellationRequested)
                {
                    while (toServer.IsEmpty && !ct.IsCancellationRequested) toServer.itemAdded.WaitOne(100);
                    if (!toServer.TryDequeue(out NewCommunication.Action a)) continue;
                    try
                    {
                        quit = ProcessAction(a);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex, "Server action {action} failed.", a.GetType().Name);
                        actions.EnqueueMy(new AddTextToLogErr("Server: " + ex.Message + Environment.NewLine));
                    }
                }
                Stop();
            }

            private bool ProcessAction(NewCommunication.Action a)
            {
                switch (a)
                {
                    case LoadExternalClient l:
                        // Set before accepting: a caller already waiting in the backlog is the caller.
                        waitingForExternal = true;
                        StartAccepting();
                        // The caller gets the given number of seconds to connect.
                        Task.Run(() =>
                        {
                            if (externalConnected.Wait(TimeSpan.FromSeconds(l.waitingTime), ct))
                                l._done.Set();
                        });
                        return false;
                    case StartAcceptingClientsOnServer _:
                        StartAccepting();
                        return false;
                    case NewCommunication.Message m:
                        Client e;
                        lock (externalLock) e = external;
                        ComRfem.SendToRfem(e, m.message, ct).GetAwaiter().GetResult();
                        return false;
                    case Quit q:
                        lock (externalLock) e = external;
                        if (e != null) e.SendMessageWithLenght(ConvertMessageToString(new Quiting(q.result, q.info))).GetAwaiter().GetResult();
                        return true;
                    default:
                        return false;
                }
            }

            private int accepting;

            private void StartAccepting()
            {
                if (Interlocked.Exchange(ref accepting, 1) == 1) return;
                Task.Run(async () =>
                {
                    while (!ct.IsCancellationRequested)
                    {
                        TcpClient tcp;
                        try
                        {
                            tcp = await listener.AcceptTcpClientAsync(ct).ConfigureAwait(false);
                        }
                        catch (Exception)
                        {
                            break;
                        }
                        Client c = new Client(tcp);
                        clients.Add(c);
                        // The first connection while the manager waits for its caller is the caller.
                        bool isExternal = false;
                        lock (externalLock)
                        {
                            if (waitingForExternal && external == null)
                            {
                                external = c;
                                isExternal = true;
                            }
                        }
                        if (isExternal)
                        {
                            externalConnected.Set();
                            actions.EnqueueMy(new RfemClientLoaded());
                        }
                        _ = Task.Run(() => ReadClient(c, isExternal));
                    }
                });
            }

            private async Task ReadClient(Client c, bool isExternal)
            {
                try
                {
                    while (!ct.IsCancellationRequested)
                    {
                        string text = await c.ReadMessageWithLenght(ct).ConfigureAwait(false);
                        if (text == null) break;
                        actions.EnqueueMy(new NewCommunication.Message(ConvertStringToMessage(text)));
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is OperationCanceledException || ex is ObjectDisposedException || ex is SocketException)
                {
                }
                if (isExternal) actions.EnqueueMy(new RfemClientDisconnected());
            }

            private void Stop()
            {
                try { listener.Stop(); } catch (Exception) { }
                foreach (Client c in clients) c.Dispose();
            }
        }
    }

    /// <summary>
    /// A message read and turned into another one (the file the caller sent becomes the path of
    /// the saved file): whether it was handled and what came of it.
    /// </summary>
    public class RSM
    {
        public bool handled { get; private set; }
        public ComMessage message { get; private set; }

        public RSM() { }

        public RSM(bool handled, ComMessage message)
        {
            this.handled = handled;
            this.message = message;
        }
    }
}
