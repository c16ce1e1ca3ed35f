/*
 * Code-behind for a WPF control whose Telerik tree, named tree, lets folders and items be moved by
 * drag and drop. The drag-over handler refuses drops onto non-folders, onto the dragged node
 * itself, and of non-editable nodes. It also refuses drops that are not inside a target lacking a
 * TreeItem, and allows Move otherwise. On completion, the dragged TreeItem's ParentNodeID is taken
 * from the target, and the change goes to the AddGalleryItemVM's update command. Dispose clears
 * the thumbnail image and removes both drag handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SyneLin.PictureGallery.Command;
using SyneLin.PictureGallery.VM;
using SyneLin.TemplateFileManagerUI.VM;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TreeView;
using Telerik.Windows.DragDrop;

namespace SyneLin.PictureGallery.View
{
    /// <summary>
    /// Interaction logic for AddPictureIntoGalleryControl.xaml
    /// </summary>
    public partial class AddPictureIntoGalleryControl : UserControl, IDisposable
    {
        public AddPictureIntoGalleryControl()
        {
            InitializeComponent();

            SubscribeToDragDropEvents();
        }

        /// <summary>
        /// Subscribes Drag accepted and completed event of the tree.
        /// </summary>
        private void SubscribeToDragDropEvents()
        {
            // The true argument also delivers events already marked handled, so the tree's own
            // drag handling does not hide them from this control.
            DragDropManager.AddDragOverHandler(tree, OnDropQuery, true);
            DragDropManager.AddDragDropCompletedHandler(tree, OnDropInfo, true);
        }

        private void UnsubscribeFromDragDropEvents()
        {
            // Called from Dispose to detach the same two handlers registered in the constructor.
            DragDropManager.RemoveDragOverHandler(tree, OnDropQuery);
            DragDropManager.RemoveDragDropCompletedHandler(tree, OnDropInfo);
        }

        /// <summary>
        /// Decides whether the dragged item can be dropped on the target
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDropQuery(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            // Telerik tree drag payload; any other drag source leaves dragInfo null and the drop
            // is refused.
            TreeViewDragDropOptions dragInfo = DragDropPayloadManager.GetDataFromObject(e.Data, TreeViewDragDropOptions.Key) as TreeViewDragDropOptions;
            if (dragInfo == null)
            {
                e.Effects = DragDropEffects.None;
                return;
            }
            object dragItem = dragInfo.DragSourceItem;
            object dropTarget = dragInfo.DropTargetItem;
            DropPosition dropPostition = dragInfo.DropPosition;

            // A missing source or target refuses the drop; both are cast to RadTreeViewItem, so
            // they must be tree containers.
            if (dragItem != null && dropTarget != null)
            {
                // Dropping is allowed only into folders
                TreeItem dragTreeItem = ((RadTreeViewItem)dragItem).DataContext as TreeItem;
                TreeItem targetTreeItem = ((RadTreeViewItem)dropTarget).DataContext as TreeItem;

                // A target whose data context is not a TreeItem passes this check and is judged by
                // the position test below.
                if (targetTreeItem != null && targetTreeItem.ItemType != TreeItemType.TreeFolder)
                {
                    // It is not folder
                    e.Effects = DragDropEffects.None;
                    return;
                }

                if (dragTreeItem != null)
                {
                    // Do not allowd dragging itself
                    if ((dragTreeItem != null && targetTreeItem != null) && dragTreeItem == targetTreeItem)
                    {
                        e.Effects = DragDropEffects.None;
                        return;
                    }

                    // Do not allowed drag readonly items (library)
                    if (!dragTreeItem.IsEditable)
                    {
                        e.Effects = DragDropEffects.None;
                        return;
                    }

                    // Avoid replace between
                    if (dropPostition != DropPosition.Inside && targetTreeItem == null)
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

            // Reached when every check passes, including when the dragged container holds no
            // TreeItem; in that case only the folder-target check applied.
            e.Effects = DragDropEffects.Move;
        }

        /// <summary>
        /// Returns the first element of type T in an enumerable payload, or default(T) when the
        /// payload is not enumerable or has no such element.
        /// </summary>
        private T GetItemFromPayload<T>(object payload)
        {
            var items = payload as System.Collections.IEnumerable;
            if (items != null)
            {
                return items.OfType<T>().FirstOrDefault();
            }

            return default(T);
        }

        /// <summary>
        /// Drop item information
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnDropInfo(object sender, DragDropCompletedEventArgs e)
        {
            TreeViewDragDropOptions dragInfo = DragDropPayloadManager.GetDataFromObject(e.Data, Telerik.Windows.Controls.TreeView.TreeViewDragDropOptions.Key) as TreeViewDragDropOptions;
            // dragInfo is used without a null check, so this handler expects a tree drag payload;
            // nothing changes when DropAction is None.
            if (dragInfo.DropAction != DropAction.None)
            {
                // What is dragged item and to which target
                RadTreeViewItem dropTarget = dragInfo.DropTargetItem;
                // Only the first dragged item is reparented, even when several are dragged.
                TreeItem dragItem = GetItemFromPayload<object>(dragInfo.DraggedItems) as TreeItem;

                // Only an AddGalleryItemVM data context receives the update; any other context
                // leaves the dropped item unchanged.
                if (DataContext is AddGalleryItemVM && dragItem != null && dropTarget != null)
                {
                    // Dropped next to an item: the item's parent becomes the new parent
                    if (dragInfo.DropPosition != DropPosition.Inside && dropTarget.ParentItem != null)
                    {
                        dragItem.ParentNodeID = (dropTarget.ParentItem.DataContext as TreeItem).ID;
                    }
                    else
                    {
                        // Inside drops, and drops beside a node that has no parent container, take
                        // the target itself as the parent; for example, dropping onto folder G
                        // gives the item G's ID.
                        dragItem.ParentNodeID = (dropTarget.DataContext as TreeItem).ID;
                    }

                    (DataContext as AddGalleryItemVM).UpdateTreeFolderCmd.Execute(dragItem);
                }
            }
        }

        private void DeleteTreeItemCmdCanExecute(object sender, System.Windows.Input.CanExecuteRoutedEventArgs e)
        {
            // Reports the delete command as unavailable and marks the query handled, so no outer
            // handler enables it.
            e.CanExecute = false;
            e.Handled = true;
        }

        private void DeleteTreeItemCmd(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            System.Windows.MessageBox.Show("Delete");
            (DataContext as AddGalleryItemVM).DeleteTreeFolderCmd.Execute((sender as TreeViewItem).Tag);
            e.Handled = true;
        }

        #region IDisposable

        public void Dispose()
        {
            // Releases the thumbnail image reference before the drag handlers are removed.
            ThumbnailImg.Source = null;

            UnsubscribeFromDragDropEvents();
        }

        #endregion
    }
}
