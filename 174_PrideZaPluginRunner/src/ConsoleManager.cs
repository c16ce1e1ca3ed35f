using System.Runtime.InteropServices;
using PrideZa.Diagnostics;

namespace PrideZa.PluginRunner;

internal sealed class ConsoleManager : IDisposable
{
    private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("checkbot.pluginrunner.consolemanager");

    private bool _consoleAllocated;

    private bool _disposed;

    /// <summary>
    /// Held in a field so the delegate stays reachable while Windows holds a pointer to it. A
    /// collected delegate would crash the process on the next control event.
    /// </summary>
    private Kernel32Native.HandlerRoutineDelegate? _ctrlHandler;

    /// <summary>
    /// Gets a value indicating whether a console is attached.
    /// </summary>
    public bool ConsoleAttached => _consoleAllocated;

    /// <summary>
    /// An event that occurs when the console is being shut down.
    /// </summary>
    public event Action? Shutdown;

    /// <summary>
    /// Initializes a new instance of the <see cref="ConsoleManager"/> class.
    /// Attaches to a parent console or creates a new console, if requested and possible.
    /// </summary>
    /// <param name="createConsole"><see langword="true"/> to create a new console, if necessary; otherwise, <see langword="false"/>.</param>
    public ConsoleManager(bool createConsole)
    {
        _consoleAllocated = AttachOrCreateConsole(createConsole);
        SetConsoleHandler();
    }

    /// <inheritdoc/>
    ~ConsoleManager()
    {
        Dispose();
    }

    /// <inheritdoc/>
    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }

        // Set before freeing so a later call, including one from the finalizer, does nothing.
        _disposed = true;

        if (_consoleAllocated)
        {
            Kernel32Native.FreeConsole();
            _consoleAllocated = false;
        }

        GC.SuppressFinalize(this);
    }

    private void SetConsoleHandler()
    {
        _logger.LogTrace("Attaching console control handler");
        _ctrlHandler = ConsoleCtlrHandler;
        Kernel32Native.SetConsoleCtrlHandler(_ctrlHandler, true);
    }

    private bool ConsoleCtlrHandler(Kernel32Native.CtrlType ctrlType)
    {
        // Returning false passes the event on to the next handler, so Ctrl+Break keeps its default
        // behaviour of ending the process.
        if (ctrlType == Kernel32Native.CtrlType.CTRL_BREAK_EVENT)
        {
            /* this is what ctrl+pause hotkey triggers */
            return false;
        }

        // Ctrl+C, close, logoff and shutdown all raise Shutdown. Returning true stops the default
        // handler from ending the process at this point.
        Shutdown?.Invoke();
        return true;
    }

    private static bool AttachOrCreateConsole(bool createConsole)
    {
        if (AttachToParentConsole())
        {
            return true;
        }

        _logger.LogTrace("Create console is {CreateConsole}", createConsole);

        // When creation is not requested, the runner continues without a console.
        return createConsole && CreateConsole();
    }

    private static bool AttachToParentConsole()
    {
        _logger.LogTrace("Attaching to console of parent process");

        if (Kernel32Native.AttachConsole(Kernel32Native.AttachParentProcess))
        {
            _logger.LogTrace("Successfully attached to console of parent process");
            return true;
        }

        var win32Error = Marshal.GetLastWin32Error();

        // Access denied from AttachConsole means this process already has a console, so it counts
        // as attached.
        if (win32Error == Win32Error.AccessDenied)
        {
            _logger.LogTrace("We already have a console attached");
            return true;
        }

        if (win32Error == Win32Error.InvalidHandle)
        {
            _logger.LogTrace("Parent has no console");
            return false;
        }

        _logger.LogError("AttachConsole failed with error {Win32Error}", win32Error);
        return false;
    }

    private static bool CreateConsole()
    {
        _logger.LogTrace("Creating a console");

        if (!Kernel32Native.AllocConsole())
        {
            var win32Error = Marshal.GetLastWin32Error();
            _logger.LogError("AllocConsole failed with error {Win32Error}", win32Error);
            return false;
        }

        _logger.LogTrace("Successfully created a console");
        return true;
    }
}
