/*
 * User control around a Telerik tree that lets users move editable items into folders by drag and
 * drop. The constructor subscribes the drag-over and drop-completed handlers, and Dispose removes
 * them and clears the thumbnail, so owners must call Dispose to release the control. OnDropQuery
 * decides whether a move is allowed. OnDropInfo rewrites the dragged TreeItem's ParentNodeID and
 * passes the item to the AddTemplateVM's UpdateTreeFolderCmd.
 */
using SyneLin.TemplateFileManagerUI.VM;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TreeView;
using Telerik.Windows.DragDrop;

namespace SyneLin.TemplateFileManagerUI.View
{
    /// <summary>
    /// Interaction logic for AddTemplateControl.xaml
    /// </summary>
    public partial class AddTemplateControl : UserControl, IDisposable
    {
        public AddTemplateControl()
        {
            InitializeComponent();

            SubscribeToDragDropEvents();
        }

        #region telerik tree drag drop functionality
        private void SubscribeToDragDropEvents()
        {
            // The final true also delivers events that the tree has already marked as handled, so
            // validation still runs after the tree's own drag logic.
            DragDropManager.AddDragOverHandler(this.tree, OnDropQuery, true);
            DragDropManager.AddDragDropCompletedHandler(this.tree, OnDropInfo, true);
        }

        private void UnsubscribeFromDragDropEvents()
        {
            DragDropManager.RemoveDragOverHandler(this.tree, OnDropQuery);
            DragDropManager.RemoveDragDropCompletedHandler(this.tree, OnDropInfo);
        }
        private void OnDropQuery(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            TreeViewDragDropOptions dragDropOptions = DragDropPayloadManager.GetDataFromObject(e.Data, TreeViewDragDropOptions.Key) as TreeViewDragDropOptions;
            if (dragDropOptions == null)
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            object dragItem = dragDropOptions.DragSourceItem;
            object targetItem = dragDropOptions.DropTargetItem;
            DropPosition position = dragDropOptions.DropPosition;
            // The drop is rejected when either the source or the target container is missing.
            if (dragItem != null && targetItem != null)
            {
                TreeItem dragItemAsTreeItem = ((RadTreeViewItem)dragItem).DataContext as TreeItem;
                TreeItem targetItemAsTreeItem = ((RadTreeViewItem)targetItem).DataContext as TreeItem;

                // Items may only be dropped onto folders.
                if (targetItemAsTreeItem != null && targetItemAsTreeItem.ItemType != TreeItemType.Folder)
                {
                    //Cancel the drag drop operation.
                    e.Effects = DragDropEffects.None;
                    return;
                }

                // If the dragged item's data context is not a TreeItem, only the folder check
                // above applies.
                if (dragItemAsTreeItem != null)
                {
                    if (dragItemAsTreeItem != null && targetItemAsTreeItem != null && dragItemAsTreeItem == targetItemAsTreeItem)
                    {
                        e.Effects = DragDropEffects.None;
                        return;
                    }

                    if (dragItemAsTreeItem.IsEditable == false)
                    {
                        e.Effects = DragDropEffects.None;
                        return;
                    }

                    // A target with no TreeItem behind it accepts only Inside drops.
                    if (position != DropPosition.Inside && targetItemAsTreeItem == null)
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

            // The move effect is reached only when every check above passes.
            e.Effects = DragDropEffects.Move;
        }

        private T GetItemFromPayload<T>(object payload)
        {
            IEnumerable enumerable = payload as IEnumerable;

            if (enumerable != null)
            {
                // OfType skips nulls, so with T as object this returns the first non-null dragged
                // item, or default when the payload is empty or not enumerable.
                return enumerable.OfType<T>().FirstOrDefault();
            }

            return default(T);
        }

        private void OnDropInfo(object sender, DragDropCompletedEventArgs e)
        {
            TreeViewDragDropOptions dragDropOptions = DragDropPayloadManager.GetDataFromObject(e.Data, TreeViewDragDropOptions.Key) as TreeViewDragDropOptions;
            // DropAction None means the drop was cancelled or rejected, so no parent is changed.
            if (dragDropOptions.DropAction != DropAction.None)
            {
                RadTreeViewItem targetItem = dragDropOptions.DropTargetItem;
                TreeItem DraggedItem = this.GetItemFromPayload<object>(dragDropOptions.DraggedItems) as TreeItem;

                if (DataContext is AddTemplateVM && DraggedItem!=null)
                {
                    // An Inside drop, or a drop beside a root-level node, makes the target node
                    // the new parent. A Before or After drop next to a nested node makes the
                    // target's parent the new parent, so the item becomes the target's sibling.
                    if (dragDropOptions.DropPosition == DropPosition.Inside || targetItem.ParentItem == null)
                    {
                        DraggedItem.ParentNodeID = ((targetItem as RadTreeViewItem).DataContext as TreeItem).ID;
                    }
                    else
                    {
                        DraggedItem.ParentNodeID = ((targetItem.ParentItem as RadTreeViewItem).DataContext as TreeItem).ID;
                    }

                    ((AddTemplateVM)DataContext).UpdateTreeFolderCmd.Execute(DraggedItem);
                }
            }
        }

        #endregion



        /// <summary>
        /// Always reports false and marks the event handled, so the delete command stays disabled
        /// and the query does not route further.
        /// </summary>
        private void DeleteTreeItemCmdCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;
            e.Handled = true;
        }

        private void DeleteTreeItemCmd(object sender, ExecutedRoutedEventArgs e)
        {
            MessageBox.Show("Delete");
            (this.DataContext as AddTemplateVM).DeleteTreeFolderCmd.Execute((sender as TreeViewItem).Tag);
            e.Handled = true;
        }

        /// <summary>
        /// Clearing the image source drops the control's reference to the thumbnail, and
        /// unsubscribing detaches the handlers from the tree.
        /// </summary>
        public void Dispose()
        {
            ThumbnailImg.Source = null;
            UnsubscribeFromDragDropEvents();
        }
    }
}
