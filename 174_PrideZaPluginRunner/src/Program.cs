using CommandLine;
using PrideZa;
using PrideZa.CheckbotPlugin;
using PrideZa.Diagnostics;
using System.Net.Http;
using System.Reflection;

namespace PrideZa.PluginRunner;

internal static class Program
{
    private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("checkbot.pluginrunner");

    public static async Task<int> Main(string[] args)
    {
        AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;

        var createConsole = false;

#if DEBUG
        createConsole = true;
#else
        var envVal = Environment.GetEnvironmentVariable("IDEA_PLUGIN_RUNNER_CONSOLE") ?? string.Empty;
        envVal = envVal.Trim().ToLower();
        _logger.LogDebug("IDEA_PLUGIN_RUNNER_CONSOLE = '{EnvConsoleVar}'", envVal);
        createConsole = envVal == "true" || envVal == "yes" || envVal == "1";
#endif

        using var consoleManager = new ConsoleManager(createConsole);

        var pid = Environment.ProcessId;
        _logger.LogInformation("Plugin runner started, pid {Pid}", pid);

        var shutdownTcs = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);

        consoleManager.Shutdown += () =>
        {
            Console.WriteLine("Shutting down...");
            shutdownTcs.TrySetResult();
        };

        IdeaDiagnostics.Init(
            "CheckbotPluginRunner.log",
            consoleManager.ConsoleAttached,
            "https://PUBLIC_KEY@sentry.example/PROJECT_ID",
            false,
            null,
            null,
            true,
            null,
            null,
            null,
            null,
            null);

        try
        {
            Parsed<Arguments>? parsedArguments = new Parser(settings => settings.GetoptMode = true)
                    .ParseArguments<Arguments>(args) as Parsed<Arguments>;

            if (parsedArguments == null)
            {
                return -1;
            }

            var arguments = parsedArguments.Value;

            _logger.LogDebug("Arguments: port {Port}, class name {ClassName}, communication id {CommunicationId}, path {Path}",
                arguments.Port, arguments.ClassName, arguments.CommunicationId, arguments.Path);

            var pluginPath = GetPath(arguments);

            ChangeCurrentDirectory(pluginPath);

            var pluginRequest = new PluginLaunchRequest(
                pluginPath,
                arguments.ClassName);

            _logger.LogInformation("Connecting to Checkbot, port {Port}, communication id {CommunicationId}",
                arguments.Port, arguments.CommunicationId);

            await using var pluginRunner = PluginRunner.Create(arguments.Port, arguments.CommunicationId);

            pluginRunner.PluginStop += () => shutdownTcs.TrySetResult();

            PluginLaunchResponse pluginResponse = await pluginRunner.Launch(pluginRequest);

            var plugin = pluginResponse.Plugin;

            _logger.LogInformation("Starting plugin thread");

            var exceptionThrown = false;

            var pluginThread = new Thread(() =>
            {
                try
                {
                    plugin.Entrypoint(pluginRunner);
                    _logger.LogInformation("Plugin exited");
                }
                catch (Exception e)
                {
                    exceptionThrown = true;
                    _logger.LogError("Plugin crashed", e);
                }

                shutdownTcs.TrySetResult();

            }) { Name = "PluginMainThread" };

            // Try: where there is no COM (Linux), a thread has no apartment and setting one throws.
            pluginThread.TrySetApartmentState(IsSTA(plugin) 
                ? ApartmentState.STA : ApartmentState.MTA);
            pluginThread.Start();

            _logger.LogInformation("Plugin thread started, managed thread id {ManagedThreadId}", 
                pluginThread.ManagedThreadId);

            await shutdownTcs.Task;

            _logger.LogInformation("Received stop request, waiting for plugin thread to exit");

            if (pluginThread.Join(5000))
            {
                _logger.LogInformation("Plugin thread terminated");
            }
            else
            {
                _logger.LogInformation("Plugin thread did not terminate in time");
                return -3;
            }

            return exceptionThrown ? -2 : 0;
        }
        catch (Exception e)
        {
            _logger.LogCritical("Exception occured", e);
            return -2;
        }
        finally
        {
            _logger.LogInformation("Plugin runner ending, pid {Pid}", pid);
        }
    }

    private static string GetPath(Arguments arguments)
    {
        var path = Path.GetFullPath(arguments.Path);

        if (!File.Exists(path))
        {
            _logger.LogError("Plugin file '{Path}' does not exist", path);
            throw new FileNotFoundException();
        }

        return path;
    }

    private static void ChangeCurrentDirectory(string path)
    {
        var directoryPath = Path.GetDirectoryName(path);

        if (directoryPath is not null)
        {
            _logger.LogDebug("Changing current directory to '{Path}'", directoryPath);
            Directory.SetCurrentDirectory(directoryPath);
        }
    }

    private static bool IsSTA(IPlugin plugin)
    {
        var entrypointMethodInfo = plugin.GetType().GetMember(nameof(plugin.Entrypoint)).FirstOrDefault();
        if (entrypointMethodInfo is null)
        {
            return false;
        }
        return Attribute.GetCustomAttribute(entrypointMethodInfo, typeof(STAThreadAttribute)) is STAThreadAttribute;
    }

    private static void TaskScheduler_UnobservedTaskException(object? sender, UnobservedTaskExceptionEventArgs e)
    {
        _logger.LogError("Unobserved task exception", e);
    }

    private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        _logger.LogError("Unhandled exception", e);
    }
}
