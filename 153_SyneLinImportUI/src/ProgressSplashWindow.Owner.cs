using System;
using System.Windows;
using System.Windows.Interop;

namespace SyneLin.ImportUI
{
    public partial class ProgressSplashWindow
    {
        /// <summary>
        /// Makes the native window of the handle the owner of the window (none for IntPtr.Zero).
        /// </summary>
        private static void SetOwnerWindow(Window window, IntPtr ownerHandle)
        {
            new WindowInteropHelper(window).Owner = ownerHandle;
        }
    }
}
