/*
 * Builds the view-model tree of TreeItem nodes from the manager's flat folder records and template
 * index records. Folders are first grouped into a dictionary keyed by parent ID, and template
 * leaves are added to the list of the folder they belong to. CreateSubtree then links nodes
 * top-down from a root with ID Guid.Empty, so an item appears only if its chain of parent IDs
 * reaches the root. The builders differ in which folders they keep: all of them, or only those on
 * a path to a template. For a folder-only tree with no folders, a default folder is persisted.
 * CreateDBTreeItem maps a node back to a record for the manager.
 */
using SyneLin.TemplateFileManager.Model;
using SyneLin.TemplateFileManager.Service;
using SyneLin.TemplateFileManager.Service.DataContract;
using SyneLin.TemplateFileManagerUI.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace SyneLin.TemplateFileManagerUI.VM
{
    public class TreeFactory
    {
        #region Methods
        /// <summary>
        /// Builds folders only, without templates. If no folder has Guid.Empty as its parent the
        /// root would be empty, so a default folder is written to the manager and shown.
        /// </summary>
        public static TreeItem CreateFolderTree(IList<ITfmTreeItem> source)
        {
            var tempItem = CreateTreeItemsCollection(source);
            var root = new TreeItem() { ID = Guid.Empty, ItemType = TreeItemType.Group, Name = Resources.RootFolderTitle, IsEditable = false, IsDeletable = false };
            CreateSubtree(root, tempItem);
            if (root.Children.Count == 0)
            {
                CreateDefaultTree(root);
            }

            return root;
        }

        /// <summary>
        /// Keeps only folders that are ancestors of at least one listed template, so empty branches
        /// are left out.
        /// </summary>
        public static TreeItem CreateTreeWithTemplates(IList<ITfmTreeItem> treeItems, IList<IIndexRecord> filteredListOfTemplates)
        {
            var filteredTreeItems = new List<ITfmTreeItem>();
            var itemIndex = new Dictionary<Guid, ITfmTreeItem>();
            
            // For duplicate IDs, the first record seen is kept.
            foreach(var item in treeItems)
            {
                if (!itemIndex.ContainsKey(item.ID))
                {
                    itemIndex.Add(item.ID, item);
                }
            }

            var tmpTemplateItems = new List<Tuple<Guid, TreeItem>>();
            var lastStepFiltered = new List<ITfmTreeItem>();
            foreach (var templ in filteredListOfTemplates)
            {
                tmpTemplateItems.Add(new Tuple<Guid, TreeItem>(templ.TreeItemID, CreateTreeItem(templ)));
                ITfmTreeItem parent;
                if(itemIndex.TryGetValue(templ.TreeItemID, out parent))
                {
                    lastStepFiltered.Add(parent);
                }
            }
            // Climbs one level per pass: each pass adds the current folders and collects their
            // parents. Example: a template in C, with C under B and B under A at the root, adds C,
            // then B, then A; A's parent Guid.Empty is not in the index, so nothing is collected
            // and the loop stops.
            do
            {
                var stepFiltered = lastStepFiltered.Distinct();
                filteredTreeItems.AddRange(stepFiltered);

                lastStepFiltered = new List<ITfmTreeItem>();
                foreach (var item in stepFiltered)
                {
                    ITfmTreeItem itemParent;
                    if(itemIndex.TryGetValue(item.ParentNodeID, out itemParent))
                    {
                        lastStepFiltered.Add(itemParent);
                    }
                }
            } while (lastStepFiltered.Any());

            var treeItemsCollection = CreateTreeItemsCollection(filteredTreeItems.Distinct());
            // Template leaves are appended after the folders in their parent's list, so in each
            // folder subfolders come before templates; a template whose folder is not reachable
            // from the root is never attached.
            foreach (var tempItem in tmpTemplateItems)
            {
                List<TreeItem> tValue;
                if (!treeItemsCollection.TryGetValue(tempItem.Item1, out tValue))
                {
                    tValue = new List<TreeItem>();
                    treeItemsCollection.Add(tempItem.Item1, tValue);
                }

                tValue.Add(tempItem.Item2);
            }

            var root = new TreeItem() { ID = Guid.Empty, ItemType = TreeItemType.Group, Name = Resources.RootFolderTitle, IsEditable = false, IsDeletable = false };
            CreateSubtree(root, treeItemsCollection);

            return root;
        }

        /// <summary>
        /// Works like CreateTreeWithTemplates but keeps every folder, including empty ones, and
        /// lets the caller rename the root; it never creates a default folder.
        /// </summary>
        public static TreeItem CreateFullTreeWithTemplates(IList<ITfmTreeItem> treeItems, IList<IIndexRecord> filteredListOfTemplates, string rootFolderName = null)
        {
            var tmpTemplateItems = new List<Tuple<Guid, TreeItem>>();
            foreach (var templ in filteredListOfTemplates)
            {
                tmpTemplateItems.Add(new Tuple<Guid, TreeItem>(templ.TreeItemID, CreateTreeItem(templ)));
            }

            var treeItemsCollection = CreateTreeItemsCollection(treeItems.Distinct());
            foreach (var tempItem in tmpTemplateItems)
            {
                List<TreeItem> tValue;
                if (!treeItemsCollection.TryGetValue(tempItem.Item1, out tValue))
                {
                    tValue = new List<TreeItem>();
                    treeItemsCollection.Add(tempItem.Item1, tValue);
                }

                tValue.Add(tempItem.Item2);
            }

            var root = new TreeItem() { ID = Guid.Empty, ItemType = TreeItemType.Group };
            root.Name = rootFolderName == null ? Resources.RootFolderTitle : rootFolderName;
            root.IsEditable = false;
            root.IsDeletable = false;
            CreateSubtree(root, treeItemsCollection);

            return root;
        }

        /// <summary>
        /// IsReadOnly is the inverse of IsEditable, so a node editable in the view is stored as
        /// writable.
        /// </summary>
        public static ITfmTreeItem CreateDBTreeItem(TreeItem source)
        {
            return new TreeNodeArg() { ID = source.ID, IsReadOnly = !source.IsEditable, ParentNodeID = source.ParentNodeID, Name = source.Name };
        }
        #endregion Methods

        #region Private methods
        /// <summary>
        /// Template leaves start non-editable but deletable, and ParentNodeID is the folder the
        /// template is filed under. Application and NormFactors both map to ConnectionFile, and
        /// unlisted types become Group.
        /// </summary>
        private static TreeItem CreateTreeItem(IIndexRecord arg)
        {
            var item = new TreeItem();

            item.ID = arg.ID;
            item.IsEditable = false;
            item.IsDeletable = true;

            switch (arg.TypeOfTemplate)
            {
                case TemplateType.Section:
                    item.ItemType = TreeItemType.IdeaFile;
                    break;
                case TemplateType.Application:
                    item.ItemType = TreeItemType.ConnectionFile;
                    break;
                case TemplateType.Reinforcement:
                    item.ItemType = TreeItemType.Reinforcement;
                    break;
                case TemplateType.Tendon:
                    item.ItemType = TreeItemType.Tendon;
                    break;
                case TemplateType.DRDDesignFile:
                    item.ItemType = TreeItemType.DRDDesignFile;
                    break;
                case TemplateType.DRDReinforcementFile:
                    item.ItemType = TreeItemType.DRDReinforcementFile;
                    break;
                case TemplateType.NormFactors:
                    item.ItemType = TreeItemType.ConnectionFile;
                    break;
                case TemplateType.Gallery:
                    item.ItemType = TreeItemType.Gallery;
                    break;
                default:
                    item.ItemType = TreeItemType.Group;
                    break;
            }

            item.Name = arg.Name;
            item.ParentNodeID = arg.TreeItemID;

            return item;
        }

        /// <summary>
        /// Persists a read-only folder at the root through the manager and adds a matching node;
        /// its name is a resource token that TreeItem.Name resolves for display.
        /// </summary>
        private static void CreateDefaultTree(TreeItem root)
        {
            ITemplateFilesManager manager = TemplateFilesManager.Instance;

            var n1 = new TreeNodeArg() { Name = "#LNG1", ParentNodeID = Guid.Empty, IsReadOnly = true, ID = Guid.NewGuid() };
            manager.InsertTreeItem(n1);

            var tvItem1 = new TreeItem() { ID = n1.ID, IsEditable = !n1.IsReadOnly, ItemType = TreeItemType.Group, IsDeletable = true, Name = n1.Name };
            root.Children.Add(tvItem1);
        }

        /// <summary>
        /// Every record becomes a Group node, bucketed under its ParentNodeID in source order; the
        /// root's children sit under Guid.Empty.
        /// </summary>
        private static Dictionary<Guid, List<TreeItem>> CreateTreeItemsCollection(IEnumerable<ITfmTreeItem> source)
        {
            Dictionary<Guid, List<TreeItem>> tempItem = new Dictionary<Guid, List<TreeItem>>();
            foreach (var item in source)
            {
                List<TreeItem> tValue;
                if (!tempItem.TryGetValue(item.ParentNodeID, out tValue))
                {
                    tValue = new List<TreeItem>();
                    tempItem.Add(item.ParentNodeID, tValue);
                }
                var ni = new TreeItem();
                ni.ID = item.ID;
                ni.ItemType = TreeItemType.Group;
                ni.Name = item.Name;
                ni.IsEditable = !item.IsReadOnly;
                ni.IsDeletable = true;
                ni.ParentNodeID = item.ParentNodeID;
                tValue.Add(ni);
            }
            return tempItem;
        }
        /// <summary>
        /// A node with no bucket keeps its existing Children, which for a new TreeItem is an empty
        /// collection. Otherwise Children is replaced by a new collection holding the bucket's
        /// nodes, and each child is processed in turn.
        /// </summary>
        private static void CreateSubtree(TreeItem parent, Dictionary<Guid, List<TreeItem>> treeItems)
        {
            if (!treeItems.TryGetValue(parent.ID, out List<TreeItem> tChildren))
            {
                return;
            }
            parent.Children = new ObservableCollection<TreeItem>(tChildren);
            foreach (var child in parent.Children)
            {
                CreateSubtree(child, treeItems);
            }
        }
        #endregion Private methods
    }
}
