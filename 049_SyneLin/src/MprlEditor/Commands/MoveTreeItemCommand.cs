/*
 * Moves a table node in the editor tree under another node, updating both the stored table data
 * and the tree view model. Execute expects a MoveCommandParameter whose Subject and Target are
 * TreeItemVM nodes, and acts only for File or Schema storage and only when the subject is at table
 * level. It first has QueryTools move the table in the storage data, then calls RemoveTreeItem to
 * detach the node from wherever it sits under MainViewModel's tree root, and finally appends it to
 * the target's children.
 */
namespace SyneLin.MprlEditor.Commands
{
    using System.IO;
    using System.Xml.Serialization;

    using GALVENO.UI.Common.Commands;

    using SyneLin.MprlClient.ViewModel;
    using SyneLin.MprlEditor.ViewModel;
    using SyneLin.MprlModel;
    using SyneLin.MprlModel.StorageManager;
    using SyneLin.MprlModel.Tables.Access.Xml;

    using PrideZa.Mvvm.Command;

    using MprlModelXml;

    /// <summary>
    /// The move tree item command.
    /// </summary>
    internal class MoveTreeItemCommand : CommandBaseWithValidation
    {
        /// <summary>
        /// The storage.
        /// </summary>
        private IStorage storage;

        /// <summary>
        /// The main vm.
        /// </summary>
        private MainViewModel mainVM;

        /// <summary>
        /// Initializes a new instance of the <see cref="MoveTreeItemCommand"/> class.
        /// </summary>
        /// <param name="storage">
        /// The storage.
        /// </param>
        /// <param name="mainVM">
        /// The main VM.
        /// </param>
        public MoveTreeItemCommand(IStorage storage, MainViewModel mainVM)
        {
            this.storage = storage;
            this.mainVM = mainVM;
        }

        /// <summary>
        /// The execute.
        /// </summary>
        /// <param name="parameter">
        /// The parameter.
        /// </param>
        public override void Execute(object parameter)
        {
            // Any other parameter type, or null, leaves the command doing nothing.
            MoveCommandParameter com = parameter as MoveCommandParameter;
            if (com != null)
            {
                if (this.storage.StorageType == StorageType.File || this.storage.StorageType == StorageType.Schema)
                {
                    // The storage is reached as a XamlStorage, whose StorageData is the tables
                    // collection the move is applied to.
                    XamlStorage storageRef = this.storage as XamlStorage;
                    TablesCollection tables = storageRef.StorageData;

                    // find table
                    if ((com.Subject as TreeItemVM).Level == Level.Table)
                    {
                        // change serialization order of tables
                        QueryTools.MoveTable(storageRef.StorageData, (com.Subject as TreeItemVM).Tag.TableUniqueID, (com.Target as TreeItemVM).Tag.TableGroupID);
                        // The node is detached before it is added to the target, so it is not
                        // listed twice; RemoveTreeItem searches down from the roots rather than
                        // using a parent reference.
                        this.RemoveTreeItem(com.Subject as TreeItemVM);
                        // When the target has no children yet, its Tag is replaced with the moved
                        // table's Tag before the node is added.
                        if ((com.Target as TreeItemVM).Children.Count == 0)
                        {
                            (com.Target as TreeItemVM).Tag = (com.Subject as TreeItemVM).Tag;
                        }

                        (com.Target as TreeItemVM).Children.Add(com.Subject as TreeItemVM);
                    }
                }
            }
        }

        /// <summary>
        /// The remove tree item.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        private void RemoveTreeItem(TreeItemVM item)
        {
            // The search depth follows the item's level: containers are direct children of root
            // nodes, groups are one level below, and tables are one further down, so a table is
            // matched on the path root, container, group, table.
            foreach (TreeItemVM treeItemVM in this.mainVM.TreeViewModel.TreeRoot)
            {
                foreach (TreeItemVM childrenOfList1 in treeItemVM.Children)
                {
                    if (item.Level == Level.Container)
                    {
                        if (childrenOfList1 == item)
                        {
                            // Returning right after Remove is needed because changing a collection
                            // while foreach enumerates it would throw on the next iteration.
                            treeItemVM.Children.Remove(childrenOfList1);
                            return;
                        }
                    }
                    else
                    {
                        foreach (TreeItemVM childrenOfList2 in childrenOfList1.Children)
                        {
                            if (item.Level == Level.Group)
                            {
                                if (childrenOfList2 == item)
                                {
                                    childrenOfList1.Children.Remove(childrenOfList2);
                                    return;
                                }
                            }
                            else
                            {
                                foreach (TreeItemVM childrenOfList3 in childrenOfList2.Children)
                                {
                                    // The first match ends the search, so at most one occurrence
                                    // is removed.
                                    if (item.Level == Level.Table && childrenOfList3 == item)
                                    {
                                        childrenOfList2.Children.Remove(childrenOfList3);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
