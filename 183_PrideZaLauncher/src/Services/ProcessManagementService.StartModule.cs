using PrideZa.Diagnostics;
using PrideZa.Launcher.Models;

namespace PrideZa.Launcher.Services
{
    public partial class ProcessManagementService
    {
        /// <summary>
        /// Starts the module's executable (its path from IProcessPathService) with the arguments
        /// and brings its window to the top once it has one.
        /// </summary>
        public void StartModule(Module module, string? arguments = null)
        {
            System.Diagnostics.ProcessStartInfo startInfo = CreateProcessInfo(module, arguments);
            logger.LogInformation($"Starting module {module}: '{startInfo.FileName}' {startInfo.Arguments}");
            using (System.Diagnostics.Process? process = System.Diagnostics.Process.Start(startInfo))
            {
                if (process != null && process.MainWindowHandle != IntPtr.Zero)
                {
                    SetWindowPos(process.MainWindowHandle, HWND_TOP, 0, 0, 0, 0, SWP_NOMOVE | SWP_NOSIZE | SWP_SHOWWINDOW);
                }
            }
        }
    }
}
