using CommandLine;

namespace PrideZa.PluginRunner;

/// <summary>
/// The runner's command line, as the Checkbot host starts it:
/// --port P --class Namespace.Class --communication ID --path plugin.dll
/// </summary>
internal sealed class Arguments
{
    [Option("port", Required = true, HelpText = "Port on 127.0.0.1 where the Checkbot host listens.")]
    public int Port { get; set; }

    [Option("class", Required = true, HelpText = "Full name of the plug-in class.")]
    public string ClassName { get; set; } = string.Empty;

    [Option("communication", Required = true, HelpText = "Id the host gave this plug-in run.")]
    public string CommunicationId { get; set; } = string.Empty;

    [Option("path", Required = true, HelpText = "The plug-in assembly.")]
    public string Path { get; set; } = string.Empty;
}
