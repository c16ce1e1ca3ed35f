/*
 * Drives a dialog for adding a new template. It shows a tree of folders and existing templates
 * built by TreeFactory, tracks which node is selected, and wraps the new template in a TemplateVM
 * tied to that node's ID. Every node in the tree is observed, so a node's "DeleteThis" or "Name"
 * notification runs the delete or update command against the manager. When the manager reports a
 * data change, or after a delete, the whole tree is rebuilt from the manager. Observers then move
 * to the new nodes, the previous selection is found again by ID, and its ancestors are expanded.
 * Dispose detaches these handlers and disposes the commands.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using GALVENO.Common;
using SyneLin.Templates;
using SyneLin.TemplateFileManager.Model;
using SyneLin.TemplateFileManager.Service;
using SyneLin.TemplateFileManager.Service.DataContract;
using SyneLin.TemplateFileManagerUI.Commands;
using SyneLin.TemplateFileManagerUI.VM;
using PrideZa.Mvvm.Command;
using Windows = System.Windows;

namespace SyneLin.TemplateFileManagerUI.VM
{
    class AddTemplateVM : NotifyPropertyChangedImpl, IDisposable, ICommandContext
    {
        private ITemplateFilesManager manager;
        private TreeItem selectedTreeItem;
        private bool disposed;

        private ObservableCollection<object> selectedItems;

        /// <summary>
        /// The tree is built once here so that Tree[0] exists for the selection search and for
        /// RegenerateView, which unsubscribes from Tree[0] before building its own copy.
        /// </summary>
        public AddTemplateVM(ITemplateFilesManager manager, TemplateFileManifest newTemplate, string rootDirectory, Window windowOwner, Guid lastSelectedTreeItemID)
        {
            this.manager = manager;
            IList<ITfmTreeItem> treeItems = manager.GetTree();
            ITemplateRequest request = new ManageTemplatesVM.TemplateRequestFake();
            var templateItems = TemplateFilesManager.Instance.GetTemplate(request);
            Tree = new List<TreeItem>();
            Tree.Add(TreeFactory.CreateFullTreeWithTemplates(treeItems, templateItems));
            SetProperties(Tree[0]);
            RegisterObserver(Tree[0]);
            // The commands must exist before SelectedTreeItem is first set, because its setter
            // raises CanExecuteChanged on CreateTreeFolderCmd.
            CreateTreeFolderCmd = new AddTreeItemUICommand(manager, this);
            DeleteTreeFolderCmd = new DeleteTreeFolderUICommand(manager, windowOwner, this);
            UpdateTreeFolderCmd = new UpdateTreeItemCommand(manager);

            // With no remembered ID, or one no longer in the tree, the first template found
            // depth-first is selected; it stays null when the tree holds only folders, and the
            // template is then tied to Guid.Empty.
            if (lastSelectedTreeItemID == Guid.Empty)
            {
                SelectedTreeItem = FindFirstTemplate(Tree[0]);
            }
            else
            {
                SelectedTreeItem = FindTreeItem(Tree[0], lastSelectedTreeItemID);
                if (SelectedTreeItem == null)
                {
                    SelectedTreeItem = FindFirstTemplate(Tree[0]);
                }
            }

            if (selectedTreeItem == null)
            {
                Template = new TemplateVM(newTemplate, Guid.Empty, rootDirectory);
            }
            else
            {
                Template = new TemplateVM(newTemplate, SelectedTreeItem.ID, rootDirectory);
            }
            
            // Rebuilds the tree once more so that the chosen item, looked up again by ID among the
            // fresh nodes, is marked selected with its folders expanded.
            RegenerateView();
            manager.DBDataChanged += manager_DBDataChanged;
        }

        #region public Properties

        public List<TreeItem> Tree { get; private set; }

        public TreeItem SelectedTreeItem 
        { 
            get { return selectedTreeItem; }
            // The cast means CreateTreeFolderCmd has to be a CommandBase; raising
            // CanExecuteChanged lets the create-folder command re-check itself for the new
            // selection.
            set { selectedTreeItem = value; RaisePropertyChanged(); (CreateTreeFolderCmd as CommandBase).RaiseCanExecuteChanged(); }
        }

        public ObservableCollection<object> SelectedItemsLst
        {
            get { return selectedItems; }
            set { selectedItems = value; }
        }

        public ICommand CreateTreeFolderCmd { get; set; }
        public ICommand DeleteTreeFolderCmd { get; set; }
        public ICommand UpdateTreeFolderCmd { get; set; }

        public TemplateVM Template { get; set; }
        #endregion public Properties

        #region public Methods
        /// <summary>
        /// Observers are removed from the old root first, so nodes of the discarded tree no longer
        /// trigger delete or update commands.
        /// </summary>
        public void RegenerateView()
        {
            UnRegisterObserver(Tree[0]);
            IList<ITfmTreeItem> treeItems = manager.GetTree();
            ITemplateRequest request = new ManageTemplatesVM.TemplateRequestFake();
            var templateItems = TemplateFilesManager.Instance.GetTemplate(request);
            Tree = new List<TreeItem>();
            Tree.Add(TreeFactory.CreateFullTreeWithTemplates(treeItems, templateItems));
            SetProperties(Tree[0]);
            RegisterObserver(Tree[0]);
            
            // The old selection is found again by ID. If it is gone, for example just deleted, its
            // parent folder is selected instead, and if neither exists the selection becomes null.
            // The field is set directly, so no property change or CanExecuteChanged is raised
            // here.
            if(selectedTreeItem != null)
            {
                var tempSelectedTreeItem = FindTreeItem(Tree[0], selectedTreeItem.ID);
                if (tempSelectedTreeItem == null)
                {
                    tempSelectedTreeItem = FindTreeItem(Tree[0], selectedTreeItem.ParentNodeID);                    
                }
                selectedTreeItem = tempSelectedTreeItem;
                if (tempSelectedTreeItem != null)
                {
                    tempSelectedTreeItem.IsSelected = true;
                    if (tempSelectedTreeItem.ItemType == TreeItemType.Group)
                    {
                        tempSelectedTreeItem.IsExpanded = true;
                    }
                    Guid tempParentNodeID;

                    // Walks up through ParentNodeID, expanding each folder. Example: a template in
                    // folder B, under folder A, under the root expands B, then A, whose
                    // ParentNodeID is Guid.Empty, which ends the loop.
                    do
                    {
                        tempSelectedTreeItem = FindTreeItem(Tree[0], tempSelectedTreeItem.ParentNodeID);
                        if (tempSelectedTreeItem != null)
                        {
                            tempSelectedTreeItem.IsExpanded = true;
                            tempParentNodeID = tempSelectedTreeItem.ParentNodeID;
                        }
                        else
                        {
                            tempParentNodeID = Guid.Empty;
                        }
                    } while (tempParentNodeID != Guid.Empty);
                }
            }

            // FindTreeItem only searches children, so it never returns the root and the loop above
            // never expands it.
            Tree[0].IsExpanded = true;
            RaisePropertyChanged("Tree");
        }

        /// <summary>
        /// Depth-first, pre-order search below the given node that returns the first child whose ID
        /// matches. The node passed in is not compared itself, and a null Children ends that
        /// branch.
        /// </summary>
        public TreeItem FindTreeItem(TreeItem tree, Guid ID)
        {
            if (tree.Children == null)
                return null;
            foreach (var item in tree.Children)
            {
                if (item.ID == ID)
                    return item;
                var ret = FindTreeItem(item, ID);
                if (ret != null)
                    return ret;
            }
            return null;
        }

        /// <summary>
        /// Returns the first non-Group item met in the same depth-first order, or null.
        /// </summary>
        private TreeItem FindFirstTemplate(TreeItem tree)
        {
            if (tree.Children == null)
                return null;
            foreach (var item in tree.Children)
            {
                if (item.ItemType != TreeItemType.Group)
                    return item;
                var ret = FindFirstTemplate(item);
                if (ret != null)
                    return ret;
            }
            return null;
        }

        #endregion public Methods


        #region IDisposable

        /// <summary>
        /// Exceptions thrown while disposing are swallowed, so Dispose always returns.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Dispose(true);
            }
            catch (Exception) { }
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            // The disposed flag makes a second call do nothing.
            if (!disposed)
            {
                if (disposing)
                {
                    // Free managed objects.
                    if (selectedTreeItem != null)
                    {
                        UnRegisterObserver(Tree[0]);
                    }
                    if (CreateTreeFolderCmd is IDisposable)
                    {
                        (CreateTreeFolderCmd as IDisposable).Dispose();
                    }
                    if (DeleteTreeFolderCmd is IDisposable)
                    {
                        (DeleteTreeFolderCmd as IDisposable).Dispose();
                    }
                    if (UpdateTreeFolderCmd is IDisposable)
                    {
                        (UpdateTreeFolderCmd as IDisposable).Dispose();
                    }
                    // Detaching from the manager stops its DBDataChanged from rebuilding this view
                    // after disposal.
                    manager.DBDataChanged -= manager_DBDataChanged;
                    manager = null;
                }
                disposed = true;
            }
        }
        #endregion IDisposable

        #region Private Methods
        private void OnTreeItemChanged(object sender, PropertyChangedEventArgs e)
        {
            // TreeItem raises "DeleteThis" from its DeleteCommand, so the node is deleted through
            // the command and the tree rebuilt; other notifications such as IsSelected or
            // IsExpanded fall through unhandled.
            if (e.PropertyName == "DeleteThis")
            {
                DeleteTreeFolderCmd.Execute(sender);
                RegenerateView();
            }
            if (e.PropertyName == "Name")
            {
                UpdateTreeFolderCmd.Execute(sender);
            }
        }

        /// <summary>
        /// Subscribes this view model to every node of the subtree, recursing through Children.
        /// </summary>
        private void RegisterObserver(TreeItem tree)
        {
            tree.PropertyChanged += OnTreeItemChanged;
            foreach (var item in tree.Children)
            {
                RegisterObserver(item);
            }
        }

        private void UnRegisterObserver(TreeItem tree)
        {
            tree.PropertyChanged -= OnTreeItemChanged;
            foreach (var item in tree.Children)
            {
                UnRegisterObserver(item);
            }
        }

        private void manager_DBDataChanged(object sender, EventArgs e)
        {
            RegenerateView();  
        }

        /// <summary>
        /// Template leaves (any non-Group item) are made read-only, undeletable and enabled. Each
        /// gets a tooltip whose thumbnail path combines the manager's root directory with the
        /// record's Thumbnail; the Uri is built as absolute, so that combined path must be
        /// absolute.
        /// </summary>
        private void SetProperties(TreeItem tree)
        {
            if (tree.ItemType != TreeItemType.Group)
            {
                tree.IsEditable = false;
                tree.IsDeletable = false;
                tree.IsEnabled = true;
                IIndexRecord indexRecord = TemplateFilesManager.Instance.GetTemplate(tree.ID);
                tree.Tooltip = new TooltipVM() { ThumbnailURL = new Uri(System.IO.Path.Combine(TemplateFilesManager.Instance.GetRootDirectory(), indexRecord.Thumbnail), UriKind.Absolute) };
            }
            foreach (var item in tree.Children)
            {
                SetProperties(item);
            }
        }
       
        #endregion Private Methods

    }
}
