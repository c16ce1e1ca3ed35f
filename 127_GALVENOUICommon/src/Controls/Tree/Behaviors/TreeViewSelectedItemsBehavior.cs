/*
 * Keeps a two-way bound collection of tree descriptors in step with a RadTreeView's
 * multi-selection. User selection changes become a new descriptor collection assigned to
 * SelectedItems. Replacing that collection, or the tree loading, makes UpdateTreeViewSelection map
 * each descriptor back to a view model in ItemsSource and select it. The isUpdating flag is shared
 * between these paths so that selection set by code is not fed back into the binding. A right
 * click selects the clicked item first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GALVENO.TreeDescriptor;
using GALVENO.UI.Common.Controls.Tree.Extensions;
using GALVENO.UI.Common.Controls.Tree.ViewModels;
using GALVENO.UI.Common.Controls.Tree.ViewModels.TreeItems;
using PrideZa.Diagnostics;
using Microsoft.Xaml.Behaviors;
using Telerik.Windows.Controls;

namespace GALVENO.UI.Common.Controls.Tree.Behaviors;

public class TreeViewSelectedItemsBehavior : Behavior<RadTreeView>
{
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("ci.ui.common.controls.tree.behaviors.treeViewSelectedItemsBehavior");
    /// <summary>
    /// True only while UpdateTreeViewSelection runs; SelectionChanged events raised by its own
    /// clearing and selecting are ignored while it is set, so they don't rewrite the bound
    /// collection mid-update.
    /// </summary>
    private bool isUpdating = false;

    /// <summary>
    /// The change callback fires only when a different collection instance is assigned, which is
    /// why SelectionChanged assigns a new ObservableCollection instead of editing the current one.
    /// </summary>
    public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(
        "SelectedItems", typeof(ObservableCollection<ITreeDescriptor>),
        typeof(TreeViewSelectedItemsBehavior), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemsChanged));

    public ObservableCollection<ITreeDescriptor> SelectedItems
    {
        get => (ObservableCollection<ITreeDescriptor>)this.GetValue(SelectedItemsProperty);
        set => base.SetValue(SelectedItemsProperty, value);
    }

    private static void OnSelectedItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        (d as TreeViewSelectedItemsBehavior)?.UpdateTreeViewSelection();
    }

    protected override void OnAttached()
    {
        base.OnAttached();
        this.AssociatedObject.SelectionChanged += this.AssociatedObject_SelectionChanged;
        this.AssociatedObject.Loaded += this.AssociatedObject_Loaded;
        this.AssociatedObject.PreviewMouseRightButtonDown += this.AssociatedObject_PreviewMouseRightButtonDown;
    }

    protected override void OnDetaching()
    {
        base.OnDetaching();
        this.AssociatedObject.PreviewMouseRightButtonDown -= this.AssociatedObject_PreviewMouseRightButtonDown;
        this.AssociatedObject.SelectionChanged -= this.AssociatedObject_SelectionChanged;
        this.AssociatedObject.Loaded -= this.AssociatedObject_Loaded;
        if (SelectedItems is INotifyCollectionChanged coll)
        {
            coll.CollectionChanged -= SourceCollectionChanged;
        }
    }

    private void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
    {
        this.UpdateTreeViewSelection();
    }

    private void AssociatedObject_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (this.isUpdating)
        {
            return;
        }

        // pokud strom nemá přímý přístup k SelectedItems z vazby na viewmodelu, viz SelectedItemsSynchronizationType.Direct (hlavní okno), je potřeba si ho zajistit.
        if (sender is RadTreeView tree && tree.DataContext is ISelectionDisabledViewModelBase vm && vm.SelectionDisabled && vm is IMainTreeViewModel mainMtreeVm)
        {
            //first lets update selected items on item selected, 
            //then recreate collection and redirect back update so the old item will be refreshed in next update
            SelectedItems = new ObservableCollection<ITreeDescriptor>(mainMtreeVm.SelectedItems);
            // Assigning SelectedItems above already runs UpdateTreeViewSelection through the
            // property callback; this queues a second run at ContextIdle, after the tree has
            // finished the current selection change, so the tree ends up showing the main view
            // model's selection.
            this.Dispatcher.BeginInvoke(this.UpdateTreeViewSelection, System.Windows.Threading.DispatcherPriority.ContextIdle);
            return;
        }

        // When the bound collection is null, the user's change is not recorded. Otherwise the
        // result is the current collection minus the removed descriptors plus the added ones; e.g.
        // bound [A, B], removed [B], added [C] gives [A, C].
        if (this.SelectedItems is IEnumerable coll)
        {
            // Every removed and added item must be an ITreeItemViewModel or Cast throws; items
            // without a descriptor are dropped.
            var unselectedItems = e.RemovedItems
                                   .Cast<ITreeItemViewModel>()
                                   .Where(item => item.TreeDescriptor != null)
                                   .Select(item => item.TreeDescriptor)
                                   .ToList();

            var selectedItems = e.AddedItems
                                 .Cast<ITreeItemViewModel>()
                                 .Where(item => item.TreeDescriptor != null)
                                 .Select(item => item.TreeDescriptor)
                                 .ToList();

            var unselectedItemsAndFromthereSelected = new List<ITreeDescriptor>(coll.Cast<ITreeDescriptor>());


            foreach (ITreeDescriptor unselected in unselectedItems)
            {
                // Remove deletes only the first equal entry, and the AddRange below does not check
                // for entries already present.
                unselectedItemsAndFromthereSelected.Remove(unselected);
            }
            unselectedItemsAndFromthereSelected.AddRange(selectedItems);

            this.SelectedItems = new ObservableCollection<ITreeDescriptor>(unselectedItemsAndFromthereSelected);
        }
    }

    private void SourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        this.UpdateTreeViewSelection();
    }

    private void UpdateTreeViewSelection()
    {
        // Set before the early returns so the finally block still clears it.
        this.isUpdating = true;
        try
        {
            if (this.AssociatedObject == null || this.SelectedItems == null)
            {
                return;
            }

            // With Ctrl or Shift held, the tree's existing selection is kept and bound items are
            // added to it; left Ctrl together with D still clears first.
            bool modifierKeyPressed = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl) || Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);

            bool ctrlDKeysPressed = Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.D);

            if (!modifierKeyPressed || ctrlDKeysPressed)
            {
                this.AssociatedObject.SelectedItems?.Clear();
            }

            if (!(this.SelectedItems is IEnumerable coll))
            {
                return;
            }

            bool hasInvalidDescriptor = false;
            // Walks the bound descriptors in order; the first one that is not an ITreeDescriptor
            // or matches no view model anywhere in ItemsSource stops the walk, and descriptors
            // before it stay selected only until the reset below.
            foreach (var item in coll)
            {
                if (item is not ITreeDescriptor descriptor)
                {
                    hasInvalidDescriptor = true;
                    break;
                }

                ITreeItemViewModel toSelect = FindNodeByDescriptor(descriptor, this.AssociatedObject.ItemsSource);
                if (toSelect == null)
                {
                    hasInvalidDescriptor = true;
                    break;
                }

                // Items already selected are skipped. A generated container is selected through
                // IsSelected; when none exists, as under collapsed or virtualized parents, the
                // view model is added to the tree's SelectedItems directly.
                if ((this.AssociatedObject.SelectedItems == null) || !this.AssociatedObject.SelectedItems.Contains(toSelect))
                {
                    RadTreeViewItem container = FindTreeViewItemContainer(this.AssociatedObject, toSelect);

                    if (container != null)
                    {
                        container.IsSelected = true;
                    }
                    else
                    {
                        this.AssociatedObject.SelectedItems?.Add(toSelect);
                    }
                }
            }

            // If any invalid descriptor found, clear everything
            if (hasInvalidDescriptor)
            {
                ideaLogger.LogDebug("Clearing SelectedItems binding due to invalid tree descriptor.");
                // Assigning a new empty collection re-enters this method through the property
                // callback before the tree selection is cleared on the next line.
                this.SelectedItems = new ObservableCollection<ITreeDescriptor>();
                this.AssociatedObject.SelectedItems?.Clear();
            }
        }
        finally
        {
            this.isUpdating = false;
        }
    }

    /// <summary>
    /// Searches generated containers depth-first: a direct lookup at this level, then each child
    /// container by index, matching its DataContext and recursing into it. Containers not yet
    /// generated come back null and are skipped, so an item under an unexpanded node yields null.
    /// </summary>
    private static RadTreeViewItem FindTreeViewItemContainer(ItemsControl parentContainer, object dataItem)
    {
        if (parentContainer == null || dataItem == null)
        {
            return null;
        }

        if (parentContainer.ItemContainerGenerator.ContainerFromItem(dataItem) is RadTreeViewItem item)
        {
            return item;
        }

        for (int i = 0; i < parentContainer.Items.Count; i++)
        {
            if (parentContainer.ItemContainerGenerator.ContainerFromIndex(i) is RadTreeViewItem container)
            {
                if (container.DataContext?.Equals(dataItem) ?? false)
                {
                    return container;
                }

                RadTreeViewItem child = FindTreeViewItemContainer(container, dataItem);
                if (child != null)
                {
                    return child;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Depth-first search that checks each node before its Nodes children, so the first match in
    /// that order wins; entries that are not ITreeItemViewModel are skipped with their subtrees,
    /// and a null descriptor or collection gives null.
    /// </summary>
    private static ITreeItemViewModel FindNodeByDescriptor(ITreeDescriptor descriptor, IEnumerable nodes)
    {
        if (descriptor == null || nodes == null)
        {
            return null;
        }

        foreach (var item in nodes)
        {
            if (item is ITreeItemViewModel parentViewModel)
            {
                if (parentViewModel.TreeDescriptor != null && parentViewModel.TreeDescriptor.Equals(descriptor))
                {
                    return parentViewModel;
                }

                if (parentViewModel.Nodes != null)
                {
                    ITreeItemViewModel child = parentViewModel;
                    ITreeItemViewModel childNode = FindNodeByDescriptor(descriptor, child.Nodes);
                    if (childNode != null)
                    {
                        return childNode;
                    }
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Without Ctrl or Shift, right-clicking an unselected item replaces the selection, while
    /// right-clicking an already selected item keeps the multi-selection. The event is not marked
    /// handled, so the tree still receives it.
    /// </summary>
    private void AssociatedObject_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
    {
        RadTreeViewItem item = (e.OriginalSource as DependencyObject)?.FindParentOfType<RadTreeViewItem>();

        // Clicks outside an item, or on an item without a descriptor, leave the selection
        // unchanged.
        if (item?.DataContext is not ITreeItemViewModel vm || vm.TreeDescriptor == null)
        {
            return;
        }

        bool modifierKeyPressed = Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl) || Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift);

        if (!modifierKeyPressed && !item.IsSelected)
        {
            this.AssociatedObject.SelectedItems.Clear();
        }

        // Setting IsSelected raises SelectionChanged, which normally has already replaced
        // SelectedItems with a collection holding this descriptor; the Contains check keeps it
        // from being added twice.
        item.IsSelected = true;
        if (this.SelectedItems != null && !this.SelectedItems.Contains(vm.TreeDescriptor))
        {
            this.SelectedItems.Add(vm.TreeDescriptor);
        }
    }
}
