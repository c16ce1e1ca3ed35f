/*
 * Dialog window whose button set is chosen at construction and whose close can be vetoed by its
 * data context. OK and Cancel set DialogResult to true or false and then call Close. When
 * OnClosing handles the Closing event, it asks an ICommitable data context to commit. A false
 * result from Commit cancels the close, so the window stays open. Data contexts that are not
 * ICommitable close without any check.
 */
using SyneLin.Controls;
using SyneLin.TemplateFileManagerUI.Properties;
using SyneLin.TemplateFileManagerUI.VM;
using PrideZa.Diagnostics;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace SyneLin.TemplateFileManagerUI
{
    public partial class TemplateFileMngWindow : Window
    {
        /// <summary>
        /// Trace entries are written at the start and end of OnClosing, which brackets the time
        /// spent in Commit.
        /// </summary>
        IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("common.gui.view.templatemanager", LoggerCreationOptions.Default);

        public enum Buttons { BTN_OK_CANCEL, BTN_CLOSE, BTN_APLY_CANCEL }

        public TemplateFileMngWindow(Buttons buttons)
        {
            InitializeComponent();

            // In BTN_CLOSE the OK button is collapsed, so Cancel, relabelled Close, is the only
            // button that ends the dialog.
            switch (buttons)
            {
                case Buttons.BTN_OK_CANCEL:
                    btnOK.Content = Properties.Resources.OK;
                    btnOK.Focus();
                    btnCancel.Content = Properties.Resources.Cancel;
                    break;

                case Buttons.BTN_CLOSE:
                    btnOK.Visibility = Visibility.Collapsed;
                    btnCancel.Content = Properties.Resources.Close;
                    break;

                case Buttons.BTN_APLY_CANCEL:
                    btnOK.Content = Properties.Resources.AplyTemplate;
                    btnOK.Focus();
                    btnCancel.Content = Properties.Resources.Cancel;
                    break;
            }
        }
        private void OnCancel(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }

        private void OnOK(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            ideaLogger.LogTrace("OnClosing start");
            ICommitable commitable = DataContext as ICommitable;
            if (commitable != null)
            {
                // The veto applies to every close path, including OK, Cancel and the title-bar
                // close.
                e.Cancel = !commitable.Commit();
            }
            ideaLogger.LogTrace("OnClosing end");
        }
    }
}
