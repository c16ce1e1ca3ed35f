using System.Runtime.InteropServices;

namespace System.Windows.Forms
{
    /// <summary>
    /// The DPI modes of Application.SetHighDpiMode, which WinForms has from .NET Core 3.0 on; this
    /// plug-in is built for .NET Framework 4.8 here, whose WinForms lacks them.
    /// </summary>
    public enum HighDpiMode
    {
        DpiUnaware = 0,
        SystemAware = 1,
        PerMonitor = 2,
        PerMonitorV2 = 3,
        DpiUnawareGdiScaled = 4
    }

    internal static class ApplicationHighDpiModeExtensions
    {
        [DllImport("user32.dll")]
        private static extern bool SetProcessDPIAware();

        extension(Application)
        {
            /// <summary>
            /// Makes the process DPI aware on Windows (system-wide awareness for every mode but
            /// DpiUnaware); elsewhere there is nothing to set and false is returned.
            /// </summary>
            public static bool SetHighDpiMode(HighDpiMode highDpiMode)
            {
                if (Environment.OSVersion.Platform != PlatformID.Win32NT || highDpiMode == HighDpiMode.DpiUnaware)
                {
                    return false;
                }

                return SetProcessDPIAware();
            }
        }
    }
}
