/*
 * Exports the storage table behind a selected tree item to a CSV file after a yes/no confirmation,
 * and shows an error box if the write reports failure. CanExecute enables the command only for a
 * TreeItemVM whose Tag is set, and Execute reads the table ID from that Tag.
 */
using SyneLin.MprlClient.Editor.Util;
using SyneLin.MprlClient.Properties;
using SyneLin.MprlClient.ViewModel;
using SyneLin.MprlEditor.ViewModel;
using SyneLin.MprlModel;
using PrideZa.Mvvm.Command;
using System.Windows;

namespace SyneLin.MprlClient.Editor.Commands
{
    internal class ExportMprlTableCommand : CommandBaseWithValidation
    {
        private IStorage storage;
        private bool enableConfirmation;
        private MainViewModel mainVM;

        public ExportMprlTableCommand(IStorage storage, MainViewModel mainVM, bool enableConfirmation = true)
        {
            this.storage = storage;
            this.mainVM = mainVM;
            this.enableConfirmation = enableConfirmation;
        }

        public override void Execute(object parameter)
        {
            if (parameter is TreeItemVM treeItem)
            {
                // Answering No returns before anything is written; only Yes goes on to the export.
                if (MessageBox.Show(string.Format(Resources.ExportConfirm, treeItem.Name), Resources.Delete, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                {
                    return;
                }

                // The table is found by the unique ID stored on the tree item's Tag; a false
                // return stops with an error message.
                if (!ExporterCSV.WriteTableToCSVFile(storage, treeItem.Tag.TableUniqueID, null))
                {
                    MessageBox.Show(Resources.ImportNotSuccess, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
        }

        public override bool CanExecute(object parameter)
        {
            if (parameter is TreeItemVM treeItem)
            {
                // A tree item with no Tag disables the command, so a caller that checks CanExecute
                // first never reaches the Tag access in Execute with a null Tag.
                if (treeItem.Tag != null)
                    return true;
            }

            return false;
        }
    }
}
