/*
 * Code-behind for a modal dialog whose OK button can be blocked by an optional validation
 * callback. On OK, the callback runs first, and any non-empty message it returns is shown in an
 * error box while the window stays open. Otherwise DialogResult is set to true and the window
 * closes. Cancel sets DialogResult to false and closes, and disposing only drops the callback
 * reference.
 */
using GALVENO.UI.Common.Dialogs.Metro;
using System;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.MprlEditor.View.Commands
{
    public partial class MprlCommandWindow : MetroDialogWindow, IDisposable
    {
        private bool disposed = false;
        private Func<string> onValidateBeforeClosing;

        public MprlCommandWindow(Func<string> onValidateBeforeClosing = null)
        {
            InitializeComponent();
            btnOK.Content = "OK";
            btnCancel.Content = GALVENO.UI.Common.Properties.AppStrings.Cancel;
            this.onValidateBeforeClosing = onValidateBeforeClosing;
        }

        private void OnCancel(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void OnOK(object sender, RoutedEventArgs e)
        {
            if (onValidateBeforeClosing != null)
            {
                string message = onValidateBeforeClosing();
                // A null or empty message means validation passed; any other text stops the close.
                if (!string.IsNullOrEmpty(message))
                {
                    MessageBox.Show(this, message, Title, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
            DialogResult = true;
            Close();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    onValidateBeforeClosing = null;
                }

                disposed = true;
            }
        }
    }
}
