/*
 * Modal dialog frame shared by the gallery dialogs. The Buttons value chosen at construction
 * decides whether it offers OK and Cancel or just Close. The buttons set DialogResult and close
 * the window. When the closing handler runs and the DataContext implements ICommitable, a failed
 * Commit keeps the window open.
 */
using GALVENO.UI.Common.Dialogs.Metro;
using System.Windows;
using SyneLin.TemplateFileManagerUI.VM;
using System.ComponentModel;
using PrideZa.Diagnostics;
using SyneLin.PictureGallery.Properties;

namespace SyneLin.PictureGallery.View
{
    /// <summary>
    /// Interaction logic for PictureGalleryWindow.xaml
    /// </summary>
    public partial class PictureGalleryWindow : MetroDialogWindow
    {
        /// <summary>
        /// One static logger shared by every instance of the window.
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("common.gui.view.picturegallery");

        public enum Buttons
        {
            BTN_OK_CANCEL,
            BTN_CLOSE
        }

        public PictureGalleryWindow(Buttons buttons)
        {
            InitializeComponent();
            // With BTN_CLOSE the OK button is collapsed and Cancel shows Close, so the only button
            // result is false.
            switch (buttons)
            {
                case Buttons.BTN_OK_CANCEL:
                    btnOK.Content = Properties.Resources.OK;
                    btnCancel.Content = Properties.Resources.Cancel;
                    break;
                case Buttons.BTN_CLOSE:
                    btnOK.Visibility = Visibility.Collapsed;
                    btnCancel.Content = Properties.Resources.Close;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Hides the base method with the new keyword and only forwards to it.
        /// </summary>
        public new bool? ShowDialog()
        {
            return base.ShowDialog();
        }

        private void OnCancel(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }

        private void OnOK(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            this.Close();
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            ideaLogger.LogTrace("OnClosing start");
            ICommitable commitable = this.DataContext as ICommitable;
            if (commitable != null)
            {
                // Commit returning false cancels the close, so the dialog stays open with the
                // user's changes.
                e.Cancel = !commitable.Commit();
            }
            ideaLogger.LogTrace("OnClosing end");
        }
    }
}
