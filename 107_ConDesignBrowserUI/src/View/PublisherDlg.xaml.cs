/*
 * Dialog window that reports how it was closed through Result, which starts false and is set just
 * before the window closes. The cancel button logs a navigation click and closes with false.
 * CanClose gates both the programmatic close and the Closing handler, and since it returns true,
 * neither path currently blocks closing.
 */
using System.ComponentModel;
using System.Windows;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;

namespace ConDesignBrowserUI.View
{
    /// <summary>
    /// Interaction logic for PublisherDlg.xaml
    /// </summary>
    public partial class PublisherDlg : MahApps.Metro.Controls.MetroWindow
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.publisherdlg");

        public PublisherDlg()
        {
            InitializeComponent();

            this.Result = false;
        }

        public bool Result { get; set; }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            ideaLogger.LogEventInformation(new NavigationClickEvent("Cancel", "button"), "PublisherDlg");
            Close(false);
        }

        private bool CanClose()
        {
            return true;
        }

        private void Close(bool result)
        {
            if (CanClose())
            {
                // Result is assigned before Close() so the value is already in place when closing
                // events run and when the caller reads it afterwards.
                Result = result;
                Close();
            }
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            if (!CanClose())
                e.Cancel = true;
        }
    }
}
