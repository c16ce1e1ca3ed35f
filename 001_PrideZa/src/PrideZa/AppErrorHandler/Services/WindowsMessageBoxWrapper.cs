using System.Windows;
using PrideZa.AppErrorHandler.Interfaces;

namespace PrideZa.AppErrorHandler.Services
{
    /// <summary>
    /// A service that provides just a simple MessageBox.Show call.
    /// </summary>
    public class WindowsMessageBoxWrapper : IWindowsMessageBoxWrapper
    {
        /// <summary>
        /// Shows warning dialog.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="title">Title.</param>
        public void ShowWarningDialog(string message, string title)
        {
            // A null title falls back to a fixed English text, while an empty string is passed
            // through as given.
            MessageBox.Show(message, title ?? "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// Shows error dialog.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="title">Title.</param>
        public void ShowErrorDialog(string message, string title)
        {
            MessageBox.Show(message, title ?? "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// Shows critical error dialog.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="title">Title.</param>
        public void ShowCriticalDialog(string message, string title = null)
        {
            // This is identical to the error dialog. A critical report has no distinct icon.
            MessageBox.Show(message, title ?? "Error", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }
}
