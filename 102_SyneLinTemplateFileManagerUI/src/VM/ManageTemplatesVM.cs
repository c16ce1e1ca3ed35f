/*
 * Backs the template manager window. It builds a single-rooted tree of folders and templates from
 * the manager, filtered by the selected filter's request. For a chosen template it shows a
 * TemplateVM editor; for folders and multi-selections it shows a MultiTemplateVM text summary.
 * Every tree node is observed: a node raising "DeleteThis" or "Name" becomes a delete or update
 * command, and both that and the manager's DBDataChanged event rebuild the tree through
 * RegenerateView, which restores the selection and expands its ancestors. Before the selection
 * moves, and on Commit, a modified template is offered for saving to its manifest and the manager.
 */
using GALVENO.Common;
using SyneLin.TemplateFileManager.Model;
using SyneLin.TemplateFileManager.Service;
using SyneLin.Templates;
using SyneLin.TemplateFileManagerUI.Commands;
using SyneLin.TemplateFileManagerUI.Properties;
using SyneLin.TemplateFileManagerUI.Tools;
using PrideZa.Mvvm;
using PrideZa.Mvvm.Command;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;

namespace SyneLin.TemplateFileManagerUI.VM
{
    public class ManageTemplatesVM : NotifyPropertyChangedImpl, IDisposable , ICommandContext, ICommitable
    {
        /// <summary>
        /// Stands in for a request when no filter list is given: its request text is empty and
        /// adding a keyword throws.
        /// </summary>
        internal class TemplateRequestFake : ITemplateRequest
        {
            public string Request => "";

            public void AddKeyword(TemplateRequestOperator op, string operand)
            {
                throw new NotImplementedException("Not allowed for fake request");
            }

        }

        ITemplateFilesManager manager;
        TreeItem selectedTreeItem;
        bool disposed = false;

        System.Windows.Window windowOwner;

        /// <summary>
        /// Stays null until the end of the constructor, so selections made during construction read
        /// SelectedTreeItem alone. Afterwards, GetAllSelectedItems takes only this collection.
        /// </summary>
        ObservableCollection<object> selectedItems;


        IList<Tuple<string, ITemplateRequest>> filter;
        Tuple<string, ITemplateRequest> selectedFilter;

        /// <summary>
        /// When a filter list is given, its first entry is selected, so that list must not be empty
        /// (First throws otherwise). The tree gets the manager's template records for that entry's
        /// request, or for the empty fake request when there is no list.
        /// </summary>
        public ManageTemplatesVM(ITemplateFilesManager manager, ManageTemplatesUICommandArg arg)
        {
            this.windowOwner = arg.WindowOwner;
            this.manager = manager;
            this.filter = arg.Filter;
            if (filter != null)
            {
                this.selectedFilter = this.filter.First();
            }

            var treeItems = manager.GetTree();
            ITemplateRequest request = new TemplateRequestFake();
            if (filter != null)
            {
                request = selectedFilter.Item2;
            }

            var templateRecords = manager.GetTemplate(request);
            Tree = new List<TreeItem>();
            // Tree always holds exactly one root node, and Tree[0] is used as that root everywhere
            // below.
            Tree.Add(TreeFactory.CreateFullTreeWithTemplates(treeItems, templateRecords));
            SetProperties(Tree[0]);
            Tree[0].IsExpanded = true;
            this.SelectedTreeItem = Tree[0].Children.FirstOrDefault();
            RegisterObserver(Tree[0]);
            CreateTreeFolderCmd = new AddTreeItemUICommand(manager, this);
            DeleteTreeFolderCmd = new DeleteTreeFolderUICommand(manager, this.windowOwner, this);                        
            DeleteTemplateCmd = new DeleteTemplateUICommand(manager, this.windowOwner, this);
            UpdateTreeFolderCmd = new UpdateTreeItemCommand(manager);
            ExportCmd = new DelegateCommand(OnExportCmd);
            ImportCmd = new ImportTemplatesUICommand(manager, this);
            OpenCmd = new DelegateCommand<object>(this.Open);
            
            this.SelectedTreeItem = Tree[0].Children.FirstOrDefault();

            this.selectedItems = new ObservableCollection<object>();
            // From here on, every data change the manager reports rebuilds the tree.
            manager.DBDataChanged += manager_DBDataChanged;
        }

        public List<TreeItem> Tree
        {
            get; private set;
        }

        /// <summary>
        /// The field changes first. Then a modified TemplateVM belonging to the previous item is
        /// offered for saving and the tree is rebuilt. RegenerateView sets this property again for
        /// the same item. Because WriteTemplateChanges clears Template on its normal paths, that
        /// nested set does not ask again.
        /// </summary>
        public TreeItem SelectedTreeItem
        {
            set
            {
                selectedTreeItem = value;

                if (this.Template != null && this.Template is TemplateVM && ((TemplateVM)this.Template).IsModified)
                {
                    this.WriteTemplateChanges(this.Template as TemplateVM);
                    this.RegenerateView();
                }

                // More than one selected entry, or a selected folder, gives a text summary instead
                // of an editor. A template whose manifest cannot be created gives no editor.
                if (this.SelectedItemsLst != null && this.SelectedItemsLst.Count > 1)
                {
                    SetTemplateForMultiselection();
                }
                else if (selectedTreeItem == null)
                {
                    this.Template = null;

                }
                else if (selectedTreeItem.ItemType == TreeItemType.Folder)
                {
                    SetTemplateForMultiselection();
                }
                else
                {
                    var record = manager.GetTemplate(selectedTreeItem.ID);
                    TemplateFileManifest templateManifest;
                    if (TFMHelper.TryCreateManifestInstance(manager, record, out templateManifest))
                    {
                        this.Template = new TemplateVM(templateManifest, selectedTreeItem.ID, manager.GetRootDirectory());
                    }
                    else
                    {
                        this.Template = null;
                    }
                }

                // Template is a plain auto-property, so its change is announced here by hand after
                // every selection.
                RaisePropertyChanged("Template");
                RaisePropertyChanged("SelectedTreeItem");
            }
            get
            {
                return selectedTreeItem;
            }
        }

        /// <summary>
        /// The new value must not be null; the handler moves from the old collection to the new
        /// one.
        /// </summary>
        public ObservableCollection<object> SelectedItemsLst 
        {
            set
            {
                if (this.selectedItems != null)
                {
                    this.selectedItems.CollectionChanged -= selectedItems_CollectionChanged;
                } 
                    
                this.selectedItems = value;
                this.selectedItems.CollectionChanged += selectedItems_CollectionChanged;
            }
            get
            {
                return this.selectedItems;
            }
        }

        private void selectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// A new filter rebuilds the whole tree with that filter's request; no change notice is
        /// raised for this property itself.
        /// </summary>
        public Tuple<string, ITemplateRequest> SelectedFilter
        {
            set
            {
                this.selectedFilter = value;
                RegenerateView();
            }
            get
            {
                return this.selectedFilter;
            }
        }

        public IList<Tuple<string, ITemplateRequest>> FilterLst => this.filter;

        public string WorkingFolder => manager.GetRootDirectory();

        public object Template
        {
            get; set;
        }

        public ICommand CreateTreeFolderCmd
        {
            get; set;
        }

        public ICommand DeleteTreeFolderCmd
        {
            get; set;
        }

        public ICommand UpdateTreeFolderCmd
        {
            get; set;
        }

        public ICommand DeleteTemplateCmd
        {
            get; set;
        }

        public ICommand ExportCmd
        {
            get; set;
        }

        public ICommand ImportCmd
        {
            get; set;
        }

        public DelegateCommand<object> OpenCmd
        {
            get; set;
        }


        /// <summary>
        /// The parameter's text is joined to the root directory and opened through the shell, so
        /// the default program for the file type handles it. Under Path.Combine, a rooted path
        /// replaces the root.
        /// </summary>
        private void Open(object parameter)
        {            
            Process.Start(new ProcessStartInfo(Path.Combine(manager.GetRootDirectory(), parameter.ToString())) { UseShellExecute = true });
        }

        /// <summary>
        /// Handlers are removed from the old tree first, so discarded nodes no longer reach
        /// OnTreeItemChanged.
        /// </summary>
        public void RegenerateView()
        {
            UnRegisterObserver(Tree[0]);            
            ITemplateRequest request = new TemplateRequestFake();
            if (filter != null)
            {
                request = this.selectedFilter.Item2;
            }
            var treeItems = manager.GetTree();
            var templateRecords = manager.GetTemplate(request);
            Tree = new List<TreeItem>();
            Tree.Add(TreeFactory.CreateFullTreeWithTemplates(treeItems, templateRecords));
            SetProperties(Tree[0]);
            RegisterObserver(Tree[0]);

            if (selectedTreeItem != null)
            {
                // locate structure, after rebuild selected part
                TreeItem selected = FindTreeItem(Tree[0], selectedTreeItem.ID);
                // If the item is gone, such as a deleted template, its parent folder is selected
                // instead. If that is gone too, the selection becomes null.
                if (selected == null)
                {
                    selected = FindTreeItem(Tree[0], selectedTreeItem.ParentNodeID);
                }
                this.SelectedTreeItem = selected;
                if (selected != null)
                {

                    selected.IsSelected = true;
                    if (selected.ItemType == TreeItemType.Folder)
                    {
                        selected.IsExpanded = true;
                    }
                    // Walks upwards, expanding each ancestor, until a parent ID is not found in
                    // the tree or is Guid.Empty.
                    Guid pID;
                    do
                    {
                        selected = FindTreeItem(Tree[0], selected.ParentNodeID);
                        if (selected != null)
                        {
                            selected.IsExpanded = true;
                            pID = selected.ParentNodeID;
                        }
                        else
                        {
                            pID = Guid.Empty;
                        }
                    }
                    while (pID != Guid.Empty);
                }
            }

            Tree[0].IsExpanded = true;

            RaisePropertyChanged("Tree");
        }

        

        /// <summary>
        /// Searches the descendants of tree depth-first in child order. The node passed in is never
        /// compared itself, so looking up the root's own ID returns null.
        /// </summary>
        public TreeItem FindTreeItem(TreeItem tree, Guid ID)
        {
            if (tree.Children == null)
            {
                return null;
            }            
            foreach (var item in tree.Children)
            {
                if (item.ID == ID)
                {
                    return item;
                }
                else
                {
                    var retVal = FindTreeItem(item, ID);
                    if (retVal != null)
                        return retVal;
                }
            }
            return null;
        }

        

        /// <summary>
        /// Saving is offered only for a modified TemplateVM. The result is true whether the user
        /// saves, declines or the save fails.
        /// </summary>
        public bool Commit()
        {
            if (this.Template != null && this.Template is TemplateVM && ((TemplateVM)this.Template).IsModified)
            {
                WriteTemplateChanges(this.Template as TemplateVM);
                
            }
            return true;
        }
        #region IDisposable implementation

        /// <summary>
        /// Dispose implementation
        /// </summary>
        public void Dispose() 
        {
            // Exceptions from the cleanup are swallowed so Dispose does not throw, and
            // finalization is suppressed in every case.
            try
            {
                Dispose(true);                
            }
            catch (Exception)
            {
            }
            finally
            {
                GC.SuppressFinalize(this);
            }
        }

        protected void Dispose(bool disposing)
        {
            // The disposed flag makes a second call a no-op.
            if (!disposed)
            {
                if (disposing)
                {

                     // Tree observers are removed only when an item is selected.
                     if(selectedTreeItem != null)
                    {                        
                        UnRegisterObserver(Tree[0]);
                    }

                    if(CreateTreeFolderCmd is IDisposable)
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

                    if (ExportCmd is IDisposable)
                    {
                        (ExportCmd as IDisposable).Dispose();
                    }

                    if (ImportCmd is IDisposable)
                    {
                        (ImportCmd as IDisposable).Dispose();
                    }

                    manager.DBDataChanged -= manager_DBDataChanged;
                    // After this the model no longer holds the manager, so nothing that reads the
                    // manager may run on a disposed instance.
                    manager = null;

                    if (this.selectedItems != null)
                    {
                        this.selectedItems.CollectionChanged -= selectedItems_CollectionChanged;
                    }

                   
                }

                disposed = true;
            }
        }
        #endregion


        /// <summary>
        /// "DeleteThis" from a folder goes to the folder command with the node; from a template it
        /// goes to the template command with the template's ID. The tree is rebuilt after any
        /// "DeleteThis", whatever the sender. A "Name" change goes to the update command for
        /// folders and templates alike.
        /// </summary>
        private void OnTreeItemChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == "DeleteThis")
            {
                if(sender is TreeItem)
                {
                    TreeItem tiem = sender as TreeItem;
                    if(tiem.ItemType == TreeItemType.Folder)
                    {
                        this.DeleteTreeFolderCmd.Execute(sender);
                    }
                    else
                    {
                        this.DeleteTemplateCmd.Execute(tiem.ID);
                    }
                    
                }

                RegenerateView();
            }
            if(e.PropertyName == "Name")
            {
                this.UpdateTreeFolderCmd.Execute(sender);
            }            
        }

        /// <summary>
        /// Assumes every node has a non-null Children collection; unlike FindTreeItem, this method
        /// and UnRegisterObserver do not check it.
        /// </summary>
        private void RegisterObserver(TreeItem tree)
        {
            tree.PropertyChanged += OnTreeItemChanged;

            foreach( var child in tree.Children)
            {
                RegisterObserver(child);
            }
        }

        private void UnRegisterObserver(TreeItem tree)
        {
            tree.PropertyChanged -= OnTreeItemChanged;

            foreach (var child in tree.Children)
            {
                UnRegisterObserver(child);
            }
        }

        /// <summary>
        /// The rebuild runs on whichever thread raised the event.
        /// </summary>
        private void manager_DBDataChanged(object sender, EventArgs e)
        {
            RegenerateView();
        }

        /// <summary>
        /// On Yes, the manifest is written to the root directory as TemplateFileName plus
        /// ".manifest", and the manager's record is updated with it under the same tree folder. A
        /// failed update shows the manager's last error, and an exception shows its message.
        /// Template is cleared after Yes without an exception and after No. The result is always
        /// true.
        /// </summary>
        private bool WriteTemplateChanges(TemplateVM template)
        {
            if (MessageBox.Show(this.windowOwner, Resources.SaveChanges, Resources.TemplateManager, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                try
                {
                    string manifestPath = Path.Combine(manager.GetRootDirectory(), template.Model.TemplateFileName + ".manifest");

                    TFMHelper.SerializeManifest(manifestPath, template.Model);
                    
                    var record = manager.GetTemplate(template.ID);

                    if (!manager.UpdateTemplate(record.ID, manifestPath, record.TreeItemID))
                    {
                        MessageBox.Show(this.windowOwner, manager.GetLastErrorMsg(), Resources.TemplateManager, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    this.Template = null;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this.windowOwner, ex.Message, Resources.TemplateManager, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            else
            {
                this.Template = null;
            }
            return true;
        }

        /// <summary>
        /// Selected folders contribute their whole subtrees, but only templates are exported, each
        /// with the IDs of its ancestors. The export command runs even when nothing is selected.
        /// </summary>
        private void OnExportCmd()
        {
            var arg = new ExportTemplatesCommandArg();
            List<TreeItem> allSelectedItems = new List<TreeItem>();
            GetAllSelectedItems(allSelectedItems);

            if (allSelectedItems.Count > 0)
            {
                arg.Templates = new List<Guid>();
                arg.Tree = new List<Guid>();
              
            }
            foreach(TreeItem item in allSelectedItems)
            {
                if (item.ItemType != TreeItemType.Folder) //template
                {
                    arg.Templates.Add(item.ID);
                    AddParentTree(arg.Tree, item);
                }
            }

            var cmd = new ExportTemplatesUICommand();            
            cmd.Execute(arg);
        }

        /// <summary>
        /// Adds the parent ID, then climbs while that ID is new and its node can be found. For
        /// template t in folder B inside folder A, the IDs of B, A and A's parent are added. A
        /// second template in B stops at once because B is already present.
        /// </summary>
        private void AddParentTree(List<Guid> lst, TreeItem node)
        {
            if (!lst.Contains(node.ParentNodeID))
            {
                lst.Add(node.ParentNodeID);

                TreeItem parent = FindTreeItem(Tree[0], node.ParentNodeID);
                if(parent != null)
                {
                    AddParentTree(lst, parent);
                }
            }
        }

        #region editing multiselecion
        /// <summary>
        /// Builds a text summary: each folder line is a tab and "[ name ]", each template line a
        /// tab and the name, with each group under its heading and left out when empty. Selecting
        /// folder F holding t1 and t2 gives the folder heading, "\t[ F ]", the templates heading,
        /// "\tt1" and "\tt2".
        /// </summary>
        private void SetTemplateForMultiselection()
        {
            List<TreeItem> allSelectedItems = new List<TreeItem>();
            GetAllSelectedItems(allSelectedItems);
            MultiTemplateVM mta = new MultiTemplateVM();
            StringBuilder templates = new StringBuilder();
            StringBuilder folders = new StringBuilder();
            int foldersCount = 0;
            int templatesCount = 0;

            foreach (TreeItem item in allSelectedItems)
            {
                if (item.ItemType != TreeItemType.Folder) //template
                {
                    templates.AppendLine(string.Format("\t{0}", item.Name));
                    ++templatesCount;
                }
                else
                {
                    folders.AppendLine(string.Format("\t[ {0} ]", item.Name));
                    ++foldersCount;
                }

                
            }

            StringBuilder multiList = new StringBuilder();

            if (foldersCount > 0)
            {
                multiList.AppendLine(Resources.FoldersRep);
                multiList.AppendLine(folders.ToString());
            }

            if (templatesCount > 0)
            {

                multiList.AppendLine(Resources.TempaltesRep);
                multiList.AppendLine(templates.ToString());
            }


            mta.Templates = multiList.ToString();
            this.Template = mta;
        }

        /// <summary>
        /// With no selection collection, the current SelectedTreeItem is used and must not be null.
        /// Otherwise every entry must be a TreeItem, and each folder adds its subtree. The Contains
        /// checks keep an item that is both selected and inside a selected folder from appearing
        /// twice.
        /// </summary>
        private void GetAllSelectedItems(List<TreeItem> lst)
        {
            if(SelectedItemsLst == null)
            {
                lst.Add(SelectedTreeItem);
                if(SelectedTreeItem.ItemType == TreeItemType.Folder)
                {
                    AddSubtreeIntoList(lst, SelectedTreeItem);
                }
                return;
            }
           
            foreach (TreeItem item in SelectedItemsLst)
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
        }

        /// <summary>
        /// A child already in the list is skipped together with its subtree.
        /// </summary>
        private void AddSubtreeIntoList(List<TreeItem> lst, TreeItem root)
        {
            foreach (var child in root.Children)
            {
                if (!lst.Contains(child))
                {
                    lst.Add(child);
                    AddSubtreeIntoList(lst, child);
                }
            }
        }

        #endregion


        /// <summary>
        /// Each template node gets a tooltip whose thumbnail URI is the root directory joined with
        /// the record's Thumbnail path; the result must form an absolute URI. Every folder is
        /// expanded.
        /// </summary>
        private void SetProperties(TreeItem tree)
        {
            if(tree.ItemType != TreeItemType.Folder)
            {
                var record = manager.GetTemplate(tree.ID);                
                tree.Tooltip = new TooltipVM() {ThumbnailURL = new Uri(System.IO.Path.Combine(manager.GetRootDirectory(), record.Thumbnail), UriKind.Absolute) };
            }
            else
            {
                tree.IsExpanded = true;
            }

            foreach (TreeItem item in tree.Children)
            {
                SetProperties(item);
            }
        }
    }

    /// <summary>
    /// Holds only the summary text shown when a folder or several items are selected.
    /// </summary>
    public class MultiTemplateVM
    {
        public string Templates { get; set; }

        public MultiTemplateVM()
        { 
        }
    }
}
