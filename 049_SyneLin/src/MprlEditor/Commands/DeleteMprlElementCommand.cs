/*
 * Deletes either a cross section from the user database service or an element from XML-backed
 * storage, after an optional yes/no prompt. A cross section goes through the repository's
 * asynchronous Remove, which is waited on synchronously. An element is found in the in-memory root
 * by its table id and element id. Its body and then its header are removed, and the main view's
 * selected table is reloaded from storage. With any other storage type an element parameter is
 * confirmed but left untouched.
 */
using System.Linq;
using System.Windows;
using SyneLin.MprlClient.ViewModel;
using SyneLin.MprlEditor.ViewModel;
using SyneLin.MprlModel;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlModel.Tables.Access.Xml;
using SyneLin.MprlModel.Tables.Xml;
using PrideZa.Mvvm.Command;
using PrideZa.UserMprl;
using PrideZa.UserMprl.Infrastructure.Entities;

namespace SyneLin.MprlEditor.Commands
{
    /// <summary>
    /// Command
    /// </summary>
    internal class DeleteMprlElementCommand : CommandBaseWithValidation
    {
        private IStorage storage;
        private MainViewModel mainVM;
        /// <summary>
        /// When false, Execute deletes without showing the confirmation box; set once in the
        /// constructor, default true.
        /// </summary>
        private bool enableConfirmation;
        private readonly IUserMprlDatabaseService _userMprlDatabaseService;

        public DeleteMprlElementCommand(IStorage storage, MainViewModel mainVM, IUserMprlDatabaseService userMprlDatabaseService, bool enableConfirmation = true)
        {
            this.storage = storage;
            this.mainVM = mainVM;
            this.enableConfirmation = enableConfirmation;
            _userMprlDatabaseService = userMprlDatabaseService;
        }

        /// <summary>
        ///     Determines whether this instance can execute the specified parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns><c>true</c> if this instance can execute the specified parameter; otherwise, <c>false</c>.</returns>
        public override bool CanExecute(object parameter)
        {
            // The `as` cast followed by `is` is true exactly when the parameter is an ElementVM,
            // so only cross sections and element view models enable the command.
            return parameter is CrossSection || (parameter as ElementVM) is ElementVM;
        }

        /// <summary>
        ///     Called when [execute].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public override void Execute(object parameter)
        {
            if (parameter is CrossSection crosssection)
            {
                if (enableConfirmation)
                {
                    if (MessageBox.Show(string.Format(global::SyneLin.MprlClient.Properties.Resources.DeleteConfirm, crosssection.Name), global::SyneLin.MprlClient.Properties.Resources.Delete, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                    {
                        return;
                    }
                }

                // GetAwaiter().GetResult() blocks the calling thread until the removal finishes
                // and rethrows its exception directly rather than wrapped.
                _userMprlDatabaseService.CssRepository.Remove(crosssection).GetAwaiter().GetResult();
            }
            else if (parameter is ElementVM item)
            {
                if (enableConfirmation && MessageBox.Show(string.Format(global::SyneLin.MprlClient.Properties.Resources.DeleteConfirm, item.MprlElement.Name), global::SyneLin.MprlClient.Properties.Resources.Delete, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                {
                    return;
                }

                // Only the two XML storage types are handled, because the cast below reads the
                // in-memory root of a XamlStorage.
                if (storage.StorageType == StorageType.XmlFromAccess || storage.StorageType == StorageType.Xml)
                {
                    MprlDBRoot mprlDBRoot = ((XamlStorage)storage).StorageData;
                    // Looks only inside the element's own table and matches on UniqueElementId, so
                    // an element with the same id in another table is not touched.
                    IMprlElementHeader mprlElementHeader = QueryTools.GetTable(mprlDBRoot, item.MprlElement.DatabaseTableUniqueId).FirstOrDefault((IMprlElementHeader x) => x.UniqueElementId == item.MprlElement.UniqueElementId);
                    // The element body is removed before its header, and the header is then used
                    // again to locate the table to reload.
                    QueryTools.RemoveElement(mprlDBRoot, mprlElementHeader);
                    QueryTools.RemoveElementHeader(mprlDBRoot, mprlElementHeader);
                    UpdateElementList(mprlElementHeader, storage);
                }
            }
        }

        private void UpdateElementList(IMprlElementHeader item, IStorage storage)
        {
            // Replaces SelectedTable with a fresh list of the table's rows instead of editing the
            // bound list, so the view picks up the removal.
            mainVM.SelectedTable = storage.GetTable(item.DatabaseTableUniqueId).Cast<object>().ToList();
        }
    }
}
