using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using PrideZa.CheckbotPlugin;
using PrideZa.CheckbotPlugin.Models;
using PrideZa.CheckbotPlugin.Services;
using PrideZa.Diagnostics;

namespace PrideZa.PluginRunner;

/// <summary>
/// The runner's connection to the Checkbot host, and the host's services as the plug-in sees
/// them (the plug-in gets this object as its IServiceProvider).
/// Messages are JSON objects, one a line, over TCP to 127.0.0.1:port. The runner sends
/// <c>Hello</c> (communication id, process id), <c>Launch</c> (path, class name, answered by the
/// host with <c>LaunchAccepted</c> or <c>LaunchRefused</c>), <c>Call</c> (id, service, method,
/// arguments; answered with <c>Result</c> of the same id) and <c>Subscribe</c>; the host sends
/// <c>Event</c> (event kind and data) to subscribed listeners and <c>Stop</c>.
/// </summary>
public sealed class PluginRunner : IServiceProvider, IAsyncDisposable
{
    private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("checkbot.pluginrunner.connection");

    private readonly TcpClient _client;
    private readonly StreamWriter _writer;
    private readonly StreamReader _reader;
    private readonly object _writeLock = new();
    private readonly ConcurrentDictionary<int, TaskCompletionSource<JsonNode?>> _calls = new();
    private readonly List<IEventListener> _listeners = new();
    private readonly Task _receiveTask;
    private TaskCompletionSource<bool>? _launchAnswer;
    private int _lastCallId;

    /// <summary>The host asked the plug-in to stop, or the host went away.</summary>
    public event Action? PluginStop;

    private PluginRunner(TcpClient client)
    {
        _client = client;
        var stream = client.GetStream();
        _writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
        _reader = new StreamReader(stream, Encoding.UTF8);
        _receiveTask = Task.Run(ReceiveLoop);
    }

    /// <summary>Connects to the host on 127.0.0.1:<paramref name="port"/> and says who is calling.</summary>
    public static PluginRunner Create(int port, string communicationId)
    {
        var client = new TcpClient();
        client.Connect(System.Net.IPAddress.Loopback, port);
        var runner = new PluginRunner(client);
        runner.Send(new JsonObject
        {
            ["Type"] = "Hello",
            ["CommunicationId"] = communicationId,
            ["ProcessId"] = Environment.ProcessId,
        });
        return runner;
    }

    /// <summary>
    /// Tells the host which plug-in is to run; when the host accepts, loads the assembly and
    /// creates the plug-in class.
    /// </summary>
    public async Task<PluginLaunchResponse> Launch(PluginLaunchRequest request)
    {
        _launchAnswer = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
        Send(new JsonObject
        {
            ["Type"] = "Launch",
            ["Path"] = request.Path,
            ["ClassName"] = request.ClassName,
        });

        if (!await _launchAnswer.Task)
        {
            throw new InvalidOperationException($"The host refused to launch '{request.ClassName}'");
        }

        var assembly = LoadAssembly(request.Path);
        var type = assembly.GetType(request.ClassName, throwOnError: true)!;
        if (Activator.CreateInstance(type) is not IPlugin plugin)
        {
            throw new InvalidOperationException($"'{request.ClassName}' is not a plug-in ({nameof(IPlugin)})");
        }

        _logger.LogInformation("Plugin {ClassName} created", request.ClassName);
        return new PluginLaunchResponse(request, plugin);
    }

    /// <summary>An assembly already loaded under the same name (the runner's own copy) is taken.</summary>
    private static Assembly LoadAssembly(string path)
    {
        var name = AssemblyName.GetAssemblyName(path).Name;
        return AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == name)
            ?? Assembly.LoadFrom(path);
    }

    public object? GetService(Type serviceType)
    {
        if (serviceType == typeof(IProjectService)) return new ProjectService(this);
        if (serviceType == typeof(IEventService)) return new EventService(this);
        if (serviceType == typeof(IKeyValueStorage)) return new KeyValueStorage(this);
        if (serviceType == typeof(IApplicationService)) return new ApplicationService(this);
        return null;
    }

    public async ValueTask DisposeAsync()
    {
        _client.Dispose();
        try
        {
            await _receiveTask.ConfigureAwait(false);
        }
        catch (Exception e)
        {
            _logger.LogDebug("Receive loop ended", e);
        }
    }

    private void Send(JsonObject message)
    {
        var line = message.ToJsonString();
        lock (_writeLock)
        {
            _writer.WriteLine(line);
        }
    }

    /// <summary>Calls a host service method and waits for its result.</summary>
    internal JsonNode? Call(string service, string method, params object?[] args)
    {
        var id = Interlocked.Increment(ref _lastCallId);
        var tcs = new TaskCompletionSource<JsonNode?>(TaskCreationOptions.RunContinuationsAsynchronously);
        _calls[id] = tcs;
        Send(new JsonObject
        {
            ["Type"] = "Call",
            ["Id"] = id,
            ["Service"] = service,
            ["Method"] = method,
            ["Args"] = JsonSerializer.SerializeToNode(args),
        });
        return tcs.Task.GetAwaiter().GetResult();
    }

    internal void Subscribe(IEventListener listener)
    {
        lock (_listeners)
        {
            _listeners.Add(listener);
        }
        Send(new JsonObject { ["Type"] = "Subscribe" });
    }

    private async Task ReceiveLoop()
    {
        try
        {
            string? line;
            while ((line = await _reader.ReadLineAsync()) != null)
            {
                var message = JsonNode.Parse(line)!.AsObject();
                switch ((string?)message["Type"])
                {
                    case "LaunchAccepted":
                        _launchAnswer?.TrySetResult(true);
                        break;
                    case "LaunchRefused":
                        _launchAnswer?.TrySetResult(false);
                        break;
                    case "Result":
                        if (_calls.TryRemove((int)message["Id"]!, out var call))
                        {
                            call.TrySetResult(message["Result"]);
                        }
                        break;
                    case "Event":
                        Dispatch(ToEvent(message));
                        break;
                    case "Stop":
                        PluginStop?.Invoke();
                        break;
                    default:
                        _logger.LogDebug("Unknown message {Message}", line);
                        break;
                }
            }
        }
        finally
        {
            // The host went away: nothing more will come, the waiting calls fail and the plug-in
            // is asked to stop.
            _launchAnswer?.TrySetResult(false);
            foreach (var call in _calls.Values)
            {
                call.TrySetException(new IOException("The Checkbot host closed the connection"));
            }
            PluginStop?.Invoke();
        }
    }

    private static Event? ToEvent(JsonObject message)
    {
        return (string?)message["Event"] switch
        {
            nameof(EventOpenCheckApplication) => message["Data"].Deserialize<EventOpenCheckApplication>(),
            _ => null,
        };
    }

    /// <summary>Listeners run off the receive loop: they call the host back and wait for its answers.</summary>
    private void Dispatch(Event? evt)
    {
        if (evt is null)
        {
            return;
        }

        IEventListener[] listeners;
        lock (_listeners)
        {
            listeners = _listeners.ToArray();
        }

        foreach (var listener in listeners)
        {
            Task.Run(() => listener.OnEvent(evt));
        }
    }

    private sealed class ProjectService(PluginRunner runner) : IProjectService
    {
        public string GetObjects(ModelObject[] objects, ModelExportOptions? options = null)
            => (string?)runner.Call(nameof(IProjectService), nameof(GetObjects), objects, options) ?? string.Empty;

        public Task<PrideZa.CheckbotPlugin.Models.ProjectInfo> GetInfo()
            => Task.Run(() => runner.Call(nameof(IProjectService), nameof(GetInfo)).Deserialize<PrideZa.CheckbotPlugin.Models.ProjectInfo>()!);
    }

    private sealed class EventService(PluginRunner runner) : IEventService
    {
        public void Subscribe(IEventListener listener) => runner.Subscribe(listener);
    }

    private sealed class KeyValueStorage(PluginRunner runner) : IKeyValueStorage
    {
        public string? GetValue(string key) => (string?)runner.Call(nameof(IKeyValueStorage), nameof(GetValue), key);

        public void SetValue(string key, string value) => runner.Call(nameof(IKeyValueStorage), nameof(SetValue), key, value);
    }

    private sealed class ApplicationService(PluginRunner runner) : IApplicationService
    {
        public Task<IReadOnlyCollection<SettingsValue>> GetAllSettings()
            => Task.Run(() => (IReadOnlyCollection<SettingsValue>)(runner.Call(nameof(IApplicationService), nameof(GetAllSettings)).Deserialize<List<SettingsValue>>() ?? new List<SettingsValue>()));
    }
}
