/*
 * A modal dialog that shows a WsLibItemVM's properties, with optional Save and Reset buttons. Each
 * of those buttons is collapsed when its callback is null, and a click only forwards to the
 * callback without closing the dialog. The view model becomes the DataContext in OnLoaded rather
 * than in the constructor. OK and Cancel set DialogResult, and the result callback receives that
 * nullable value unchanged.
 */
using System;
using System.Windows;
using System.Diagnostics.CodeAnalysis;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
    /// <summary>
    /// Interaction logic for WsLibItemPropertyDialog.xaml
    /// </summary>
    public partial class WsLibItemPropertyDialog : SyneLin.Controls.ModalDialogWindow
    {
        /// <summary>
        /// The view model is held here until OnLoaded binds it.
        /// </summary>
        readonly WsLibItemVM _libItemVm;
        /// <summary>
        /// This callback receives DialogResult as it is, so null is passed through rather than
        /// being turned into false.
        /// </summary>
        private readonly Action<bool?> _resultCallback;
        private readonly Action _resetCallback;
        private readonly Action _saveCallback;

        #region Construction

        [SuppressMessage("Potential Code Quality Issues", "RECS0165:Asynchronous methods should return a Task instead of void", Justification = "<Pending>")]
        public WsLibItemPropertyDialog(WsLibItemVM libItemVM, Action<bool?> onResult, Action onSave = null, Action onReset = null)
        {
            InitializeComponent();

            _libItemVm = libItemVM;
            _resultCallback = onResult;

            _saveCallback = onSave;
            // Without a save callback, the Save button is hidden.
            if (onSave == null)
                Save.Visibility = System.Windows.Visibility.Collapsed;
            
            _resetCallback = onReset;
            // Without a reset callback, the Reset button is hidden.
            if (onReset == null)
                Reset.Visibility = System.Windows.Visibility.Collapsed;

            OnResult += Dialog_OnResult;
        }

        protected override void OnLoaded()
        {
            this.DataContext = _libItemVm;
        }
        #endregion

        private void Dialog_OnResult(object sender, bool? result)
        {
            // The callback is given the window's DialogResult and not the event's result argument.
            _resultCallback?.Invoke(DialogResult);
        }

        /// <summary>
        /// OK click, dialog closed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event arguments</param>
        [SuppressMessage("Potential Code Quality Issues", "RECS0165:Asynchronous methods should return a Task instead of void", Justification = "<Pending>")]
        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult must be set for modal windows only, see https://msdn.microsoft.com/en-us/library/system.windows.window.dialogresult(v=vs.110).aspx
            this.DialogResult = true;
        }


        /// <summary>
        /// Save click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event arguments</param>
        [SuppressMessage("Potential Code Quality Issues", "RECS0165:Asynchronous methods should return a Task instead of void", Justification = "<Pending>")]
        private void Save_Click(object sender, RoutedEventArgs e)
        {
            // Saving leaves the dialog open.
            _saveCallback?.Invoke();
        }

        /// <summary>
        /// Cancel click, dialog closed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event arguments</param>
        [SuppressMessage("Potential Code Quality Issues", "RECS0165:Asynchronous methods should return a Task instead of void", Justification = "<Pending>")]
        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult must be set for modal windows only, see https://msdn.microsoft.com/en-us/library/system.windows.window.dialogresult(v=vs.110).aspx
            this.DialogResult = false;
        }


        /// <summary>
        /// Reset click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event arguments</param>
        [SuppressMessage("Potential Code Quality Issues", "RECS0165:Asynchronous methods should return a Task instead of void", Justification = "<Pending>")]
        private void Reset_Click(object sender, RoutedEventArgs e)
        {
            // Resetting leaves the dialog open.
            _resetCallback?.Invoke();
        }
    }
}
