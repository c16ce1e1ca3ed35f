/*
 * Asks the user whether to overwrite an existing connection file, and deletes that file when the
 * answer is Yes so the caller can write a new one.
 */
using System.IO;
using System.Windows;
using PrideZa.ConProjectManager.Properties;

namespace PrideZa.ConProjectManager.Tools
{
    public class ProjectTool
    {
        public static bool ShowRewriteDialog(string ideaConFileName)
        {
            // The main window is made topmost only while the message box is shown; this throws if
            // there is no main window.
            Application.Current.MainWindow.Topmost = true;
            MessageBoxResult resultMessageBox = MessageBox.Show(Resources.MessageBoxRewrite, Resources.ConnectionExist, MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.Cancel, MessageBoxOptions.ServiceNotification);
            Application.Current.MainWindow.Topmost = false;
            if (resultMessageBox == MessageBoxResult.Yes)
            {
                // Deletes before returning true; a failed delete throws instead of returning.
                File.Delete(ideaConFileName);
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
