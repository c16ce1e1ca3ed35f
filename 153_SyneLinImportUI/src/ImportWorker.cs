using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;

namespace SyneLin.ImportUI
{
    /// <summary>
    /// Runs an importer's background worker while the progress splash is shown: the worker's
    /// progress reports go to the splash, and the splash closes when the worker completes. Run
    /// returns at once; the importer waits for its own completion handler.
    /// </summary>
    public class ImportWorker
    {
        public void Run(object importer, BackgroundWorker worker, Uri icon, CultureInfo culture)
        {
            if (culture != null)
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }
            worker.ProgressChanged += SplashWndController.OnProgressChanged;
            worker.RunWorkerCompleted += (s, e) => SplashWndController.CloseSplash();
            SplashWndController.ShowSplash(string.Empty, string.Empty, IntPtr.Zero);
            worker.RunWorkerAsync(importer);
        }
    }
}
