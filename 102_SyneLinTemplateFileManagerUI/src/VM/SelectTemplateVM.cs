/*
 * Presents the shared TemplateFilesManager's tree, filtered by a fixed request, for picking one
 * template. At start, the first template in depth-first order is selected. Selecting a template
 * loads a TemplateVM for it, while folders and failed manifests leave Template null. When the
 * manager reports a data change, the rebuild is posted to the UI thread and the tree is created
 * again for the same request. The previous selection is found by ID, or replaced by the first
 * template, and its ancestors are expanded.
 */
using GALVENO.Common;
using SyneLin.TemplateFileManager.Model;
using SyneLin.TemplateFileManager.Service;
using SyneLin.Templates;
using SyneLin.TemplateFileManagerUI.Tools;
using System;
using System.Collections.Generic;

namespace SyneLin.TemplateFileManagerUI.VM
{
    public class SelectTemplateVM : NotifyPropertyChangedImpl, IDisposable
    {
        IList<ITfmTreeItem> treeItems;
        IList<IIndexRecord> filteredListOfTemplates;
        TreeItem selectedTreeItem;
        List<TreeItem> tree;
        ITemplateRequest request;
        bool disposed = false;

        public SelectTemplateVM(ITemplateRequest request)
        {
            this.request = request;
            // Only templates matching request are placed into the tree, which is built from the
            // shared TemplateFilesManager.Instance.
            treeItems = TemplateFilesManager.Instance.GetTree();
            filteredListOfTemplates = TemplateFilesManager.Instance.GetTemplate(request);
            Tree = new List<TreeItem>();
            Tree.Add(TreeFactory.CreateTreeWithTemplates(treeItems, filteredListOfTemplates));
            this.SelectedTreeItem = FindFirstTemplate(Tree[0]);
            ExpandTreeWithSelectedItem();
            TemplateFilesManager.Instance.DBDataChanged += manager_DBDataChanged;
        }

        /// <summary>
        /// Every rebuild assigns a new list, and the setter announces it so the view rebinds.
        /// </summary>
        public List<TreeItem> Tree
        {
            private set
            {
                tree = value;
                RaisePropertyChanged("Tree");
            }
            get
            {
                return tree;
            }
        }

        /// <summary>
        /// The Template and SelectedTreeItem notices are raised after every set, even when the item
        /// is unchanged.
        /// </summary>
        public TreeItem SelectedTreeItem
        {
            set
            {
                selectedTreeItem = value;
              
                if (selectedTreeItem == null)
                {
                    this.Template = null;

                }
                else if (selectedTreeItem.ItemType == TreeItemType.Folder)
                {
                    this.Template = null;
                }
                else
                {
    
                    var record = TemplateFilesManager.Instance.GetTemplate(selectedTreeItem.ID);
                    TemplateFileManifest templateManifest;
                    if (TFMHelper.TryCreateManifestInstance(TemplateFilesManager.Instance, record, out templateManifest))
                    {
                        this.Template = new TemplateVM(templateManifest, selectedTreeItem.ID, TemplateFilesManager.Instance.GetRootDirectory());
                    }
                    else
                    {
                        this.Template = null;
                    }
                }

                RaisePropertyChanged("Template");
                RaisePropertyChanged("SelectedTreeItem");
            }
            get
            {
                return selectedTreeItem;
            }
        }

        public TemplateVM Template
        {
            get; set;
        }

        #region IDisposable implementation


        /// <summary>
        /// Dispose implementation
        /// </summary>
        public void Dispose()
        {
            // Exceptions from the cleanup are swallowed, and the disposed flag makes later calls
            // no-ops.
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
            if (!disposed)
            {
                if (disposing)
                {
                    TemplateFilesManager.Instance.DBDataChanged -= manager_DBDataChanged;
                }
                disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// The event can arrive off the UI thread, so the rebuild is handed to
        /// TFMHelper.InvokeOnUIThread.
        /// </summary>
        private void manager_DBDataChanged(object sender, EventArgs e)
        {            
            TFMHelper.InvokeOnUIThread(RegenerateView);        
        }

        private void RegenerateView()
        {
            treeItems = TemplateFilesManager.Instance.GetTree();
            filteredListOfTemplates = TemplateFilesManager.Instance.GetTemplate(request);
            Tree = new List<TreeItem>();
            Tree.Add(TreeFactory.CreateTreeWithTemplates(treeItems, filteredListOfTemplates));
            ExpandTreeWithSelectedItem();
        }

        /// <summary>
        /// Used both at construction, where the selection was just taken from this tree, and after
        /// a rebuild, where the old node is swapped for the new node with the same ID.
        /// </summary>
        private void ExpandTreeWithSelectedItem()
        {
            if (selectedTreeItem != null)
            {
                // locate structure, after rebuild selected part
                TreeItem selected = FindTreeItem(tree[0], selectedTreeItem.ID);
                if (selected == null)
                {
                    // If the selected template no longer matches, the first remaining template is
                    // used. The property is set, so Template follows the new item.
                    this.SelectedTreeItem = FindFirstTemplate(tree[0]);
                    selected = selectedTreeItem;
                }
                // The field is set directly, so the existing TemplateVM is kept and no notice is
                // raised for the swap.
                selectedTreeItem = selected;
                if (selected != null)
                {
                    selected.IsSelected = true;
                    // Climbs through the parents, expanding each, until a parent is missing from
                    // the tree or its parent ID is Guid.Empty.
                    Guid pID;
                    do
                    {
                        selected = FindTreeItem(tree[0], selected.ParentNodeID);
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
        }

        /// <summary>
        /// Searches depth-first over descendants only; the node passed in is never matched itself.
        /// </summary>
        private TreeItem FindTreeItem(TreeItem tree, Guid ID)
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
        /// Returns the first non-folder in depth-first child order, skipping folders that hold no
        /// templates. For root children [empty folder A, folder B holding t1, t2], the result is
        /// t1. Returns null when the tree holds no template.
        /// </summary>
        private TreeItem FindFirstTemplate(TreeItem tree)
        {
            if (tree.Children == null)
            {
                return null;
            }
            foreach (var item in tree.Children)
            {
                if (item.ItemType != TreeItemType.Folder)
                {
                    return item;
                }
                else
                {
                    var retVal = FindFirstTemplate(item);
                    if (retVal != null)
                        return retVal;
                }
            }
            return null;
        }
    }
}
