using System;
using System.Windows;
using System.Xml.Serialization;
using SyneLin.TemplateFileManager.Model;
using SyneLin.TemplateFileManager.Service;
using SyneLin.Templates;
using SyneLin.TemplateFileManagerUI.Properties;
using SyneLin.TemplateFileManagerUI.View;
using SyneLin.TemplateFileManagerUI.VM;
using PrideZa.Mvvm.Command;
using System.Collections.Generic;
using System.Linq;
using SyneLin.TemplateFileManagerUI.Tools;
using System.Windows.Threading;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Command to delete empty template folder.
    /// </summary>
    public class DeleteTreeFolderUICommand : CommandBase, IDisposable
    {
        /// <summary>
        /// The window owner
        /// </summary>
        private Window windowOwner;

        /// <summary>
        /// The VM
        /// </summary>
        private ICommandContext vm;

        private bool disposed;

        private ITemplateFilesManager manager;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteTreeFolderUICommand" /> class.
        /// </summary>
        /// <param name="windowOwner">The window owner.</param>
        /// <param name="context">The context.</param>
        /// <param name="manager">The manager.</param>
        public DeleteTreeFolderUICommand(ITemplateFilesManager manager, Window windowOwner, ICommandContext context)
        {
            this.windowOwner = windowOwner;
            this.manager = manager;
            this.vm = context;
        }

        /// <summary>
        /// When overridden in a derived class, defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        public override void Execute(object parameter)
        {
            //// No parameter
            if (parameter == null)
            {
                return;
            }

            //// Parameter is wrong
            if (!(parameter is TreeItem))
            {
                return;
            }

            var treeItem = parameter as TreeItem;

            // if user wants to delete all teplate's folders => there must be at least one folder left.
            if (treeItem.ParentNodeID == Guid.Empty && vm.Tree.Count <= 1)
            {
                MessageBox.Show(this.windowOwner, Resources.OneFolderMustExist);
                return;
            }

            // if wanted to delete the folder is not empty ask for deleting it all together
            if (treeItem.Children != null && treeItem.Children.Count != 0)
            {
                DeleteMultipleItems(new List<TreeItem> { treeItem });
                return;
            }


            if (!this.manager.RemoveTreeItem(treeItem.ID))
            {
                MessageBox.Show(this.windowOwner, this.manager.GetLastErrorMsg());
            }
        }

        #region Implementation of IDisposable

        public void Dispose()
        {
            try
            {
                // Exceptions during dispose are ignored so that GC.SuppressFinalize still runs.
                Dispose(true);
            }
            catch (Exception)
            {
            }

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only once; later calls do nothing, and the command cannot run again after it.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    vm = null;
                    windowOwner = null;
                    manager = null;
                }


                disposed = true;
            }
        }

        #endregion

        /// <summary>
        /// Use template manager to delete selectyed items
        /// </summary>
        private void DeleteMultipleItems(IEnumerable<TreeItem> deletedItems)
        {
            // List containing all selected items and all child items
            var selectedItemsForView = new List<TreeItem>();

            foreach (var item in deletedItems)
            {
                // If item is already marker as To Be deleted then skip it
                if (selectedItemsForView.Contains(item))
                {
                    continue;
                }

                // Add the item to the list
                selectedItemsForView.Add(item);

                // If the item has children then call the subroutine to add its childrend and their childrens and so on...
                if (item.ItemType == TreeItemType.Folder)
                {
                    this.AddSubtreeIntoList(selectedItemsForView, item);
                }
            }


            // list containing only templates (so selected templates + templates in chained folders)
            List<TreeItem> templatesForDeleting = new List<TreeItem>();

            // Extract only templates - not folders
            foreach (var item in selectedItemsForView)
            {
                if (item.ItemType != TreeItemType.Folder)
                {
                    templatesForDeleting.Add(item);
                }
            }

            // We have list of selected and also children templates and folders. Then ask user to delete
            MessageBoxResult res = MessageBox.Show(this.windowOwner, string.Format(Resources.DeleteConfirmMulti, Resources.TempaltesRep + " " + templatesForDeleting.Count.ToString() + "," + Resources.FoldersRep + " " + (selectedItemsForView.Count - templatesForDeleting.Count).ToString()), Resources.TemplateManager, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (res == MessageBoxResult.Yes)
            {
                // First remove templates to prevents conflicts
                foreach (var template in templatesForDeleting)
                {
                    this.manager.RemoveTemplate(template.ID);
                }

                // Remove template folders
                foreach (var treeItem in selectedItemsForView)
                {
                    if (treeItem.ItemType == TreeItemType.Folder)
                    {
                        // test if there is somethink except folders 
                        var folderContent = this.manager.GetTemplatesInFolder(treeItem.ID);

                        // If the folder is root and this will be a last one folder in tree, then block it from removing.
                        if (treeItem.ParentNodeID == Guid.Empty && vm.Tree[0].Children.Count <= 1)
                        {
                            MessageBox.Show(this.windowOwner, Resources.OneFolderMustExist);
                            continue;
                        }

                        // A folder that still holds template records is skipped without a message.
                        if (!folderContent.Any<IIndexRecord>())
                        {
                            this.manager.RemoveTreeItem(treeItem.ID);
                        }
                    }
                }
            }
        }


        private void AddSubtreeIntoList(List<TreeItem> lst, TreeItem root)
        {
            foreach (var child in root.Children)
            {
                // if the item is already in list then skip it and do not touch his children.
                if (lst.Contains(child))
                {
                    // A child already present keeps its subtree unvisited, as it was expanded when
                    // it was added.
                    continue;
                }

                lst.Add(child);

                // If the item has children then call recursive this routine.
                this.AddSubtreeIntoList(lst, child);
            }
        }
    }
}
