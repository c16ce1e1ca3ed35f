using System;
using System.IO;
using System.Runtime.InteropServices;
using Avalonia.Controls;

namespace SolverM.AvaloniaUi
{
    /// <summary>
    /// Progress of a run on the window's taskbar button (Windows' taskbar list); on other
    /// systems there is no such button and the calls do nothing.
    /// </summary>
    internal static class WindowsTaskbar
    {
        [ComImport, Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        private interface ITaskbarList3
        {
            void HrInit();
            void AddTab(IntPtr hwnd);
            void DeleteTab(IntPtr hwnd);
            void ActivateTab(IntPtr hwnd);
            void SetActiveAlt(IntPtr hwnd);
            void MarkFullscreenWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.Bool)] bool fullscreen);
            void SetProgressValue(IntPtr hwnd, ulong completed, ulong total);
            void SetProgressState(IntPtr hwnd, int flags);
        }

        [ComImport, Guid("56fdf344-fd6d-11d0-958a-006097c9a090"), ClassInterface(ClassInterfaceType.None)]
        private class TaskbarList { }

        private const int TBPF_NOPROGRESS = 0, TBPF_INDETERMINATE = 1, TBPF_NORMAL = 2;
        private static ITaskbarList3 list;

        private static bool TryGet(Window w, out ITaskbarList3 tb, out IntPtr hwnd)
        {
            tb = null;
            hwnd = IntPtr.Zero;
            if (!OperatingSystem.IsWindows()) return false;
            hwnd = w?.TryGetPlatformHandle()?.Handle ?? IntPtr.Zero;
            if (hwnd == IntPtr.Zero) return false;
            try
            {
                if (list == null)
                {
                    list = (ITaskbarList3)new TaskbarList();
                    list.HrInit();
                }
                tb = list;
                return true;
            }
            catch (COMException)
            {
                return false;
            }
        }

        public static void SetProgressValue(Window w, double value, double max)
        {
            if (!TryGet(w, out ITaskbarList3 tb, out IntPtr h)) return;
            tb.SetProgressState(h, TBPF_NORMAL);
            tb.SetProgressValue(h, (ulong)Math.Max(0, Math.Min(value, max)), (ulong)Math.Max(1, max));
        }

        public static void SetProgressIndeterminate(Window w)
        {
            if (TryGet(w, out ITaskbarList3 tb, out IntPtr h)) tb.SetProgressState(h, TBPF_INDETERMINATE);
        }

        public static void ClearProgress(Window w)
        {
            if (TryGet(w, out ITaskbarList3 tb, out IntPtr h)) tb.SetProgressState(h, TBPF_NOPROGRESS);
        }

        /// <summary>
        /// Gives the window the program's icon (an .ico beside the program named like it); false
        /// when there is none.
        /// </summary>
        public static bool TrySetWindowIconFromExe(Window w)
        {
            try
            {
                string exe = Environment.ProcessPath;
                if (string.IsNullOrEmpty(exe)) return false;
                string ico = Path.Combine(Path.GetDirectoryName(exe), Path.GetFileNameWithoutExtension(exe) + ".ico");
                if (!File.Exists(ico)) return false;
                w.Icon = new WindowIcon(ico);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
