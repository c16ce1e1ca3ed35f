using System;
using System.Windows;
using System.Windows.Interop;

namespace SyneLin.ImportUI
{
    public partial class ProgressSplashWindow
    {
        /// <summary>
        /// Makes the native window of the given handle (the calling program's) the owner of the WPF
        /// window; no handle leaves it without an owner.
        /// </summary>
        private static void SetOwnerWindow(Window window, IntPtr ownerHandle)
        {
            if (ownerHandle != IntPtr.Zero)
            {
                new WindowInteropHelper(window).Owner = ownerHandle;
            }
        }
    }
}
