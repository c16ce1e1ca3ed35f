// Example of the Checkbot host (an outside program) in a plug-in run: it listens on 127.0.0.1,
// starts the plug-in runner naming the plug-in class, accepts its launch request, answers its
// service calls from a small example project and sends one EventOpenCheckApplication once the
// plug-in subscribes. Every message it gets is printed as "host got: <json>".
//   dotnet CheckbotHost.dll <PrideZa.PluginRunner.dll> <plugin.dll> <plugin class> [storage.json] [seconds]
// storage.json: the host's key-value storage for the plug-in (a JSON object of strings);
// seconds (default 30): after that long the host sends Stop. Exit code: the runner's.
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml.Serialization;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;

var runnerPath = args[0];
var pluginPath = args[1];
var className = args[2];
var storage = args.Length > 3 && File.Exists(args[3])
    ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(args[3]))!
    : new Dictionary<string, string>();
var stopAfter = TimeSpan.FromSeconds(args.Length > 4 ? int.Parse(args[4]) : 30);
var communicationId = Guid.NewGuid().ToString();

var listener = new TcpListener(IPAddress.Loopback, 0);
listener.Start();
var port = ((IPEndPoint)listener.LocalEndpoint).Port;

var runner = Process.Start(new ProcessStartInfo("dotnet")
{
    ArgumentList = { runnerPath, "--port", port.ToString(), "--class", className, "--communication", communicationId, "--path", pluginPath },
    UseShellExecute = false,
})!;

var acceptTask = listener.AcceptTcpClientAsync();
if (await Task.WhenAny(acceptTask, runner.WaitForExitAsync()) != acceptTask)
{
    Console.WriteLine($"host: runner ended without connecting, exit code {runner.ExitCode}");
    return runner.ExitCode;
}

using var client = acceptTask.Result;
var stream = client.GetStream();
var reader = new StreamReader(stream, Encoding.UTF8);
var writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true };
void Send(JsonObject message) { lock (writer) writer.WriteLine(message.ToJsonString()); }

var stopTimer = new Timer(_ => { try { Send(new JsonObject { ["Type"] = "Stop" }); } catch (Exception) { } }, null, stopAfter, Timeout.InfiniteTimeSpan);

string? line;
while ((line = await reader.ReadLineAsync()) != null)
{
    Console.WriteLine("host got: " + line);
    var message = JsonNode.Parse(line)!.AsObject();
    switch ((string?)message["Type"])
    {
        case "Hello":
            if ((string?)message["CommunicationId"] != communicationId)
            {
                Console.WriteLine("host: unknown communication id");
                client.Close();
            }
            break;
        case "Launch":
            Send(new JsonObject { ["Type"] = (string?)message["ClassName"] == className ? "LaunchAccepted" : "LaunchRefused" });
            break;
        case "Subscribe":
            Send(new JsonObject
            {
                ["Type"] = "Event",
                ["Event"] = "EventOpenCheckApplication",
                ["Data"] = new JsonObject { ["ModelObject"] = new JsonObject { ["Type"] = 1, ["Id"] = 1 } },
            });
            break;
        case "Call":
            Send(new JsonObject { ["Type"] = "Result", ["Id"] = (int)message["Id"]!, ["Result"] = Answer((string)message["Service"]!, (string)message["Method"]!, message["Args"]!.AsArray()) });
            break;
    }
}

await runner.WaitForExitAsync();
stopTimer.Dispose();
Console.WriteLine($"host: runner exited with {runner.ExitCode}");
return runner.ExitCode;

JsonNode? Answer(string service, string method, JsonArray callArgs)
{
    switch (service + "." + method)
    {
        case "IProjectService.GetObjects":
            return JsonValue.Create(ExampleModelXml());
        case "IProjectService.GetInfo":
            return new JsonObject { ["Name"] = "Example project", ["Description"] = "one connection" };
        case "IKeyValueStorage.GetValue":
            return storage.TryGetValue((string)callArgs[0]!, out var value) ? JsonValue.Create(value) : null;
        case "IKeyValueStorage.SetValue":
            storage[(string)callArgs[0]!] = (string)callArgs[1]!;
            return null;
        case "IApplicationService.GetAllSettings":
            return new JsonArray(new JsonObject { ["Key"] = "Units", ["Value"] = "mm" });
        default:
            return null;
    }
}

// The example project: an open model with one connection point (id 1).
static string ExampleModelXml()
{
    var container = new OpenModelContainer { OpenModel = new OpenModel() };
    container.OpenModel.ConnectionPoint.Add(new ConnectionPoint { Id = 1, Name = "CON1" });
    using var text = new StringWriter();
    new XmlSerializer(typeof(OpenModelContainer)).Serialize(text, container);
    return text.ToString();
}
