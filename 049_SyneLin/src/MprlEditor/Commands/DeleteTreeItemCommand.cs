/*
 * Deletes a tree node, after an optional yes/no prompt, either from the user database or from
 * XML-backed storage, and then detaches it from the view's tree. For a user table node, every
 * cross section of that table is removed first and the table after, each call waited on
 * synchronously. For XML storage, a group node removes its table group and a table node removes
 * its table, both in the in-memory root. The node is then removed from whichever parent in the
 * tree holds it.
 */
using System.Windows;
using SyneLin.MprlClient.ViewModel;
using SyneLin.MprlEditor.ViewModel;
using SyneLin.MprlModel;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlModel.Tables;
using SyneLin.MprlModel.Tables.Access.Xml;
using SyneLin.MprlModel.Tables.Xml;
using PrideZa.Mvvm.Command;
using PrideZa.UserMprl;

namespace SyneLin.MprlEditor.Commands
{
    internal class DeleteTreeItemCommand : CommandBaseWithValidation
    {
        private IStorage storage;
        private MainViewModel mainVM;
        /// <summary>
        /// When false, Execute deletes without asking; fixed at construction and true by default.
        /// </summary>
        private bool enableConfirmation;
        private readonly IUserMprlDatabaseService _userMprlDatabaseService;

        public DeleteTreeItemCommand(IStorage storage, MainViewModel mainVM, IUserMprlDatabaseService userMprlDatabaseService, bool enableConfirmation = true)
        {
            this.storage = storage;
            this.mainVM = mainVM;
            this.enableConfirmation = enableConfirmation;
            _userMprlDatabaseService = userMprlDatabaseService;
        }

        /// <summary>
        /// Called when [execute].
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public override void Execute(object parameter)
        {
            if (parameter is TreeItemVM item)
            {
                if (enableConfirmation && MessageBox.Show(string.Format(global::SyneLin.MprlClient.Properties.Resources.DeleteConfirm, item.Name), global::SyneLin.MprlClient.Properties.Resources.Delete, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.No)
                {
                    return;
                }

                // User table nodes are checked before the storage type, so they go to the database
                // service whatever storage is loaded.
                if (item is UserMprlTableTreeItemVM userMprlItem)
                {
                    // All cross sections of the table are fetched and removed one by one before
                    // the table itself, so none of them stays behind once the table is gone.
                    var css = _userMprlDatabaseService.CssQueryService.GetAllByTable(userMprlItem.Table.Id).GetAwaiter().GetResult();
                    foreach (var css_ in css)
                    {
                        _userMprlDatabaseService.CssRepository.Remove(css_).GetAwaiter().GetResult();
                    }

                    _userMprlDatabaseService.TableRepository.Remove(userMprlItem.Table).GetAwaiter().GetResult();
                    UpdateTree(item);
                }
                else if (storage.StorageType == StorageType.XmlFromAccess || storage.StorageType == StorageType.Xml)
                {
                    // A node without a Tag carries no group or table id, so nothing is removed and
                    // the tree is left unchanged.
                    if (item.Tag == null)
                    {
                        return;
                    }

                    MprlDBRoot storageData = ((XamlStorage)storage).StorageData;
                    // Any level other than Group or Table removes nothing from storage, but the
                    // node is still taken out of the tree below.
                    if (item.Level == Level.Group)
                    {
                        QueryTools.RemoveTableGroup(storageData, item.Tag.TableGroupID);
                    }
                    else if (item.Level == Level.Table)
                    {
                        QueryTools.RemoveTable(storageData, item.Tag.TableUniqueID);
                    }

                    UpdateTree(item);
                }
            }
        }

        private void UpdateTree(TreeItemVM item)
        {
            // Searches every root, because the node may sit under any of them.
            foreach (TreeItemVM treeRoot in mainVM.TreeViewModel.TreeRoot)
            {
                UpdateTreeInternal(treeRoot, item);
            }
        }

        /// <summary>
        /// Depth-first search that removes the item from the first node whose direct children hold
        /// it and does not descend further in that branch. For example, with root R → group G →
        /// table T, a call on (R, T) finds T missing from R's children, recurses into G, and
        /// removes T there. Removal happens before iterating that node's children, so no collection
        /// is changed while it is being enumerated.
        /// </summary>
        private void UpdateTreeInternal(TreeItemVM node, TreeItemVM item)
        {

            if (node.Children.Contains(item))
            {
                node.Children.Remove(item);
                return;
            }

            foreach (var child in node.Children)
            {
                UpdateTreeInternal(child, item);
            }
        }
    }
}
