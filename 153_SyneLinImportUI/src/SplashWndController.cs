/*
 * Shows, updates and closes one shared progress splash window from any thread. ShowSplash starts a
 * dedicated STA thread that builds the window and runs it modally, then waits until the window
 * object exists before returning. A static field holds the window and is guarded by a
 * reader-writer lock. Creating and closing the window take the write lock, while progress updates
 * take the read lock and do nothing when no window is open. Updates reach the window through its
 * own setters, which post to its dispatcher.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Interop;

namespace SyneLin.ImportUI
{
    public class SplashWndController
    {
        private static ProgressSplashWindow splashWnd = null;
        private static ReaderWriterLockSlim windowLock = new ReaderWriterLockSlim();

        public static void ShowSplash(string msg1, string msg2, Window owner = null)
        {
            // A null owner leaves the handle as IntPtr.Zero, so the splash gets no owner window.
            IntPtr hWnd = IntPtr.Zero;
            if (owner != null)
            {
                WindowInteropHelper wndir = new WindowInteropHelper(owner);
                hWnd = wndir.Handle;
            }
            ShowSplash(msg1, msg2, hWnd);
        }

        public static void ShowSplash(string msg1, string msg2, IntPtr ownerHandle)
        {
            windowLock.EnterWriteLock();
            System.Threading.ManualResetEventSlim mre = new ManualResetEventSlim(false);
            try
            {
                // A second call while a splash is already open is ignored.
                if (splashWnd != null)
                    return;

                Thread th = new Thread(new ParameterizedThreadStart(delegate (object data)
                {
                    splashWnd = new ProgressSplashWindow(msg1, msg2, false, ownerHandle);
                    // Signalled before ShowDialog because ShowDialog blocks this thread until the
                    // window closes; waiting on it guarantees splashWnd is assigned before
                    // BringOnTop runs below.
                    mre.Set();
                    splashWnd.ShowDialog();
                }));
                // WPF windows need a single-threaded apartment thread.
                th.SetApartmentState(ApartmentState.STA);
                th.Start();
                mre.Wait();
                splashWnd.BringOnTop();
            }
            finally
            {
                windowLock.ExitWriteLock();
                mre.Dispose();
            }
        }

        public static bool IsOpen
        {
            get
            {
                windowLock.EnterReadLock();
                try
                {
                    return splashWnd != null;
                }
                finally
                {
                    windowLock.ExitReadLock();
                }
            }
        }


        public static void CloseSplash()
        {
            windowLock.EnterWriteLock();
            try
            {
                if (splashWnd == null)
                    return;

                // Invoke runs synchronously at Send priority, so the window is closed and the
                // field cleared before the write lock is released; closing ends ShowDialog and
                // lets the splash thread finish.
                splashWnd.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new System.Windows.Threading
                    .DispatcherOperationCallback(
                    delegate (object e)
                    {
                        splashWnd.Close();
                        splashWnd = null;
                        return null;
                    }
                    ), null);
            }
            finally
            {
                windowLock.ExitWriteLock();
            }
        }

        public static void OnProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            windowLock.EnterReadLock();
            try
            {
                if (splashWnd == null)
                    return;

                // A progress report without UserState shows an empty message.
                string message = e.UserState != null ? e.UserState.ToString() : string.Empty;
                splashWnd.SetProgressMessage(message);
            }
            finally
            {
                windowLock.ExitReadLock();
            }
        }

        public static void SetCurrentState(string message, double percent)
        {
            // percent is a fraction: 0.425 truncates to 42, giving for example "Importing 42%".
            int percentInt = (int)(percent * 100);
            SetCurrentState(string.Format("{0} {1}%", message, percentInt));
        }

        public static void SetCurrentState(string message)
        {
            windowLock.EnterReadLock();
            try
            {
                if (splashWnd == null)
                    return;

                splashWnd.SetProgressMessage(message);
                splashWnd.BringOnTop();
            }
            finally
            {
                windowLock.ExitReadLock();
            }
        }
    }
}
