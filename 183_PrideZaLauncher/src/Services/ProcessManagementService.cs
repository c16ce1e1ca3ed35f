/*
 * Holds the shared state and helpers of a partial process-management service. These are the path
 * service that resolves module executables, a logger, and SetWindowPos with flag values for
 * raising a window to the top of the z-order without moving or resizing it.
 */
using Diagnostics = System.Diagnostics;
using System.Runtime.InteropServices;
using PrideZa.Diagnostics;
using PrideZa.Launcher.Models;

namespace PrideZa.Launcher.Services
{
    public partial class ProcessManagementService : IProcessManagementService
    {
        #region Dll imports methods

        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int uFlags);

        #endregion

        private readonly IProcessPathService processPathService;
        private readonly IIdeaLogger logger;

        // flag for SetWindowPos
        private const int HWND_TOP = 0;

        /// <summary>
        /// These are Win32 values. NOMOVE and NOSIZE keep the window's current position and size,
        /// and SHOWWINDOW also shows it. They are ORed together, e.g. 0x0002 | 0x0001 | 0x0040 =
        /// 0x0043.
        /// </summary>
        private const int SWP_NOMOVE = 0x0002;
        private const int SWP_NOSIZE = 0x0001;
        private const int SWP_SHOWWINDOW = 0x0040;

        public ProcessManagementService(IProcessPathService processPathService, IIdeaLogger logger)
        {
            this.processPathService = processPathService;
            this.logger = logger;
        }

        private System.Diagnostics.ProcessStartInfo CreateProcessInfo(Module module, string arguments)
        {
            // A null argument becomes an empty string. The shell is used only when there are no
            // arguments; with arguments, the executable is started directly.
            return new System.Diagnostics.ProcessStartInfo(processPathService.GetModulePath(module), arguments ?? string.Empty)
            {
                UseShellExecute = string.IsNullOrEmpty(arguments)
            };
        }
    }
}
