/*
 * Backs a WPF picture gallery window with a tree of folders and gallery items plus a detail object
 * held in Template. The constructor and RegenerateView both build Tree from the manager's folder
 * tree and the templates that match the current filter. They then decorate the nodes through
 * SetProperties and hook OnTreeItemChanged on every node; RegenerateView first unhooks the old
 * tree. Changing SelectedTreeItem offers to save a modified GalleryItemVM, then builds either a
 * single GalleryItemVM or a MultisellectGalleryItemVM. Rename and delete notifications from nodes,
 * and DBDataChanged from the manager, all end in RegenerateView, which restores the selection and
 * expands its ancestors.
 */
using GALVENO.Common;
using SyneLin.PictureGallery.Command;
using SyneLin.PictureGallery.Properties;
using SyneLin.TemplateFileManager.Model;
using SyneLin.TemplateFileManager.Service;
using SyneLin.Templates;
using SyneLin.TemplateFileManagerUI.Commands;
using SyneLin.TemplateFileManagerUI.VM;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace SyneLin.PictureGallery.VM
{
    /// <summary>
    /// View model of the Templates explorer treeview section
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    internal class PictureGalleryVM : NotifyPropertyChangedImpl, IDisposable, ICommandContext, ICommitable
    {
        #region Private fields
        /// <summary>
        /// Source of the folder tree, index records, root directory and updates; it is set to null
        /// in Dispose, so no member that uses it may run afterwards.
        /// </summary>
        private ITemplateFilesManager manager;

        private TreeItem selectedTreeItem;

        private bool disposed = false;

        /// <summary>
        /// Owner for every message box shown here, and passed to both delete commands.
        /// </summary>
        private Window windowOwner;

        /// <summary>
        /// Multi-selection list supplied by the view; while it holds more than one item, a change
        /// of SelectedTreeItem shows the multi-selection detail instead of the clicked node.
        /// </summary>
        private ObservableCollection<object> selectedItems;

        /// <summary>
        /// Filter choices from the opening argument; when null, template requests fall back to
        /// TemplateRequestFake and selectedFilter is ignored.
        /// </summary>
        private IList<Tuple<string, ITemplateRequest>> filter;
        /// <summary>
        /// Current filter choice; its Item2 is the request used to load templates whenever filter
        /// is not null.
        /// </summary>
        private Tuple<string, ITemplateRequest> selectedFilter;

        #endregion

        #region Public Properties

        /// <summary>
        /// Constructor.
        /// </summary>
        public PictureGalleryVM(ITemplateFilesManager manager, OpenGalleryUICommandArg arg)
        {
            this.windowOwner = arg.WindowOwner;
            this.manager = manager;
            this.filter = arg.Filter;
            if (filter != null)
            {
                // First() throws on an empty list, so a non-null filter must contain at least one
                // entry.
                selectedFilter = filter.First();
            }

            // Unsubscribed in Dispose; until then every database change rebuilds the tree.
            manager.DBDataChanged += manager_DBDataChanged;

            IList<ITfmTreeItem> tree = manager.GetTree();
            ITemplateRequest request = new TemplateRequestFake();
            if (filter != null)
            {
                request = selectedFilter.Item2;
            }

            IList<IIndexRecord> templates = manager.GetTemplate(request);  // All templates 

            Tree = new List<TreeItem>();
            // Tree always holds a single root built by the factory with the gallery caption, and
            // the rest of the class addresses that root as Tree[0].
            Tree.Add(TreeFactory.CreateFullTreeWithTemplates(tree, templates, Resources.Gallery));

            // Tooltips and expansion are set before RegisterObserver attaches OnTreeItemChanged to
            // the nodes.
            SetProperties(Tree[0]);
            Tree[0].IsExpanded = true;
            // The setter runs here while selectedItems is still null. If the first child is a
            // folder, GetAllSelectedItems therefore takes its single-item path.
            SelectedTreeItem = Tree[0].Children.FirstOrDefault();

            RegisterObserver(Tree[0]);

            CreateTreeFolderCmd = new AddTreeItemUICommand(manager, this);
            DeleteTreeFolderCmd = new DeleteTreeFolderUICommand(manager, windowOwner, this);
            DeleteTemplateCmd = new DeleteGalleryItemUICommand(manager, windowOwner, this);

            UpdateTreeFolderCmd = new UpdateTreeItemCommand(manager);

            SelectedTreeItem = Tree[0].Children.FirstOrDefault();

            // Created last; the view may replace it through SelectedItemsLst, which moves the
            // CollectionChanged subscription to the new list.
            selectedItems = new ObservableCollection<object>();
        }

        /// <summary>
        /// Content of the tree
        /// </summary>
        public List<TreeItem> Tree { get; private set; }

        /// <summary>
        /// Selected node in the tree
        /// </summary>
        public TreeItem SelectedTreeItem
        {
            get
            {
                return selectedTreeItem;
            }
            set
            {
                // The field is stored before any save so that RegenerateView, called just below,
                // looks up this new node rather than the previous one.
                selectedTreeItem = value;

                // Ask if we should save template changes
                if (Template != null && Template is GalleryItemVM && (Template as GalleryItemVM).IsModified)
                {
                    // WriteTemplateChanges sets Template to null after a No answer or a completed
                    // write. The setter call nested inside RegenerateView then finds no modified
                    // template and does not prompt again.
                    WriteTemplateChanges(Template as GalleryItemVM);
                    RegenerateView();
                }

                // More than one selected item takes priority over the clicked node.
                if (SelectedItemsLst != null && SelectedItemsLst.Count > 1)
                {
                    SetTemplateForMultiselection();
                }
                else if (selectedTreeItem == null)
                {
                    Template = null;
                }
                else if (selectedTreeItem.ItemType == TreeItemType.TreeFolder)
                {
                    // A folder is shown like a multi-selection of itself and all of its
                    // descendants.
                    SetTemplateForMultiselection();
                }
                else
                {
                    // The index record supplies the file name, and the detail is built from the
                    // matching .manifest file under the root directory; if the manifest cannot be
                    // created, no detail is shown.
                    IIndexRecord selectedTemplate = manager.GetTemplate(selectedTreeItem.ID);
                    if (PictureGalleryHelper.TryCreateManifestInstance(manager.GetRootDirectory(), selectedTemplate.FileName + ".manifest", out var manifest))
                    {
                        Template = new GalleryItemVM(manifest, selectedTreeItem.ID, manager.GetRootDirectory());
                    }
                    else
                    {
                        Template = null;
                    }
                }

                // Template is a plain auto-property that raises nothing itself, so its change is
                // announced here for every branch.
                RaisePropertyChanged("Template");
                RaisePropertyChanged("SelectedTreeItem");
            }
        }

        /// <summary>
        /// Selected items in the tree
        /// </summary>
        public ObservableCollection<object> SelectedItemsLst
        {
            get
            {
                return selectedItems;
            }
            set
            {
                if (selectedItems != null)
                {
                    selectedItems.CollectionChanged -= selectedItems_CollectionChanged;
                }

                // The incoming list must not be null, because the handler is attached to it
                // without a check.
                selectedItems = value;
                selectedItems.CollectionChanged += selectedItems_CollectionChanged;
            }
        }

        private void selectedItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Filter items , called from combobox
        /// </summary>
        public Tuple<string, ITemplateRequest> SelectedFilter
        {
            get
            {
                return selectedFilter;
            }
            set
            {
                // Reloads the tree with the new choice's request.
                selectedFilter = value;
                RegenerateView();
            }
        }

        public IList<Tuple<string, ITemplateRequest>> FilterLst
        {
            get
            {
                return filter;
            }
        }

        /// <summary>
        /// Working folder
        /// </summary>
        public string WorkingFolder
        {
            get
            {
                // Read from the manager on every access rather than cached.
                return manager.GetRootDirectory();
            }
        }

        /// <summary>
        /// Holds null, a GalleryItemVM or a MultisellectGalleryItemVM; callers test its type before
        /// using it.
        /// </summary>
        public object Template { get; set; }

        public ICommand CreateTreeFolderCmd { get; set; }

        public ICommand DeleteTreeFolderCmd { get; set; }

        public ICommand UpdateTreeFolderCmd { get; set; }

        public ICommand DeleteTemplateCmd { get; set; }
        #endregion

        /// <summary>
        /// Recreates the view -content of the tree
        /// </summary>
        public void RegenerateView()
        {
            // Handlers are detached from the old nodes before Tree is replaced, so discarded nodes
            // no longer reach OnTreeItemChanged.
            UnRegisterObserver(Tree[0]);

            ITemplateRequest request = new TemplateRequestFake();
            if (filter != null)
            {
                request = selectedFilter.Item2;
            }

            IList<ITfmTreeItem> tree = manager.GetTree();
            IList<IIndexRecord> templates = manager.GetTemplate(request);  // All templates 

            Tree = new List<TreeItem>();
            Tree.Add(TreeFactory.CreateFullTreeWithTemplates(tree, templates, Resources.Gallery));

            SetProperties(Tree[0]);
            RegisterObserver(Tree[0]);

            // selectedTreeItem still refers to a node of the old tree, so it is matched by ID in
            // the new one.
            if (selectedTreeItem != null)
            {
                TreeItem selected = FindTreeItem(Tree[0], selectedTreeItem.ID);
                // If the node is gone, its parent folder is selected instead; if that is gone too,
                // selected stays null and the setter clears Template.
                if (selected == null)
                {
                    // Nemuze se najit mel by se najit rodic
                    selected = FindTreeItem(Tree[0], selectedTreeItem.ParentNodeID);
                }

                // Goes through the setter, which rebuilds Template from the node in the new tree.
                SelectedTreeItem = selected;
                if (selected != null)
                {
                    selected.IsSelected = true;
                    if (selected.ItemType == TreeItemType.TreeFolder)
                    {
                        selected.IsExpanded = true;
                    }

                    Guid parentNodeID;
                    // Walks up by ParentNodeID, expanding each ancestor, until one is not found or
                    // has an empty parent ID. Example: for item C in folder B in folder A, where
                    // A's parent ID is empty, B is expanded, then A, and the loop stops on A's
                    // parent ID.
                    do
                    {
                        selected = FindTreeItem(Tree[0], selected.ParentNodeID);
                        if (selected != null)
                        {
                            selected.IsExpanded = true;
                            parentNodeID = selected.ParentNodeID;
                        }
                        else
                        {
                            parentNodeID = Guid.Empty;
                        }
                    }
                    while (parentNodeID != Guid.Empty);
                }
            }

            // The root is expanded separately because FindTreeItem only matches descendants of the
            // node it is given, so the loop above never reaches Tree[0].
            Tree[0].IsExpanded = true;

            RaisePropertyChanged("Tree");
        }

        /// <summary>
        /// Depth-first search of the descendants of tree that returns the first node whose ID
        /// matches; tree itself is never compared, and a null Children list ends that branch.
        /// </summary>
        public TreeItem FindTreeItem(TreeItem tree, Guid ID)
        {
            if (tree.Children == null)
            {
                return null;
            }

            foreach (var child in tree.Children)
            {
                if (child.ID == ID)
                {
                    return child;
                }
                var node = FindTreeItem(child, ID);
                if (node != null)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Updates cloud with user changes.
        /// </summary>
        /// <returns></returns>
        public bool Commit()
        {
            // Returns true whether the user saves, declines or the write reports an error, since
            // WriteTemplateChanges shows its own messages.
            if (Template != null && Template is GalleryItemVM && (Template as GalleryItemVM).IsModified)
            {
                WriteTemplateChanges(Template as GalleryItemVM);
            }

            return true;
        }

        #region IDisposable

        public void Dispose()
        {
            // Exceptions from cleanup are swallowed, so Dispose does not throw to its caller.
            try
            {
                Dispose(true);
            }
            catch (Exception)
            {
            }
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (selectedTreeItem != null)
                    {
                        UnRegisterObserver(Tree[0]);
                    }

                    // Each command is disposed only when its runtime type implements IDisposable.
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

                    if (DeleteTemplateCmd is IDisposable)
                    {
                        (DeleteTemplateCmd as IDisposable).Dispose();
                    }

                    manager.DBDataChanged -= manager_DBDataChanged;
                    // The disposed flag set below keeps a second call from using this null
                    // reference.
                    manager = null;

                    if (selectedItems != null)
                    {
                        selectedItems.CollectionChanged -= selectedItems_CollectionChanged;
                    }
                }
                disposed = true;
            }
        }
        #endregion

        private void OnTreeItemChanged(object sender, PropertyChangedEventArgs e)
        {
            // A DeleteThis notification from a node sends folders to the folder delete command
            // with the node itself, and templates to the template delete command with the node ID.
            if (e.PropertyName == "DeleteThis")
            {
                if (sender is TreeItem)
                {
                    TreeItem item = sender as TreeItem;
                    if (item.ItemType == TreeItemType.TreeFolder)
                    {
                        DeleteTreeFolderCmd.Execute(sender);
                    }
                    else
                    {
                        DeleteTemplateCmd.Execute(item.ID);
                    }
                }
                // The tree is rebuilt even when sender is not a TreeItem.
                RegenerateView();
            }

            if (e.PropertyName == "Name")
            {
                // A Name change is persisted by the update command with the node as argument, then
                // the tree is reloaded.
                UpdateTreeFolderCmd.Execute(sender);
                RegenerateView();
            }
        }

        /// <summary>
        /// Attaches to the node and, recursively, to every descendant; pair it with
        /// UnRegisterObserver on the same tree before that tree is dropped.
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

        private bool WriteTemplateChanges(GalleryItemVM template)
        {
            // No discards the edits by clearing Template without writing anything.
            if (MessageBox.Show(windowOwner, Resources.SaveChanges, Resources.Gallery, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                try
                {
                    // The manifest and the gallery item file share TemplateFileName under the root
                    // directory, the manifest adding a suffix; for example, a.gal is written as
                    // a.gal.manifest and a.gal.
                    string fullFileName = System.IO.Path.Combine(manager.GetRootDirectory(), template.Model.TemplateFileName + ".manifest");
                    string fullFileNameGaleleryItem = System.IO.Path.Combine(manager.GetRootDirectory(), template.Model.TemplateFileName);
                    PictureGalleryHelper.SerializeManifest(fullFileName, template.Model);
                    PictureGalleryHelper.SerializeGaleryItemInstance(fullFileNameGaleleryItem, template.GalleryItem);

                    IIndexRecord record = manager.GetTemplate(template.ID);
                    // The index record gets the manifest path and keeps its tree folder; a false
                    // result shows the manager's last error, but Template is still cleared.
                    if (!manager.UpdateTemplate(record.ID, fullFileName, record.TreeItemID))
                    {
                        MessageBox.Show(windowOwner, manager.GetLastErrorMsg(), Resources.Gallery, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    Template = null;
                }
                catch (Exception ex)
                {
                    // An exception leaves Template set, so the modified item stays on screen.
                    MessageBox.Show(windowOwner, ex.Message, Resources.Gallery, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                Template = null;
            }
            return true;
        }

        private void AddParentTree(List<Guid> lst, TreeItem node)
        {
            if (!lst.Contains(node.ParentNodeID))
            {
                lst.Add(node.ParentNodeID);
                var parent = FindTreeItem(Tree[0], node.ParentNodeID);
                if (parent != null)
                {
                    AddParentTree(lst, parent);
                }
            }
        }

        /// <summary>
        /// Builds one GalleryItemVM for each selected or descendant node that has an index record
        /// and a readable manifest; the result replaces Template at the end.
        /// </summary>
        private void SetTemplateForMultiselection()
        {
            List<TreeItem> selectedItemsLst = new List<TreeItem>();
            GetAllSelectedItems(selectedItemsLst);

            MultisellectGalleryItemVM selectedItems = new MultisellectGalleryItemVM();
            foreach (TreeItem item in selectedItemsLst)
            {
                IIndexRecord record = manager.GetTemplate(item.ID);
                if (record != null)
                {
                    if (PictureGalleryHelper.TryCreateManifestInstance(manager.GetRootDirectory(), record.FileName + ".manifest", out var manifest))
                    {
                        selectedItems.SelectedItems.Add(new GalleryItemVM(manifest, item.ID, manager.GetRootDirectory()));
                    }
                    else
                    {
                        Template = null;
                    }
                }
            }

            Template = selectedItems;
        }

        /// <summary>
        /// With no selection list, this uses SelectedTreeItem plus its subtree when it is a folder;
        /// otherwise it uses each listed item once, plus the subtree of each folder. Contains stops
        /// a node reached both directly and through a folder from being added twice. Example: the
        /// list [F, a], with folder F holding a and b, yields F, a, b. Listed items must be
        /// TreeItem instances, or the foreach cast throws.
        /// </summary>
        private void GetAllSelectedItems(List<TreeItem> lst)
        {
            if (SelectedItemsLst == null)
            {
                lst.Add(SelectedTreeItem);
                if (SelectedTreeItem.ItemType == TreeItemType.TreeFolder)
                {
                    AddSubtreeIntoList(lst, SelectedTreeItem);
                }
            }
            else
            {
                foreach (TreeItem item in SelectedItemsLst)
                {
                    if (!lst.Contains(item))
                    {
                        lst.Add(item);
                        if (item.ItemType == TreeItemType.TreeFolder)
                        {
                            AddSubtreeIntoList(lst, item);
                        }
                    }
                }
            }
        }

        private void AddSubtreeIntoList(List<TreeItem> lst, TreeItem root)
        {
            foreach (TreeItem item in root.Children)
            {
                if (!lst.Contains(item))
                {
                    lst.Add(item);
                    AddSubtreeIntoList(lst, item);
                }
            }
        }

        /// <summary>
        /// A template gets a tooltip whose thumbnail URI joins the root directory and the record's
        /// Thumbnail; the result must be absolute, or the Uri constructor throws. A folder is
        /// expanded. Both kinds recurse into every child.
        /// </summary>
        private void SetProperties(TreeItem tree)
        {
            if (tree.ItemType != TreeItemType.TreeFolder)
            {
                IIndexRecord record = manager.GetTemplate(tree.ID);
                tree.Tooltip = new TooltipVM() { ThumbnailURL = new Uri(System.IO.Path.Combine(manager.GetRootDirectory(), record.Thumbnail), UriKind.Absolute) };
            }
            else
            {
                tree.IsExpanded = true;
            }

            foreach (var item in tree.Children)
            {
                SetProperties(item);
            }
        }

        /// <summary>
        /// Request used when no filter list is supplied; it exposes only Request and throws on any
        /// keyword addition.
        /// </summary>
        internal class TemplateRequestFake : ITemplateRequest
        {
            public string Request => "";

            public void AddKeyword(TemplateRequestOperator op, string operand)
            {
                throw new NotImplementedException("Not allowed for fake request");
            }
        }
    }
}
