/*
 * Code-behind for a tree control that works with its view model, taken from DataContext, on
 * context menus, keyboard focus and drag-and-drop. It subscribes to the view model's
 * ContextMenuItems collection and closes an open menu whenever that collection changes. It
 * re-attaches that subscription on DataContextChanged and Loaded, and drops it on Unloaded. When
 * keyboard focus leaves the control, it posts a deferred attempt to hand focus back to the tree.
 * During a drag it sets SelectionDisabled and judges each drag-over as an allowed move or a
 * refused drop. It also snapshots SelectedItems when a drag starts here, then writes the snapshot
 * back and calls OnUserReordered once the drag completes.
 */
using System;
using GALVENO.TreeDescriptor;
using GALVENO.UI.Common.Controls.Tree.ViewModels;
using GALVENO.UI.Common.Controls.Tree.Views.TreeItems;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using GALVENO.UI.Common.Controls.Tree.ViewModels.ContextMenuItems;
using GALVENO.UI.Common.Controls.Tree.ViewModels.TreeItems;
using GALVENO.UI.Common.Controls.Tree.Helpers;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TreeView;
using Telerik.Windows.DragDrop;
using GALVENO.Common;

namespace GALVENO.UI.Common.Controls.Tree.Views
{
    public partial class MainTreeView
    {
        /// <summary>
        /// Selection snapshot taken in DragInitialize and assigned back in DragDropCompleted; it
        /// starts as an empty collection, so a completion with no matching initialize assigns an
        /// empty collection rather than null.
        /// </summary>
        ObservableCollection<ITreeDescriptor> selectedItems = new ObservableCollection<ITreeDescriptor>();
        /// <summary>
        /// The exact collection instance that holds the subscription, kept so the handler can be
        /// detached from that same instance after the view model has changed.
        /// </summary>
        INotifyCollectionChanged observedContextMenuItems;
        /// <summary>
        /// True from DragInitialize until DragDropCompleted for drags that begin in this tree, so
        /// the leave and drop handlers can tell drags that came from elsewhere.
        /// </summary>
        bool dragStartedHere;

        public MainTreeView()
        {
            InitializeComponent();

            PreviewMouseRightButtonUp += (s, e) =>
            {
                // Marking the event handled only when the view model has no menu items keeps the
                // click from going further; if DataContext is not an IMainTreeViewModel, the event
                // passes through untouched.
                if (DataContext is IMainTreeViewModel viewModel && viewModel.ContextMenuItems.IsNullOrEmpty())
                {
                    e.Handled = true;
                }
            };

            DataContextChanged += OnDataContextChanged;
            // Subscribes at once in case DataContext is already set; Loaded subscribes again after
            // Unloaded has detached, and passing null on Unloaded leaves the collection holding no
            // handler of this control.
            ObserveContextMenuItems(DataContext as IMainTreeViewModel);
            Loaded += (s, e) =>
            {
                ObserveContextMenuItems(DataContext as IMainTreeViewModel);
            };
            Unloaded += (s, e) =>
            {
                ObserveContextMenuItems(null);
            };

            IsKeyboardFocusWithinChanged += OnKeyboardFocusWithinChanged;

            //// DnD
            DragDropManager.AddDragOverHandler(TreeView, TreeView_OnDragOver, true);
            // These handlers, like the drag-over one above, pass handledEventsToo as true, so they
            // still run when the tree has already handled the event.
            DragDropManager.AddDragInitializeHandler(TreeView, TreeView_OnDragInitialize, true);
            DragDropManager.AddDragDropCompletedHandler(TreeView, TreeView_OnDragDropCompleted, true);
            DragDropManager.AddDragLeaveHandler(TreeView, TreeView_OnDragLeave, true);
            DragDropManager.AddDropHandler(TreeView, TreeView_OnDrop, true);
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ObserveContextMenuItems(e.NewValue as IMainTreeViewModel);
        }

        /// <summary>
        /// Detaching before attaching keeps the repeated calls from the constructor, Loaded and
        /// DataContextChanged from ever subscribing twice; a null view model, or items that don't
        /// raise change notifications, leaves nothing observed.
        /// </summary>
        private void ObserveContextMenuItems(IMainTreeViewModel viewModel)
        {
            if (observedContextMenuItems != null)
            {
                observedContextMenuItems.CollectionChanged -= OnContextMenuItemsChanged;
                observedContextMenuItems = null;
            }

            if (viewModel?.ContextMenuItems is INotifyCollectionChanged context)
            {
                observedContextMenuItems = context;
                observedContextMenuItems.CollectionChanged += OnContextMenuItemsChanged;
            }
        }

        private void OnContextMenuItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var contextMenu = RadContextMenu.GetContextMenu(TreeView);
            if (contextMenu?.IsOpen == true)
            {
                contextMenu.IsOpen = false;
            }
        }

        /// <summary>
        /// Only focus loss is acted on; the restore is posted at Input priority so it runs after
        /// the current focus change has settled.
        /// </summary>
        private void OnKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(bool)e.NewValue)
            {
                Dispatcher.BeginInvoke(new Action(RestoreLostKeyboardFocus), DispatcherPriority.Input);
            }
        }

        private void RestoreLostKeyboardFocus()
        {
            // Gives up if the control is hidden, focus has already come back, or its window is
            // missing or inactive.
            if (!IsVisible || IsKeyboardFocusWithin || Window.GetWindow(this) is not { IsActive: true } window)
            {
                return;
            }

            // Reclaims focus only when nothing, or the window itself, holds it, so focus given to
            // another element is left alone.
            if (Keyboard.FocusedElement != null && !ReferenceEquals(Keyboard.FocusedElement, window))
            {
                return;
            }

            // Prefers the selected item's container; if there is none or it refuses focus, the
            // tree itself is focused.
            if (TreeView.SelectedContainer is { } selectedContainer && selectedContainer.Focus())
            {
                return;
            }

            TreeView.Focus();
        }

        private void TreeView_OnDragLeave(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            // Drags started elsewhere never raise the completed handler here.
            if (!dragStartedHere && DataContext is ISelectionDisabledViewModelBase viewModel)
            {
                // Clears the SelectionDisabled flag that DragOver set for a foreign drag once it
                // leaves without dropping.
                viewModel.SelectionDisabled = false;
            }
        }

        private void TreeView_OnDrop(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            if (!dragStartedHere && DataContext is ISelectionDisabledViewModelBase viewModel)
            {
                // Deferred to ContextIdle so selection comes back only after the drop's own
                // processing has run.
                Dispatcher.BeginInvoke(new Action(() => viewModel.SelectionDisabled = false), DispatcherPriority.ContextIdle);
            }
        }

        private void TreeView_OnDragDropCompleted(object sender, DragDropCompletedEventArgs e)
        {
            // Reset at once for the next drag; the rest is deferred to ContextIdle, and
            // DataContext is read again inside the action, so a view model swapped meanwhile gets
            // the snapshot and the reorder call.
            dragStartedHere = false;
            if (DataContext is ISelectionDisabledViewModelBase viewModel)
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    viewModel.SelectionDisabled = false;
                    if (DataContext is IMainTreeViewModel mainViewModel)
                    {
                        mainViewModel.SelectedItems = selectedItems;
                        mainViewModel.OnUserReordered();
                    }
                }), DispatcherPriority.ContextIdle);
            }
        }

        private void TreeView_OnDragInitialize(object sender, DragInitializeEventArgs e)
        {
            dragStartedHere = true;
            if (DataContext is ISelectionDisabledViewModelBase viewModel)
            {
                if (DataContext is IMainTreeViewModel mainViewModel)
                {
                    // The snapshot is refreshed only when DataContext implements both interfaces;
                    // otherwise the previous one stays.
                    selectedItems = mainViewModel.SelectedItems;
                }
                viewModel.SelectionDisabled = true;
            }
        }

        private void TreeView_OnDragOver(object sender, Telerik.Windows.DragDrop.DragEventArgs dragEventArgs)
        {
            // Set on every drag-over, even for payloads that later turn out not to be tree drags.
            if (DataContext is ISelectionDisabledViewModelBase viewModel)
            {
                viewModel.SelectionDisabled = true;
            }

            // The Dropoptions of the event
            if (DragDropPayloadManager.GetDataFromObject(dragEventArgs.Data, TreeViewDragDropOptions.Key) is not TreeViewDragDropOptions dragDropOptions)
            {
                // Non-tree payloads return without setting Effects or Handled.
                return;
            }

            List<ITreeItemViewModel> draggedItems = dragDropOptions.DraggedItems.OfType<ITreeItemViewModel>().ToList();

            //disables dragging of folders. We could do real drag and drop but then it would require changes in TD undo/redo.
            if (!draggedItems.Any())
            {
                dragEventArgs.Effects = DragDropEffects.None;
                dragDropOptions.DropAction = DropAction.None;
                dragDropOptions.UpdateDragVisual();
                dragEventArgs.Handled = true;
                return;
            }

            ITreeItemViewModel droppedItem = dragDropOptions.DropTargetItem?.Item as ITreeItemViewModel;
            // The parent is read only from the drag source item, so every dragged item is treated
            // as sharing it.
            ITreeItemViewModel sourceParentItemForAll = dragDropOptions.DragSourceItem?.ParentItem?.Item as ITreeItemViewModel;
            ITreeItemViewModel targetParentItem = dragDropOptions.DropTargetItem?.ParentItem?.Item as ITreeItemViewModel;

            bool allSameType = true;
            // A single item counts as same-typed; for A, B, C, the items B and C are each compared
            // with A.
            if (draggedItems.Count > 1)
            {
                ITreeItemViewModel firstDraggedItem = draggedItems.First();
                allSameType = draggedItems.Skip(1).All(item => TreeHelper.IsItemsSameType(firstDraggedItem, item));
            }

            // "allowAllReorder" is true only if all
            // 1. currents is not null
            // 2. dragged items or dropped items are not groups
            // 3. dragged items are of same type as drop target (currents don't mix with normal items)
            // 4. the currents not dropped on self
            bool allowAllReorder = false;

            if (allSameType) // If all dragged items are of the same type
            {
                // Apart from the first and last checks, these conditions do not depend on the
                // current item; if the item types are mixed, allowAllReorder stays false and the
                // drop is refused. Since a null TreeDescriptor short-circuits, the final clause
                // amounts to "not equal to the target's descriptor".
                allowAllReorder = draggedItems.All(currentDraggedItem =>
                    currentDraggedItem?.TreeDescriptor != null &&
                    !TreeHelper.IsGroupNode(currentDraggedItem) &&
                    !TreeHelper.IsGroupNode(droppedItem) &&
                    TreeHelper.IsItemsSameType(sourceParentItemForAll, targetParentItem) &&
                    !currentDraggedItem?.TreeDescriptor.Equals(droppedItem?.TreeDescriptor) == true);
            }

            if (allowAllReorder)
            {
                dragEventArgs.Effects = DragDropEffects.Move;
                dragDropOptions.DropAction = DropAction.Move;
            }
            else
            {
                dragEventArgs.Effects = DragDropEffects.None;
                dragDropOptions.DropAction = DropAction.None;
            }

            var isDropActionMove = dragDropOptions.DropAction == DropAction.Move;
            // An allowed move onto the gap before or after a node becomes an Inside drop, so the
            // items go into the target rather than beside it.
            if (isDropActionMove && (dragDropOptions.DropPosition == DropPosition.Before ||
                                     dragDropOptions.DropPosition == DropPosition.After))
            {
                dragDropOptions.DropPosition = DropPosition.Inside;
            }

            // Redraws the drag cue with the chosen action and position.
            dragDropOptions.UpdateDragVisual();
            dragEventArgs.Handled = true;
        }
    }
}
