using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace GALVENO.UI.Common.Controls
{
	/// <summary>
	/// Window helpers over the native window.
	/// </summary>
	public static class WindowExtensions
	{
		private const int GWL_STYLE = -16;
		private const int WS_SYSMENU = 0x80000;

		[DllImport("user32.dll", SetLastError = true)]
		private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

		[DllImport("user32.dll")]
		private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

		/// <summary>
		/// Removes the system menu (and with it the title bar's icon and buttons); the window's
		/// handle must exist already.
		/// </summary>
		public static void HideSysMenu(this Window window)
		{
			var hwnd = new WindowInteropHelper(window).Handle;
			SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~WS_SYSMENU);
		}
	}
}
