/*
 * Binds the kernel32 console calls that attach to, create and free a console and that register a
 * control handler, plus the Win32 error codes read after a failed attach. The first three imports
 * set the last error, so Marshal.GetLastWin32Error reports why a call failed.
 */
using System.Runtime.InteropServices;

namespace PrideZa.PluginRunner;

internal static class Kernel32Native
{
    internal enum CtrlType
    {
        CTRL_C_EVENT = 0,
        CTRL_BREAK_EVENT = 1,
        CTRL_CLOSE_EVENT = 2,
        CTRL_LOGOFF_EVENT = 5,
        CTRL_SHUTDOWN_EVENT = 6,
    }

    /// <summary>
    /// Passing -1 to AttachConsole selects the parent process's console.
    /// </summary>
    internal const int AttachParentProcess = -1;

    [DllImport("kernel32.dll", EntryPoint = "AttachConsole", SetLastError = true)]
    internal static extern bool AttachConsole(int dwProcessId);

    [DllImport("kernel32.dll", EntryPoint = "AllocConsole", SetLastError = true)]
    internal static extern bool AllocConsole();

    [DllImport("kernel32.dll", EntryPoint = "FreeConsole", SetLastError = true)]
    internal static extern bool FreeConsole();

    /// <summary>
    /// Native code keeps only a pointer to this delegate, so the delegate object must stay
    /// referenced while it is registered.
    /// </summary>
    internal delegate bool HandlerRoutineDelegate(CtrlType ctrlType);

    [DllImport("kernel32", EntryPoint = "SetConsoleCtrlHandler")]
    internal static extern bool SetConsoleCtrlHandler(
        HandlerRoutineDelegate handler,
        bool add);
}

internal static class Win32Error
{
    //https://docs.microsoft.com/en-us/windows/win32/debug/system-error-codes--0-499-
    internal const int AccessDenied = 5;
    /// <summary>
    /// AttachConsole fails with 6 when the parent has no console.
    /// </summary>
    internal const int InvalidHandle = 6;
}
