namespace GALVENO.UI.Common.Controls.Tree.ViewModels;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using GALVENO.TreeDescriptor;
using GALVENO.UI.Common.Controls.Tree.Services;
using ICommand = System.Windows.Input.ICommand;
using PrideZa.Mvvm.Command;
using GALVENO.UI.Common.Controls.Tree.Providers;
using System.Windows.Controls;
using GALVENO.Common;
using PrideZa.Diagnostics;
using GALVENO.UI.Common.Controls.Tree.Helpers;
using GALVENO.UI.Common.Controls.Tree.ViewModels.TreeItems;
using GALVENO.UI.Common.Controls.Tree.ViewModels.ContextMenuItems;
using GALVENO.UI.Common.Properties;
using PrideZa.Mvvm.Vm;
using PrideZa.Common;

/// <summary>
///     Base class of all tree view models
/// </summary>
public abstract partial class MainTreeViewModelBase : BindableBase, IMainTreeViewModel, ISelectionDisabledViewModelBase
{
    private static readonly IIdeaLogger IdeaLogger = IdeaDiagnostics.GetLogger("IdeaSection.PresentationLogic.ViewModels.Tree");
    
    /// <summary>
    ///     Service to create context menu items on demand
    /// </summary>
    protected readonly ITreeContextMenuService contextMenuService;
    
    private bool isDragAndDropEnabled;
    private ObservableCollection<ITreeItemViewModel> nodes;

    public bool SelectionDisabled { get; set; }

    /// <summary>
    ///     Structure of the tree saved from GetTreeStructure()
    /// </summary>
    protected Dictionary<ITreeDescriptor, ITreeDescriptor> savedNodes;

    private ObservableCollection<ITreeDescriptor> selectedItems;

    protected bool isUserOrdered;

    /// <summary>
    ///     Provider of tree pictures
    /// </summary>
    private readonly ITreePictureProvider pictureProvider = new TreePictureProvider();

    private readonly ObservableCollection<IContextMenuItemViewModel> contextMenuItems =
        new ObservableCollection<IContextMenuItemViewModel>();

    /// <summary>
    ///     User-defined sibling ordering captured at drag-drop time. Keyed by parent descriptor;
    ///     value is the ordered list of child descriptors. The root entry uses <see cref="RootSentinel"/>
    ///     as a sentinel since <c>null</c> cannot serve as a dictionary key.
    /// </summary>
    protected Dictionary<ITreeDescriptor, List<ITreeDescriptor>> userSiblingOrder =
        new Dictionary<ITreeDescriptor, List<ITreeDescriptor>>();

    /// <summary>
    ///     Stable surrogate key for root-level entries in <see cref="userSiblingOrder"/>.
    /// </summary>
    private static readonly ITreeDescriptor RootSentinel = new RootSentinelDescriptor();

    protected MainTreeViewModelBase(
        ITreeContextMenuService contextMenuService = null,
        bool isDragAndDropEnabled = false,
        SelectionMode selectionMode = SelectionMode.Single)
    {
        this.SelectedItems = new ObservableCollection<ITreeDescriptor>();
        this.contextMenuService = contextMenuService;

        this.Nodes = new ObservableCollection<ITreeItemViewModel>();

        this.SelectionMode = selectionMode;
        this.IsDragAndDropEnabled = isDragAndDropEnabled;

        this.RenameCommand = new DelegateCommand(this.OnRename, this.CanRename);

        this.LogCreation();
    }

    /// <summary>
    /// A new command instance is created on each get.
    /// </summary>
    public ICommand SaveCommand => new DelegateCommand(this.SaveMethod);
    public ICommand RestoreCommand => new DelegateCommand(this.RestoreMethod);

    public ITreeDescriptor SelectedItem => SelectedItems?.FirstOrDefault();

    public ICommand RenameCommand { get; }

    public ICommand AddCommand => this.contextMenuService?.GetAddItemCommand(this.SelectedItems.ToList());

    public ICommand CopyCommand => this.contextMenuService?.GetCopyItemsCommand(this.SelectedItems.ToList());

    public ICommand DeleteCommand => this.contextMenuService?.GetDeleteItemsCommand(this.SelectedItems.ToList());

    /// <summary>
    ///     Getting original nodes structure
    /// </summary>
    /// <returns></returns>
    public Dictionary<ITreeDescriptor, ITreeDescriptor> GetTreeStructure()
    {
        Dictionary<ITreeDescriptor, ITreeDescriptor> treeStructure =
            new Dictionary<ITreeDescriptor, ITreeDescriptor>();

        // Records each descriptor with its parent, null for roots. A descriptor seen twice keeps
        // its first parent and its second subtree is not walked, which also stops recursion on
        // cycles.
        void Traverse(ITreeItemViewModel currentNode, ITreeDescriptor parentDescriptor)
        {
            if (currentNode?.TreeDescriptor == null)
                return;

            var currentDescriptor = currentNode.TreeDescriptor;

            // Duplicate descriptors keep the first position found in depth-first order.
            if (treeStructure.ContainsKey(currentDescriptor))
                return;

            treeStructure[currentDescriptor] = parentDescriptor;

            if (currentNode.Nodes == null)
                return;

            foreach (var childNode in currentNode.Nodes)
            {
                if (childNode != null)
                {
                    Traverse(childNode, currentDescriptor);
                }
            }
        }

        if (Nodes == null)
            return treeStructure;

        foreach (var rootNode in Nodes)
        {
            if (rootNode != null)
            {
                Traverse(rootNode, null);
            }
        }

        return treeStructure;
    }

    #region Context menu

    public virtual ObservableCollection<IContextMenuItemViewModel> ContextMenuItems
    {
        get => this.contextMenuItems;

        // Contents are replaced in place so the instance bound to the view stays the same; a null
        // value is passed straight to AddRange.
        set
        {
            this.contextMenuItems.Clear();
            this.contextMenuItems.AddRange(value);
            this.RaiseSelectedItemsChanged();
        }
    }

    #endregion

    public SelectionMode SelectionMode { get; }

    /// <summary>
    ///     ViewModels of nodes with some data. Contains the whole tree structure.
    /// </summary>
    public ObservableCollection<ITreeItemViewModel> Nodes
    {
        get => this.nodes;
        set => this.SetProperty(ref this.nodes, value);
    }

    /// <summary>
    ///     Value indicating whether drag and drop of tree nodes should be enabled or not.
    /// </summary>
    public bool IsDragAndDropEnabled
    {
        get => this.isDragAndDropEnabled;
        set => this.SetProperty(ref this.isDragAndDropEnabled, value);
    }

    /// <summary>
    ///     List of selected items
    /// </summary>
    public ObservableCollection<ITreeDescriptor> SelectedItems
    {
        get => this.selectedItems;
        set
        {
            //If item was set programmatically do not sent actions
            if (SelectionDisabled)
                return;

            // Setting the same instance again raises nothing further.
            if (!this.SetProperty(ref this.selectedItems, value))
                return;

                                                                                                                    TreeHelper.EnsureAncestorsExpanded(Nodes, value);
            this.RaiseSelectedItemsChanged();

            // to avoid stackoverflow exception, otherwise UpdateContextMenuItems method changes contextMenuItems and then changes again SelectedItems
            this.UpdateContextMenuItems();

            // These commands are rebuilt on each get from the current selection, so bindings must
            // be told to fetch them again.
            this.RaisePropertyChanged(nameof(AddCommand));
            this.RaisePropertyChanged(nameof(CopyCommand));
            this.RaisePropertyChanged(nameof(DeleteCommand));
        }
    }

    /// <summary>
    ///     Restoring nodes from Dictionary
    /// </summary>
    /// <param name="originalStructureMap"></param>
    public void RestoreTreeStructure(Dictionary<ITreeDescriptor, ITreeDescriptor> originalStructureMap)
    {
        if (originalStructureMap == null)
            return;

        // Selection changes are suppressed while nodes are moved, and the previous flag is
        // restored in finally so a throw cannot leave selection disabled.
        var oldSelectionDisabledState = SelectionDisabled;
        SelectionDisabled = true;
        try
        {
            RestoreTreeStructureCore(originalStructureMap);
        }
        finally
        {
            SelectionDisabled = oldSelectionDisabledState;
        }
    }

    private void RestoreTreeStructureCore(Dictionary<ITreeDescriptor, ITreeDescriptor> originalStructureMap)
    {
        var allItems = new Dictionary<ITreeDescriptor, ITreeItemViewModel>();

        foreach (var rootNode in Nodes.ToList())
        {
            CollectAllItemsRecursive(rootNode, allItems);
        }

        var currentStructure = GetTreeStructure();
        var fullStructure = new Dictionary<ITreeDescriptor, ITreeDescriptor>(originalStructureMap);

        foreach (var kvp in currentStructure)
        {
            var descriptor = kvp.Key;
            var parent = kvp.Value;

            if (!fullStructure.ContainsKey(descriptor))
            {
                fullStructure[descriptor] = parent;
            }
        }

        // Every child list is emptied before regrouping; each view model is then re-added exactly
        // once, under the parent the merged map names for it.
        foreach (var item in allItems.Values)
        {
            item.Nodes?.Clear();
        }

        var childrenByParentDescriptor = new Dictionary<ITreeDescriptor, List<ITreeItemViewModel>>();
        var rootNodes = new List<ITreeItemViewModel>();

        foreach (var kvp in fullStructure)
        {
            var nodeDescriptor = kvp.Key;
            var parentDescriptor = kvp.Value;

            if (!allItems.TryGetValue(nodeDescriptor, out var viewModel))
            {
                continue;
            }

            if (parentDescriptor == null)
            {
                rootNodes.Add(viewModel);
            }
            else
            {
                if (!childrenByParentDescriptor.TryGetValue(parentDescriptor, out var children))
                {
                    children = new List<ITreeItemViewModel>();
                    childrenByParentDescriptor[parentDescriptor] = children;
                }
                children.Add(viewModel);
            }
        }

        // Children whose parent descriptor has no view model, or whose parent has a null Nodes
        // collection, are not re-added anywhere and so drop out of the tree.
        foreach (var kvp in childrenByParentDescriptor)
        {
            var parentDescriptor = kvp.Key;
            var childViewModels = kvp.Value;

            if (allItems.TryGetValue(parentDescriptor, out var parentViewModel) &&
                parentViewModel.Nodes != null)
            {
                foreach (var child in childViewModels)
                {
                    parentViewModel.Nodes.Add(child);
                }
            }
        }

        // Roots are rebuilt in the dictionary's enumeration order of the merged map; a captured
        // user sibling ordering is then reapplied through ApplyUserOrder.
        Nodes.Clear();
        foreach (var rootNode in rootNodes)
        {
            Nodes.Add(rootNode);
        }

        if (isUserOrdered)
        {
            ApplyUserOrder(Nodes, null);
        }
    }

    protected virtual void UpdateContextMenuItems()
    {
        this.ContextMenuItems = this.contextMenuService?.GetContextMenu(this.SelectedItems.ToList()) ??
                                new ObservableCollection<IContextMenuItemViewModel>();

        // Rename is offered only for a single selected item that has a view model in the tree.
        if (this.SelectedItems.Count() == 1)
        {
            var item = TreeHelper.GetItemFromDescriptor(this.SelectedItem, this.Nodes);
            if (item == null)
            {
                return;
            }

            if (this.contextMenuService?.IsRenameEnabledForSelectedItem(this.SelectedItem) == true)
            {
                item.RenameCommand = this.contextMenuService?.GetRenameItemCommand(this.SelectedItem);
                this.ContextMenuItems.Add(new GenericContextMenuItemViewModel(
                    Resources.Rename,
                    this.RenameCommand,
                    this.pictureProvider.GetRenamePicture(),
                    Resources.RenameTT));
                this.RaisePropertyChanged(nameof(RenameCommand));
            }
        }
    }

    /// <summary>
    ///     Save method to use in command for context menu. Saves the current structure indo savedNodes.
    /// </summary>
    private void SaveMethod()
    {
        this.savedNodes = this.GetTreeStructure();
    }

    /// <summary>
    ///     Restore method to use in command for context menu. Restores the current structure from savedNodes.
    /// </summary>
    private void RestoreMethod()
    {
        this.RestoreTreeStructure(this.savedNodes);
    }

    /// <summary>
    ///     Captures the current sibling ordering so subsequent RestoreTreeStructure calls preserve
    ///     this ordering. Should be called by derived view models when their drag-drop logic
    ///     produces a new user ordering. The state is kept until cleared by editing commands.
    /// </summary>
    public void SaveUserOrder()
    {
        // Replaces the previous order map wholesale, and the flag stays set from then on.
        userSiblingOrder = GetOrderedTreeStructure();
        isUserOrdered = true;
    }

    /// <summary>
    ///     Called by the tree control after every completed drag-drop. Captures the new sibling
    ///     ordering so subsequent RestoreTreeStructure calls preserve it.
    /// </summary>
    public virtual void OnUserReordered()
    {
        SaveUserOrder();
    }

    /// <summary>
    ///     Returns <c>true</c> when a user drag-drop has produced a custom ordering that should be preserved.
    /// </summary>
    public bool IsUserOrdered => isUserOrdered;

    /// <summary>
    ///     Captures the current tree as a parent-to-children map, walking the exact current structure.
    /// </summary>
    public Dictionary<ITreeDescriptor, List<ITreeDescriptor>> GetOrderedTreeStructure()
    {
        var result = new Dictionary<ITreeDescriptor, List<ITreeDescriptor>>();
        if (Nodes == null)
            return result;

        // Capture the root level under the root sentinel key.
        result[RootSentinel] = Nodes
            .Where(n => n?.TreeDescriptor != null)
            .Select(n => n.TreeDescriptor)
            .ToList();
        foreach (var node in Nodes)
        {
            if (node != null)
            {
                CollectChildOrder(node, result);
            }
        }
        return result;
    }

    /// <summary>
    ///     Applies the user-defined sibling ordering captured by <see cref="SaveUserOrder"/> to the
    ///     given collection. Children not present in the saved order list are kept at their
    ///     relative positions after the explicitly ordered children.
    /// </summary>
    /// <param name="collection">Sibling collection to reorder</param>
    /// <param name="parentDescriptor">Descriptor of the parent whose children these are</param>
    protected void ApplyUserOrder(
        ObservableCollection<ITreeItemViewModel> collection,
        ITreeDescriptor parentDescriptor)
    {
        if (collection == null || collection.Count == 0)
            return;

        // Map null parent (root) to the stable sentinel key so dictionary lookups are deterministic.
        var parentKey = parentDescriptor ?? RootSentinel;

        // Only apply ordering if we have a saved sequence for this group and there's
        // actually something to reorder. Empty/one-element groups have nothing to reorder
        // and Move() would throw ArgumentOutOfRangeException on an empty collection.
        if (collection.Count > 1 && userSiblingOrder.TryGetValue(parentKey, out var savedOrder))
        {
            // ToDictionary throws if two siblings share a descriptor or a sibling has a null
            // descriptor.
            var byDescriptor = collection.ToDictionary(n => n.TreeDescriptor, n => n);
            var ordered = new List<ITreeItemViewModel>();
            var consumed = new HashSet<ITreeDescriptor>();

            foreach (var desc in savedOrder)
            {
                if (byDescriptor.TryGetValue(desc, out var node))
                {
                    ordered.Add(node);
                    // Rebuilds the whole tree from the union of the saved map and the current
                    // layout; saved entries win, and nodes added since the save keep their current
                    // parent. Descriptors in the map with no current view model are skipped, so
                    // deleted items are not brought back.
                    consumed.Add(desc);
                }
            }

            // Siblings missing from the saved list keep their current relative order after the
            // saved ones; saved descriptors that no longer exist are ignored.
            foreach (var node in collection)
            {
                if (!consumed.Contains(node.TreeDescriptor))
                {
                    ordered.Add(node);
                }
            }

            // Moves nodes into place one index at a time. For current order [C, A, B] and saved
            // order [A, B, C], i = 0 moves A from 1 to 0 giving [A, C, B], then i = 1 moves B from
            // 2 to 1 giving [A, B, C].
            for (var i = 0; i < ordered.Count; i++)
            {
                if (!ReferenceEquals(collection[i], ordered[i]))
                {
                    collection.Move(collection.IndexOf(ordered[i]), i);
                }
            }
        }

        // Recurses even when this level had no saved order, so deeper saved orders still apply.
        foreach (var node in collection)
        {
            if (node?.Nodes != null && node.Nodes.Count > 0)
            {
                this.ApplyUserOrder(node.Nodes, node.TreeDescriptor);
            }
        }
    }

    private static void CollectChildOrder(
        ITreeItemViewModel parent,
        Dictionary<ITreeDescriptor, List<ITreeDescriptor>> result)
    {
        // Leaves with no children get no entry, so ApplyUserOrder finds no saved order for them.
        if (parent?.Nodes == null || !parent.Nodes.Any())
            return;

        result[parent.TreeDescriptor] = parent.Nodes
            .Where(n => n?.TreeDescriptor != null)
            .Select(n => n.TreeDescriptor)
            .ToList();

        foreach (var child in parent.Nodes)
        {
            if (child != null)
            {
                CollectChildOrder(child, result);
            }
        }
    }

    private bool CanRename()
    {
        // Requires exactly one selected item; a null selection or service gives false.
        return this.SelectedItems?.Count() == 1 && this.contextMenuService?.GetRenameItemCommand(this.SelectedItem).CanExecute(null) == true;
    }

    private void OnRename()
    {
        var item = TreeHelper.GetItemFromDescriptor(this.SelectedItem, Nodes);
                                                                                                                    if (item == null)
        {
                                                                                                                        return;
        }

        // Unlike CanRename, this dereferences contextMenuService without a null check.
        if (this.contextMenuService.IsRenameEnabledForSelectedItem(this.SelectedItem))
        {
            item.RenameCommand = this.contextMenuService.GetRenameItemCommand(this.SelectedItem);
        }

                                                                                                                // Edit mode is switched on even when rename is not
                                                                                                                // enabled for the item, in which case the item's
                                                                                                                // existing RenameCommand is kept.
                                                                                                                item.IsEditableMode = true;
    }

    #region log

    private void LogCreation()
    {
        IdeaLogger.LogDebug(
            "Created instance: Nodes count- {0}, SelectionMode - {1}, DragDrop enabled - {2}",
            this.Nodes?.Count,
            this.SelectionMode,
            this.isDragAndDropEnabled);
    }

    #endregion log

    private static void CollectAllItemsRecursive(
        ITreeItemViewModel item,
        Dictionary<ITreeDescriptor, ITreeItemViewModel> allItems)
    {
        if (item?.TreeDescriptor == null)
            return;

        // A descriptor seen twice maps to its first view model, so later duplicates are dropped
        // from the restored tree.
        if (allItems.ContainsKey(item.TreeDescriptor))
            return;

        allItems[item.TreeDescriptor] = item;

        if (item.Nodes == null)
            return;

        // Copies the children first so the walk does not enumerate a collection that might change.
        foreach (var child in item.Nodes.ToList())
        {
            CollectAllItemsRecursive(child, allItems);
        }
    }

    protected virtual void RaiseSelectedItemsChanged()
    {
    }
}
