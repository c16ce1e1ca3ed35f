/*
 * Listens for a named, registered window message and asks the allowed-modules updater to refresh
 * each time it arrives. The message name comes from the cross-process communication service.
 * Register must be called with a visual that already has a window. Register turns the name into a
 * message id and hooks the window procedure. The hook then starts the refresh without awaiting it.
 */
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.AsyncTools;
using PrideZa.License.Tools;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.Launcher.Services;

public class LicenseStatusChangedBroadcastReceiver : ILicenseStatusChangedBroadcastReceiver
{
    [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
    private static extern uint RegisterWindowMessage(string lpString);

    private readonly ICrossProcessCommunication crossProcessCommunication;
    private readonly IAllowedModulesUpdater allowedModulesUpdater;
    /// <summary>
    /// Stays zero until Register runs. RegisterWindowMessage gives every process that registers the
    /// same name the same id, so the sender and this receiver agree on it.
    /// </summary>
    private uint licenseMessageId;

    public LicenseStatusChangedBroadcastReceiver(ICrossProcessCommunication crossProcessCommunication,
        IAllowedModulesUpdater allowedModulesUpdater)
    {
        this.crossProcessCommunication = crossProcessCommunication;
        this.allowedModulesUpdater = allowedModulesUpdater;
    }

    public void Register(Visual visualComponent)
    {
        licenseMessageId = RegisterWindowMessage(crossProcessCommunication.LicenseChangeBroadcastMessageName);
        // The cast yields null if the visual is not yet hosted in a window. In that case no hook
        // is added and broadcasts are not received.
        var source = PresentationSource.FromVisual(visualComponent) as HwndSource;
        source?.AddHook(WndProc);
    }

    private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
    {
        if (msg == licenseMessageId)
        {
            // The refresh is started without awaiting it, so the window procedure returns at once
            // instead of waiting for it.
            HandleLicenseChangedBroadcastAsync(hwnd, msg, wParam, lParam).FireAndForget();
        }

        // Returning zero and leaving handled false lets later hooks and the default window
        // procedure still process every message, including this one.
        return IntPtr.Zero;
    }

    private async Task HandleLicenseChangedBroadcastAsync(nint hwnd, int msg, nint wParam, nint lParam, CancellationToken cancellationToken = default)
    {
        ideaLogger.LogDebug(
            "Received license changed broadcast (msg = {Msg}, wParam = {WParam}, lParam = {LParam}.", msg, wParam, lParam);
        await allowedModulesUpdater.RefreshAsync(false, cancellationToken);
    }

    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("launcher.app.license", LoggerCreationOptions.CreateAlways);
}
