/*
 * Deletes gallery entries after asking the user in message boxes. With more than one selected item
 * in the shared command context, it deletes the whole selection, expanding folders into their
 * subtrees. It removes all pictures first, then folders, and keeps the last top-level folder.
 * Otherwise it deletes the one template whose ID is the parameter.
 */
using SyneLin.PictureGallery.Properties;
using SyneLin.TemplateFileManager.Service;
using SyneLin.TemplateFileManagerUI.VM;
using PrideZa.Mvvm.Command;
using System;
using System.Collections.Generic;
using System.Windows;

namespace SyneLin.PictureGallery.Command
{
    internal class DeleteGalleryItemUICommand : CommandBase, IDisposable
    {
        private Window windowOwner;
        private ICommandContext context;
        private ITemplateFilesManager manager;

        public DeleteGalleryItemUICommand(ITemplateFilesManager manager, Window windowOwner, ICommandContext context)
        {
            this.windowOwner = windowOwner;
            this.context = context;
            this.manager = manager;
        }

        /// <summary>
        /// Enabled only for a Guid parameter, the ID of the clicked entry.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            if (parameter != null && parameter is Guid)
            {
                return true;
            }
            return false;
        }

        public override void Execute(object parameter)
        {
            if (parameter != null && parameter is Guid)
            {
                // A multi-selection wins over the parameter; the Guid is then ignored.
                if (context.SelectedItemsLst != null && context.SelectedItemsLst.Count > 1)
                {
                    DeleteMultipleItems();
                }
                else
                {
                    DeleteSingleItem((Guid)parameter);
                }
            }
        }

        private void DeleteSingleItem(Guid parameter)
        {
            var findingResult = manager.GetTemplate(parameter);
            // An ID without a template (for example a folder ID) is reported as not found and
            // nothing is deleted.
            if (findingResult == null)
            {
                MessageBox.Show(windowOwner, Resources.TemplateNotFound, Resources.Gallery, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            if (MessageBox.Show(windowOwner, string.Format(Resources.DeleteConfirmSingle, findingResult.Name), Resources.Gallery, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                manager.RemoveTemplate(parameter);
            }
        }

        private void DeleteMultipleItems()
        {
            // The list is de-duplicated, so a picture selected together with its parent folder is
            // counted and deleted once.
            var lst = new List<TreeItem>();
            foreach (TreeItem item in context.SelectedItemsLst)
            {
                if (!lst.Contains(item))
                {
                    lst.Add(item);
                    if (item.ItemType == TreeItemType.Folder)
                    {
                        AddSubtreeIntoList(lst, item);
                    }
                }
            }

            var templatesCntLst = new List<TreeItem>();
            foreach (var item in lst)
            {
                if (item.ItemType != TreeItemType.Folder)
                {
                    templatesCntLst.Add(item);
                }
            }

            // Example: selecting two pictures plus a folder holding one picture gives four list
            // entries, shown as "Images: 3, Folders: 1".
            string mess = "Images: " + templatesCntLst.Count + ", Folders: " + (lst.Count - templatesCntLst.Count)  ;

            if (MessageBox.Show(windowOwner, string.Format(Resources.DeleteConfirmMulti, mess), Resources.Gallery, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // Templates go before folders so no picture is left referring to a removed folder
                // node.
                foreach (var item in templatesCntLst)
                {
                    manager.RemoveTemplate(item.ID);
                }
                foreach (var item in lst)
                {
                    if(item.ItemType == TreeItemType.Folder)
                    {
                        // A top-level folder is kept, with a message, when the first root has at
                        // most one child; the loop then goes on with the remaining folders.
                        if (item.ParentNodeID == Guid.Empty && context.Tree[0].Children.Count <= 1)
                        {
                            System.Windows.MessageBox.Show(windowOwner, Resources.OneFolderMustExist);
                        }
                        else
                        {
                            manager.RemoveTreeItem(item.ID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first; the Contains check stops an item already gathered from being added or
        /// descended into twice.
        /// </summary>
        private void AddSubtreeIntoList(List<TreeItem> lst, TreeItem root)
        {
            foreach (var item in root.Children)
            {
                if (!lst.Contains(item))
                {
                    lst.Add(item);
                    AddSubtreeIntoList(lst, item);
                }
            }
        }

        /// <summary>
        /// The context is not cleared here.
        /// </summary>
        public void Dispose()
        {
            windowOwner = null;
            manager = null;
        }
    }
}
