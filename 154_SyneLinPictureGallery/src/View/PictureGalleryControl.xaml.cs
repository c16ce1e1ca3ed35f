/*
 * Code-behind of the gallery view, which pairs a folder tree with a picture list bound to a
 * PictureGalleryVM. Right-clicking selects the tree item under the cursor. During a drag, drops
 * are allowed only onto unselected folders outside the dragged items' subtrees. When a drop
 * completes, each top-level dragged item gets a new parent, is passed to the view model's update
 * command, and the view is regenerated. Double-clicking a list picture selects its node in the
 * tree. Dispose removes only the drag handlers.
 */
using SyneLin.PictureGallery.VM;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SyneLin.TemplateFileManagerUI.VM;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TreeView;
using Telerik.Windows.DragDrop;

namespace SyneLin.PictureGallery.View
{
    /// <summary>
    /// Interaction logic for PictureGalleryControl.xaml
    /// </summary>
    public partial class PictureGalleryControl : UserControl
    {
        /// <summary>
        /// Kept so the next right-click can deselect it before selecting the new item.
        /// </summary>
        private RadTreeViewItem lastRightClickedItem;
        private Guid lastTargetNode = Guid.Empty;
        private Guid defaultNode = Guid.Empty;

        /// <summary>
        /// Every handler here is registered with handledEventsToo set, so it runs even when the
        /// tree control has already handled the event.
        /// </summary>
        public PictureGalleryControl()
        {
            InitializeComponent();

            tree.SetValue(ScrollViewer.VerticalScrollBarVisibilityProperty, ScrollBarVisibility.Auto);
            SubscribeToDragDropEvents();
            // The handler is added to this tree only, so it sees only the items in this
            // tree.
            tree.AddHandler(UIElement.MouseRightButtonDownEvent, new MouseButtonEventHandler(OnTreeViewItemMouseDown), true);
        }

        public void OnTreeViewItemMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Walks up from the clicked element to its tree item; a click outside any item returns
            // without marking the event handled.
            var treeViewItem = (e.OriginalSource as DependencyObject)?.ParentOfType<RadTreeViewItem>();
            if (treeViewItem == null)
            {
                return;
            }
            if (lastRightClickedItem != null)
            {
                lastRightClickedItem.IsSelected = false;
            }

            treeViewItem.IsSelected = true;
            treeViewItem.Focus();

            lastRightClickedItem = treeViewItem;

            // Marked handled so handlers that skip handled events do not process this right-click.
            e.Handled = true;
        }

        private void SubscribeToDragDropEvents()
        {
            DragDropManager.AddDragOverHandler(tree, OnDropQuery, true);
            DragDropManager.AddDragDropCompletedHandler(tree, OnDropInfo, true);
        }

        private void UnsubscribeFromDragDropEvents()
        {
            DragDropManager.RemoveDragOverHandler(tree, OnDropQuery);
            DragDropManager.RemoveDragDropCompletedHandler(tree, OnDropInfo);
        }

        private void OnDropQuery(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            // Without tree drag options in the payload, the drag is not accepted.
            var cb = DragDropPayloadManager.GetDataFromObject(e.Data, TreeViewDragDropOptions.Key) as TreeViewDragDropOptions;
            if (cb == null)
            {
                e.Effects = DragDropEffects.None;
                return;
            }
            RadTreeViewItem sourceItem = cb.DragSourceItem;
            RadTreeViewItem targetItem = cb.DropTargetItem;
            DropPosition position = cb.DropPosition;

            if(sourceItem != null && targetItem!=null)
            {
                var dragItem = sourceItem.DataContext as TreeItem;
                var dropItem = targetItem.DataContext as TreeItem;

                // Only folders accept drops; a target whose data context is not a TreeItem passes
                // this check.
                if (dropItem != null && dropItem.ItemType != TreeItemType.Folder)
                {
                    e.Effects = DragDropEffects.None;
                    return;
                }

                if (dragItem != null && dropItem != null)
                {
                    // A selected target and dropping an item onto itself are refused, as is
                    // dragging a non-editable folder.
                    if (dropItem.IsSelected)
                    {
                        e.Effects = DragDropEffects.None;
                        return;
                    }
                    else if(dragItem != null && dropItem != null && dragItem == dropItem)
                    {
                        e.Effects = DragDropEffects.None;
                        return;
                    }
                    else if(dragItem.ItemType==TreeItemType.Folder && !dragItem.IsEditable)
                    {
                        e.Effects = DragDropEffects.None;
                        return;
                    }
                    // Refused when the target lies below any dragged item, so a folder cannot move
                    // into its own descendant.
                    foreach (TreeItem item in cb.DraggedItems)
                    {
                        if (IsInsideSubtree(item, dropItem.ID))
                        {
                            e.Effects = DragDropEffects.None;
                            return;
                        }
                    }

                    // A drop before or after (not inside) a node whose ID is Guid.Empty is
                    // refused.
                    if (position != DropPosition.Inside && dropItem == null)
                    {
                        e.Effects = DragDropEffects.None;
                        return;
                    }else if(position != DropPosition.Inside && dropItem.ID == Guid.Empty)
                    {
                        e.Effects = DragDropEffects.None;
                        return;
                    }
                
                }

            }
            else
            {
                e.Effects = DragDropEffects.None;
                return;
            }
            // Any drag that passes every check is allowed as a move, including one whose source or
            // target has no TreeItem data context.
            e.Effects = DragDropEffects.Move;
        }
        

        /// <summary>
        /// Searches the descendants of subtree, not subtree itself, depth-first. Example: folder A
        /// with child folder B holding picture p gives true for the IDs of B and p, and false for
        /// A's ID.
        /// </summary>
        private bool IsInsideSubtree(TreeItem subtree , Guid subjectID)
        {
            foreach (var item in subtree.Children)
            {
                if (item.ID == subjectID)
                {
                    return true;
                }
                else if (item.Children.Any())
                {
                    bool subresult = IsInsideSubtree(item, subjectID);
                    if (subresult)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first element of type T in an enumerable payload, or the default of T when
        /// the payload is not enumerable or holds none.
        /// </summary>
        private T GetItemFromPayload<T>(object payload)
        {
            if (payload is System.Collections.IEnumerable collection)
            {
                return collection.OfType<T>().FirstOrDefault();
            }
            return default;
        }

        private void OnDropInfo(object sender, DragDropCompletedEventArgs e)
        {
            var val = DragDropPayloadManager.GetDataFromObject(e.Data, TreeViewDragDropOptions.Key);
            var val2 = val as TreeViewDragDropOptions;
            // Precondition: the payload carries tree drag options, otherwise val2 is null and this
            // line throws.
            if (val2.DropAction != Telerik.Windows.Controls.TreeView.DropAction.None)
            {

                var targetItem = val2.DropTargetItem;
                var draggedItems = val2.DraggedItems.OfType<TreeItem>();

                // Collects the IDs of the dragged folders and of every folder below them.
                List<Guid> grLst = new List<Guid>();
                foreach (var draggedItem in draggedItems)
                {
                    if (draggedItem.ItemType == TreeItemType.Folder)
                    {
                        grLst.Add(draggedItem.ID);
                        AddChildrenOfTypeGroup(draggedItem, grLst);
                    }
                }

                foreach (var draggedItem in draggedItems)
                {
                    // Items whose parent is in grLst move with their dragged ancestor and keep
                    // their parent. Example: dragging folder A together with its picture p leaves
                    // p under A, and only A is moved.
                    if (DataContext is PictureGalleryVM && draggedItem != null && targetItem != null && !grLst.Contains(draggedItem.ParentNodeID))
                    {
                        // Before or after a nested target, the new parent is the target's parent;
                        // inside a target, or beside a root-level target, the target itself
                        // becomes the parent.
                        if (val2.DropPosition != DropPosition.Inside && targetItem.ParentItem!=null)
                        {
                            draggedItem.ParentNodeID = (targetItem.ParentItem.DataContext as TreeItem).ID;
                        }
                        else
                        {
                            draggedItem.ParentNodeID = (targetItem.DataContext as TreeItem).ID;
                        }
                        (this.DataContext as PictureGalleryVM).UpdateTreeFolderCmd.Execute(draggedItem);
                    }
                }
                (this.DataContext as PictureGalleryVM).RegenerateView();
            }
        }

        /// <summary>
        /// Adds descendant folder IDs recursively, descending only through folders and skipping IDs
        /// already listed.
        /// </summary>
        private void AddChildrenOfTypeGroup(TreeItem payload, List<Guid> grLst)
        {
            foreach (var item in payload.Children)
            {
                if (item.ItemType == TreeItemType.Folder && !grLst.Contains(item.ID))
                {
                    grLst.Add(item.ID);
                    AddChildrenOfTypeGroup(item, grLst);
                }
            }
        }

        /// <summary>
        /// Always reports the routed delete command as unavailable and stops the query from going
        /// further.
        /// </summary>
        private void DeleteTreeItemCmdCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;
            e.Handled = true;
        }

        /// <summary>
        /// Precondition: sender is a TreeViewItem whose Tag holds the value expected by the view
        /// model's delete command.
        /// </summary>
        private void DeleteTreeItemCmd(object sender, ExecutedRoutedEventArgs e)
        {
            (this.DataContext as PictureGalleryVM).DeleteTreeFolderCmd.Execute((sender as TreeViewItem).Tag);
            e.Handled = true;
        }

        /// <summary>
        /// Looks up the tree item whose ID matches the selected GalleryItemVM and makes it the view
        /// model's selection.
        /// </summary>
        private void pictureBox_DoubleClick(object sender, EventArgs e)
        {
            ListBox listBox = sender as ListBox;
            var item = listBox.SelectedItem;
            if (item != null)
            {
                // Reset and MoveNext position the enumerator on the first root item; the search
                // covers only that root's subtree.
                var enumerator = tree.ItemsSource.GetEnumerator();
                enumerator.Reset();
                enumerator.MoveNext();
                var treeItem = enumerator.Current as TreeItem;
                if (treeItem != null)
                {
                    (this.DataContext as PictureGalleryVM).SelectedTreeItem = (this.DataContext as PictureGalleryVM).FindTreeItem(treeItem, (item as GalleryItemVM).ID);
                }
            }
        }

        /// <summary>
        /// Removes the drag-and-drop handlers added in the constructor. The right-click handler on
        /// the tree stays registered.
        /// </summary>
        public void Dispose()
        {
            UnsubscribeFromDragDropEvents();
        }
    }
}
