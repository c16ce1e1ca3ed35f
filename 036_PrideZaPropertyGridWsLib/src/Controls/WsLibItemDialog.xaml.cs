/*
 * A modal dialog that edits a WsLibItemVM. The constructor stores the caller's callback, binds the
 * view model, and ties the OK button's enabled state to ActionCommand.CanExecute("OK"). On load
 * the view model receives OnShowDialog, which lets it close the dialog as cancelled by passing
 * false. When the dialog produces a result, ActionCommand runs with "OK" or "Cancel", and the
 * callback then receives true or false, with a null DialogResult counted as false.
 */
using PrideZa.Mvvm.Command;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;


namespace PrideZa.PropertyGrid.WsLib.Controls
{
    /// <summary>
    /// Interaction logic for WsLibItemDialog.xaml
    /// </summary>
    public partial class WsLibItemDialog : SyneLin.Controls.ModalDialogWindow
    {
        #region Construction
        /// <summary>
        /// This callback may be null, because it is invoked with a null-conditional call.
        /// </summary>
        readonly Action<bool> myCallBack;

        [SuppressMessage("Potential Code Quality Issues", "RECS0165:Asynchronous methods should return a Task instead of void", Justification = "<Pending>")]
        public WsLibItemDialog(WsLibItemVM vm, Action<bool> callback)
        {
            myCallBack = callback;
            this.InitializeComponent();
            this.DataContext = vm;
            vm.ActionCommand.CanExecuteChanged += ActionCommand_CanExecuteChanged;
            OnResult += WsLibItemDialog_OnResult;
            // The minimum window size is 950 by 550.
            base.MinHeight = 550;
            base.MinWidth = 950;
        }
        #endregion

        private void WsLibItemDialog_OnResult(object sender, bool? result)
        {
            WsLibItemVM vm = this.DataContext as WsLibItemVM;
            // The command runs before the callback, so the view model has handled OK or Cancel by
            // the time the caller is told.
            vm.ActionCommand.Execute(DialogResult.GetValueOrDefault() ? "OK" : "Cancel");            
            myCallBack?.Invoke(DialogResult.GetValueOrDefault());
        }
        private void ActionCommand_CanExecuteChanged(object sender, EventArgs e)
        {
            WsLibItemVM vm = this.DataContext as WsLibItemVM;
            // The OK button is re-evaluated each time the command reports a change in CanExecute.
            this.OKButton.IsEnabled = vm.ActionCommand.CanExecute("OK");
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
            DialogResult = true;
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
            DialogResult = false;
        }

        /// <summary>
        /// Passing true does nothing, and passing false closes the dialog with a false result, the
        /// same as Cancel.
        /// </summary>
        private void OnShowDialog(bool bShow)
        {
            if (!bShow)
            {
                DialogResult = false;
            }
        }

        private void myDialog_Loaded(object sender, RoutedEventArgs e)
        {
            WsLibItemVM vm = this.DataContext as WsLibItemVM;
            // The view model gets its close hook only after load, with null as the second
            // argument.
            vm.Initialize(OnShowDialog, null);
        }
    };
}
