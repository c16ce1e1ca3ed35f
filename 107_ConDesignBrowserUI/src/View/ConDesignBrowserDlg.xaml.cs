/*
 * Closes the proposer dialog with an apply or cancel result, and holds it open while a typology
 * selection in the scene is still running. Both buttons go through Close(bool), which stores
 * Result only if CanClose allows the close. The Closing handler runs the same check for any other
 * close, such as the title-bar button. ShowConDesignBrowserAsync reads Result in its Closed
 * handler to decide whether to apply the selected solution.
 */
using System;
using System.ComponentModel;
using System.Windows;
using PrideZa.Diagnostics.UserEvents;
using ConDesignBrowserUI.ViewModel;
using PrideZa.Diagnostics;

namespace ConDesignBrowserUI.View
{
    /// <summary>
    /// Interaction logic for ConDesignBrowserDlg.xaml
    /// </summary>
    public partial class ConDesignBrowserDlg
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("con.browser.proposedlg", LoggerCreationOptions.NoModelImage);

        /// <summary>
        /// Starts false; a blocked close leaves it unchanged.
        /// </summary>
        public bool Result { get; set; }

        public ConDesignBrowserDlg()
        {
            InitializeComponent();
            this.Result = false;
            this.Name = "ConnectionDesignBrowser";
        }

        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            ideaLogger.LogEventInformation(new NavigationClickEvent("Apply template to the whole typology", "button"), "Connection design proposer", null);

            if (this.DataContext is ConDesignBrowserDlgVM vM && vM.SelectedSolution != null)
            {
                ConDesignBrowserDlgVM.LogTemplateToSeq(vM.SelectedSolution);
            }

            Close(true);
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            ideaLogger.LogEventInformation(new NavigationClickEvent("Cancel", "button"), "Connection design proposer", null);
            Close(false);
        }

        /// <summary>
        /// During a selection, cancels it when the cancel command allows, then permits closing only
        /// if SelectionCommand can execute again; with no selection in progress, closing is always
        /// allowed.
        /// </summary>
        private bool CanClose()
        {
            if (DataContext is ConDesignBrowserDlgVM vM && vM.FilterBar.TypologySelection != null && vM.FilterBar.TypologySelection.SelectionInProgress)
            {
                if (vM.FilterBar.TypologySelection.CancelSelectionCommand.CanExecute(null))
                    vM.FilterBar.TypologySelection.CancelSelectionCommand.Execute(null);
                return vM.FilterBar.TypologySelection.SelectionCommand.CanExecute(null);
            }
            return true;
        }

        private void Close(bool result)
        {
            if (CanClose())
            {
                Result = result;
                Close();
            }
        }
        private void OnClosing(object sender, CancelEventArgs e)
        {
            if (!CanClose())
                e.Cancel = true;
        }

        /// <summary>
        /// Topmost is set on load and cleared here, and nothing in this code sets it back, so the
        /// dialog stays on top only until it first loses activation.
        /// </summary>
        private void MetroWindow_Deactivated(object sender, EventArgs e)
        {
            Topmost = false;
        }
        private void MetroWindow_Loaded(object sender, RoutedEventArgs e)
        {
            Topmost = true;
        }
    }
}
