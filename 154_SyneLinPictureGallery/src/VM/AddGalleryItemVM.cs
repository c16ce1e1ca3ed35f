/*
 * Backs the dialog for placing a new gallery entry in the template tree. It takes the folder tree
 * from the gallery's data source and merges it with the root templates under a single root node.
 * It marks template leaves read-only with thumbnail tooltips, and it listens for property changes
 * on every node so that renames and delete requests reach the update and delete commands. Any
 * DBDataChanged from the manager, and any delete, rebuilds the whole tree through RegenerateView,
 * which then restores the selection and expands its ancestors. Dispose detaches the handlers and
 * disposes the commands.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using GALVENO.Common;
using SyneLin.PictureGallery.Model;
using SyneLin.PictureGallery.Properties;
using SyneLin.Templates;
using SyneLin.TemplateFileManager.Service;
using SyneLin.TemplateFileManagerUI;
using SyneLin.TemplateFileManagerUI.Commands;
using SyneLin.TemplateFileManagerUI.VM;
using PrideZa.Mvvm.Command;
using PrideZa.Mvvm.Vm;
using TreeItem = SyneLin.TemplateFileManagerUI.VM.TreeItem;


namespace SyneLin.PictureGallery.VM
{
  /// <summary>
  /// ViewModel used by the view by user for adding new item into the gallery
  /// </summary>
  [Obfuscation(Exclude = true, ApplyToMembers = true)]
  class AddGalleryItemVM : NotifyPropertyChangedImpl, IDisposable, ICommandContext
  {

    public AddGalleryItemVM(IPictureGallery gallery, TemplateFileManifest newTemplate,
      string rootDirectory, Window windowOwner, Guid lastSelectedTreeItemID)
    {

      // The data source must be an ITemplateFilesManager. The subscription makes every data change
      // rebuild the tree, and Dispose removes it.
      manager = gallery.GetDataSource() as ITemplateFilesManager;
      manager.DBDataChanged += manager_DBDataChanged;

      // A first tree is built here only so the saved selection can be looked up. RegenerateView at
      // the end builds it again, this time with the resource name for the root. Tree always holds
      // exactly one root node, Tree[0].
      var _treePreview = manager.GetTree();
      var rootTemplates = SyneLin.TemplateFileManager.Service.TemplateFilesManager.Instance.GetTemplate(new SimpleStringRequest(""));
      Tree = new List<TreeItem>();
      Tree.Add(TreeFactory.CreateFullTreeWithTemplates(_treePreview, rootTemplates, null));

      SetProperties(Tree[0]);
      RegisterObserver(Tree[0]);

      CreateTreeFolderCmd = new AddTreeItemUICommand(manager, this);
      DeleteTreeFolderCmd = new DeleteTreeFolderUICommand(manager, windowOwner, this);
      UpdateTreeFolderCmd = new UpdateTreeItemCommand(manager);

      // An empty ID picks the first template in depth-first order. An ID that is no longer in the
      // tree falls back the same way.
      if (lastSelectedTreeItemID == Guid.Empty)
      {
        SelectedTreeItem = FindFirstTemplate(Tree[0]);
      }
      else
      {
        SelectedTreeItem = FindTreeItem(Tree[0], lastSelectedTreeItemID);
        if (SelectedTreeItem == null)
          SelectedTreeItem = FindFirstTemplate(Tree[0]);
      }

      // With no template anywhere in the tree, the new entry is created with Guid.Empty instead of
      // a tree item's ID.
      if (selectedTreeItem == null)
        Template = new GalleryItemVM(newTemplate, Guid.Empty, rootDirectory);
      else
        Template = new GalleryItemVM(newTemplate, SelectedTreeItem.ID, rootDirectory);

      RegenerateView();
    }

    /// <summary>
    /// Regenerates the Tree Branch
    /// </summary>
    public void RegenerateView()
    {
      // Handlers are detached from the old nodes before those nodes are replaced, so discarded
      // items no longer drive the commands.
      UnRegisterObserver(Tree[0]);
      var _treePreview = manager.GetTree();
      var rootTemplates = SyneLin.TemplateFileManager.Service.TemplateFilesManager.Instance.GetTemplate(new SimpleStringRequest(""));
      Tree = new List<TreeItem>();
      Tree.Add(TreeFactory.CreateFullTreeWithTemplates(_treePreview, rootTemplates, Resources.Gallery));

      SetProperties(Tree[0]);
      RegisterObserver(Tree[0]);

      // The selection is looked up by ID among the new nodes; if it was deleted, its parent folder
      // is selected instead. The field is set directly, so no SelectedTreeItem notification or
      // CanExecute refresh is raised.
      if (selectedTreeItem != null)
      {
        TreeItem item = FindTreeItem(Tree[0], selectedTreeItem.ID);
        if (item == null)
          item = FindTreeItem(Tree[0], selectedTreeItem.ParentNodeID);
        selectedTreeItem = item;
        if (item != null)
        {
          item.IsSelected = true;

          if (item.ItemType == TreeItemType.Folder)
          {
            item.IsExpanded = true;
          }

          // Walks up through ParentNodeID, expanding each ancestor. The loop ends when an ancestor
          // has an empty parent ID or cannot be found. FindTreeItem never matches the root itself,
          // so the root is expanded separately below.
          Guid parentID;
          do
          {
            item = this.FindTreeItem(Tree[0], item.ParentNodeID);
            if (item != null)
            {
              item.IsExpanded = true;
              parentID = item.ParentNodeID;
            }
            else
              parentID = Guid.Empty;
          }
          while (parentID != Guid.Empty);
        }
      }
      Tree[0].IsExpanded = true;
      RaisePropertyChanged("Tree");
    }


    public List<TreeItem> Tree { get; private set; }

    public TreeItem SelectedTreeItem
    {
      get
      {
        return selectedTreeItem;
      }
      set
      {
        // Whether a folder can be created depends on the selection, so the create command is told
        // to re-query CanExecute.
        selectedTreeItem = value;
        RaisePropertyChanged("SelectedTreeItem");
        (CreateTreeFolderCmd as CommandBase).RaiseCanExecuteChanged();
      }
    }

    /// <summary>
    /// Depth-first search of the descendants of tree. The node passed in is never compared itself,
    /// and null is returned when nothing matches.
    /// </summary>
    public TreeItem FindTreeItem(TreeItem tree, Guid ID)
    {
      if (tree.Children == null)
        return null;
      foreach (TreeItem child in tree.Children)
      {
        if (child.ID == ID)
          return child;

        TreeItem res = this.FindTreeItem(child, ID);
        if (res != null)
          return res;
      }
      return null;
    }

    /// <summary>
    /// Returns the first non-folder node in depth-first order, descending into each folder before
    /// moving on to its next sibling; null if the tree holds only folders.
    /// </summary>
    private TreeItem FindFirstTemplate(TreeItem tree)
    {
      if (tree.Children == null)
        return null;
      foreach (TreeItem child in tree.Children)
      {
        if (child.ItemType != TreeItemType.Folder)
          return child;

        TreeItem res = this.FindFirstTemplate(child);
        if (res != null)
          return res;
      }
      return null;
    }

    #region ICommandContext Members

    /// <summary>
    /// Not set by this class, so it stays null until the view or a command assigns it.
    /// </summary>
    ObservableCollection<object> selectedItems;
    public ObservableCollection<object> SelectedItemsLst
    {
      get
      {
        return selectedItems;
      }
      set
      {
        selectedItems = value;
      }
    }

    public ICommand CreateTreeFolderCmd { get; set; }

    public ICommand DeleteTreeFolderCmd { get; set; }

    public ICommand UpdateTreeFolderCmd { get; set; }
    #endregion

    public GalleryItemVM Template { get; set; }

    /// <summary>
    /// Exceptions from Dispose(true) are swallowed so that finalization is still suppressed.
    /// </summary>
    public void Dispose()
    {
      try
      {
        Dispose(true);
      }
      catch (Exception)
      {
        // exception calling UnRegisterObserver
      }
      GC.SuppressFinalize(this);
    }

    protected void Dispose(bool disposing)
    {
      // The disposed flag makes every call after the first do nothing.
      if (!disposed)
      {
        if (disposing)
        {
          if (selectedTreeItem != null)
          {
            UnRegisterObserver(Tree[0]);
          }
          // Dispose managed resources. 
          if (this.CreateTreeFolderCmd is IDisposable)
            ((IDisposable)this.CreateTreeFolderCmd).Dispose();

          if (this.DeleteTreeFolderCmd is IDisposable)
            ((IDisposable)this.DeleteTreeFolderCmd).Dispose();

          if (this.UpdateTreeFolderCmd is IDisposable)
            ((IDisposable)this.UpdateTreeFolderCmd).Dispose();

          // Unsubscribing stops the manager from calling RegenerateView on a disposed object and
          // from keeping it reachable.
          manager.DBDataChanged -= manager_DBDataChanged;
          manager = null;
        }

        // Note that this is not thread safe. 
        // Another thread could start disposing the object
        // after the managed resources are disposed,
        // but before the disposed flag is set to true. 
        // If thread safety is necessary, it must be
        // implemented by the client.

        disposed = true;
      }
    }

    #region private helpers

    private void OnTreeItemChanged(object sender, PropertyChangedEventArgs e)
    {
      // A node raising DeleteThis is removed through the delete command and the tree is then
      // rebuilt. A Name change is only written back through the update command, with no rebuild.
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
    /// Attaches OnTreeItemChanged to the node and every descendant. UnRegisterObserver mirrors it
    /// and must be given the same tree to detach everything.
    /// </summary>
    private void RegisterObserver(TreeItem tree)
    {
      tree.PropertyChanged += OnTreeItemChanged;
      foreach (TreeItem item in tree.Children)
      {
        RegisterObserver(item);
      }
    }

    private void UnRegisterObserver(TreeItem tree)
    {
      tree.PropertyChanged -= OnTreeItemChanged;
      foreach (TreeItem item in tree.Children)
      {
        UnRegisterObserver(item);
      }
    }

    void manager_DBDataChanged(object sender, EventArgs e)
    {
      RegenerateView();
    }

    private void SetProperties(TreeItem tree)
    {
      // Template leaves cannot be renamed or deleted. Their tooltip thumbnail is the template's
      // Thumbnail path joined to the manager's root directory as an absolute URI. Folders keep
      // their own settings, but their children are still visited.
      if (tree.ItemType != TreeItemType.Folder)
      {
        tree.IsEditable = false;
        tree.IsDeletable = false;
        tree.IsEnabled = true;
        var x = SyneLin.TemplateFileManager.Service.TemplateFilesManager.Instance.GetTemplate(tree.ID);

        tree.Tooltip = new TooltipVM()
        {
          ThumbnailURL = new Uri(Path.Combine(SyneLin.TemplateFileManager.Service.TemplateFilesManager.Instance.GetRootDirectory(), x.Thumbnail), UriKind.Absolute),
        };
      }

      foreach (TreeItem child in tree.Children)
      {
        SetProperties(child);
      }
    }

    #endregion

    private ITemplateFilesManager manager;
    private TreeItem selectedTreeItem;
    private bool disposed;
  }
}
