/*
 * Starts the Avalonia desktop application under en-US culture, then chooses what to show from the
 * command-line arguments: a simulation window, one of three preview windows, or the headless run
 * in GuiFlow. The lifetime shuts down only on an explicit call, so each path arranges its own
 * Shutdown. Window paths call it when their window closes, and the headless path calls it in
 * GuiFlow's finally block. Before choosing, the Avalonia dialog service and progress-window
 * starter are placed in static hooks, so worker code that runs later uses them.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Logging;
using Avalonia.Threading;
using SolverMc;
using SolverM.Worker;

namespace SolverM.AvaloniaUi;

// Vstupní bod SolverM.AvaloniaUi.
internal static class GuiMain
{
    public static int Run(string[] args)
    {
        // Sets both the default for new threads and the current thread, so number formatting and
        // parsing follow en-US whatever the OS locale. The false argument ignores user overrides
        // of that culture.
        System.Globalization.CultureInfo.DefaultThreadCurrentCulture = new System.Globalization.CultureInfo("en-US", false);
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US", false);
        return AppBuilder.Configure<GuiApp>()
            .UsePlatformDetect()
            .WithInterFont()
            .LogToTrace(LogEventLevel.Warning)
            .StartWithClassicDesktopLifetime(args);
    }
}

internal sealed class GuiApp : Avalonia.Application
{
    public override void Initialize()
    {
        Styles.Add(new Avalonia.Themes.Fluent.FluentTheme());
    }

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            // Shutdown až explicitně (viz GuiFlow.RunAsync).
            desktop.ShutdownMode = ShutdownMode.OnExplicitShutdown;

            // Swap vrstvy dialogů na Avalonia:
            SolverMc.Ui.Current = new AvaloniaUiService();
            // Avalonia okno s průběhem běhu.
            NewCommunication.ShowUiStarter = ProgressWindow.StartUi;

            // Null arguments become an empty array, which falls through to the headless run.
            var args = desktop.Args ?? Array.Empty<string>();

            // Arguments match in any position and in any case. RunEvnoroDll wins over any Preview
            // argument.
            if (args.Any(a => string.Equals(a, "RunEvnoroDll", StringComparison.OrdinalIgnoreCase)))
            {
                // RunEvnoroDll: rovnou panel simulace; zavřením okna se proces ukončí.
                var dw = new EvnoroWindow(true);
                dw.Closed += (s, e) => desktop.Shutdown(0);
                dw.Show();
            }
            else if (args.Any(a => a.StartsWith("Preview", StringComparison.OrdinalIgnoreCase)))
            {
                Window win;
                // PreviewInput wins over PreviewEvnoroRun. Any other argument starting with
                // "Preview" opens the progress window.
                if (args.Any(a => string.Equals(a, "PreviewInput", StringComparison.OrdinalIgnoreCase)))
                {
                    win = new InputWindow(Array.Empty<string>());
                }
                else if (args.Any(a => string.Equals(a, "PreviewEvnoroRun", StringComparison.OrdinalIgnoreCase)))
                {
                    var evnoro = new EvnoroWindow(false);
                    // The preview windows fill themselves with sample content only after they have
                    // opened.
                    evnoro.Opened += (s, e) => evnoro.SeedPreview();
                    win = evnoro;
                }
                else
                {
                    // Runs with a token that is never cancelled, so the preview cannot be stopped
                    // from code.
                    var pw = new ProgressWindow(CancellationToken.None, new(), new());
                    pw.Opened += (s, e) => pw.SeedPreview();
                    win = pw;
                }
                win.Closed += (s, e) => desktop.Shutdown(0);   // jinak zůstane proces viset
                win.Show();
            }
            else
            {
                // Posting defers the headless run until initialization has finished. The returned
                // task is not awaited, and RunAsync handles its own errors and shutdown.
                Dispatcher.UIThread.Post(() => GuiFlow.RunAsync(desktop, args));
            }
        }

        base.OnFrameworkInitializationCompleted();
    }
}

// Headless start bez Solver panelu; po dokončení se aplikace ukončí.
internal static class GuiFlow
{
    /// <summary>
    /// Runs the headless manager on the thread pool and receives two strings through callbacks.
    /// When the first is "pause" and a working folder was reported, it writes end.option0 through
    /// WriteContext if that file exists. It then polls once a second for end.option and deletes
    /// both files once it appears. Any exception, including the one thrown on Ctrl+C while polling,
    /// is shown in an error dialog. The finally block always detaches the handler, resets the
    /// logger and shuts the application down.
    /// </summary>
    public static async Task RunAsync(IClassicDesktopStyleApplicationLifetime desktop, string[] cmdArgs)
    {
        // Ctrl+C v konzoli -> kooperativní stop supervizoru.
        var cts = new CancellationTokenSource();
        ConsoleCancelEventHandler h = (s, e) =>
        {
            // Cancelling the console event keeps the process alive, so the run stops cooperatively
            // and the finally block still runs.
            e.Cancel = true;
            if (!cts.IsCancellationRequested) cts.Cancel();
        };
        Console.CancelKeyPress += h;
        try
        {
            var args = new List<string>(cmdArgs);
            string debugOutput = null, wf = null;

            // Headless start — BEZ Solver panelu.
            await Task.Run(() => HeadlessManager.RunManagerAsync(cts, args, v => debugOutput = v, v => wf = v));

            if (string.Equals(debugOutput, "pause", StringComparison.OrdinalIgnoreCase) && wf != null)
            {
                var w0 = Path.Combine(wf, "end.option0");
                if (File.Exists(w0))
                    LibFunctions.WriteContext(wf, File.ReadAllText(w0, Arguments.bool_coding));
                while (true)
                {
                    // Ctrl+C during the wait ends the loop through the catch block, so the two
                    // option files are not deleted.
                    if (cts.IsCancellationRequested) throw new Exception("Program is canceled.");
                    if (File.Exists(Path.Combine(wf, "end.option")))
                        break;
                    await Task.Delay(1000);
                }
                File.Delete(Path.Combine(wf, "end.option0"));
                File.Delete(Path.Combine(wf, "end.option"));
            }
        }
        catch (Exception ex)
        {
            var msg = LibGlob.getExceptionContext(ex, true);
            await MessageDialog.ShowAsync(desktop.MainWindow, msg, "Error", SolverMc.UiButtons.Ok, SolverMc.UiIcon.Error);
        }
        finally
        {
            Console.CancelKeyPress -= h;
            // Uvolnit Logger.
            LibFunctions.ResetLogger();
            desktop.Shutdown();
        }
    }
}
