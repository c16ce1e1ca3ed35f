using System;
using System.Windows;
using SyneLin.TemplateFileManager.Service;
using PrideZa.Mvvm.Command;
using SyneLin.TemplateFileManagerUI.VM;
using System.Collections.Generic;
using SyneLin.TemplateFileManagerUI.Properties;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Command to delete template on server.
    /// </summary>
    public class DeleteTemplateUICommand : CommandBase, IDisposable
    {
        /// <summary>
        /// The context
        /// </summary>
        private ICommandContext context;

        /// <summary>
        /// The window owner
        /// </summary>
        private Window windowOwner;

        private ITemplateFilesManager manager;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteTemplateUICommand" /> class.
        /// </summary>
        /// <param name="manager">The manager instance.</param>
        /// <param name="windowOwner">The window owner.</param>
        /// <param name="context">The context.</param>
        public DeleteTemplateUICommand(ITemplateFilesManager manager, Window windowOwner, ICommandContext context)
        {
            this.windowOwner = windowOwner;
            this.context = context;
            this.manager = manager;
        }

        #region Overrides of CommandBase

        /// <summary>
        /// When overridden in a derived class, defines if command can be executed
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        /// <returns>
        /// True if command can be executed
        /// </returns>
        public override bool CanExecute(object parameter)
        {
            // The parameter is the Guid of the template to delete.
            if (parameter != null && parameter is Guid)
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// When overridden in a derived class, defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        public override void Execute(object parameter)
        {
            // Control called command context
            if (parameter != null && parameter is Guid)
            {
                // When more than one item is selected, the whole selection is deleted and the Guid
                // parameter is ignored.
                if (context.SelectedItemsLst != null && context.SelectedItemsLst.Count > 1)
                {
                    DeleteMultipleItems();
                    return;
                }


                DeleteSingleItem((Guid)parameter);
            }
        }

        #endregion

        /// <summary>
        /// Use TemplateFilesManager to delete template with ID - parameter
        /// </summary>
        /// <param name="parameter"></param>
        private void DeleteSingleItem(Guid parameter)
        {
            // Nothing is removed until the user confirms.
            var templateRecord = manager.GetTemplate(parameter);
            if (templateRecord == null)
            {
                MessageBox.Show(this.windowOwner, Resources.TemplateNotFound, Resources.TemplateManager, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            MessageBoxResult res = MessageBox.Show(this.windowOwner, string.Format(Resources.DeleteConfirmSingle, templateRecord.Name), Resources.TemplateManager, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (res == MessageBoxResult.Yes)
            {
                this.manager.RemoveTemplate(parameter);
            }
        }

        /// <summary>
        /// Gathers the selected items and everything below selected folders, asks once, then
        /// deletes templates before folders.
        /// </summary>
        private void DeleteMultipleItems()
        {
            // List containing all selected items and all child items
            var selectedItemsForView = new List<TreeItem>();

            foreach (TreeItem item in context.SelectedItemsLst)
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
            MessageBoxResult res = MessageBox.Show(this.windowOwner, string.Format(Resources.DeleteConfirmMulti, "Templates: " + templatesForDeleting.Count.ToString() + ", Folders: " + (selectedItemsForView.Count - templatesForDeleting.Count).ToString()), Resources.TemplateManager, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (res == MessageBoxResult.Yes)
            {
                // First remove templates to prevents conflicts
                foreach (var template in templatesForDeleting)
                {
                    manager.RemoveTemplate(template.ID);
                }

                // Remove template folders
                foreach (var treeItem in selectedItemsForView)
                {
                    if (treeItem.ItemType == TreeItemType.Folder)
                    {
                        // If the folder is root and this will be a last one folder in tree, then block it from removing.
                        if (treeItem.ParentNodeID == Guid.Empty && context.Tree[0].Children.Count <= 1)
                        {
                            MessageBox.Show(this.windowOwner, Resources.OneFolderMustExist);
                            continue;
                        }

                        manager.RemoveTreeItem(treeItem.ID);
                    }
                }
            }
        }

        private void AddSubtreeIntoList(List<TreeItem> lst, TreeItem root)
        {
            foreach (var child in root.Children)
            {
                // if the item is already in list then skip it and do not touch his children.
                if(lst.Contains(child))
                {
                    continue;
                }

                lst.Add(child);

                 // If the item has children then call recursive this routine.
                 this.AddSubtreeIntoList(lst, child);
            }
        }

        public void Dispose()
        {
            this.windowOwner = null;
            this.manager = null;
        }
    }
}
