/*
 * Extends a tree view with edit and delete menu actions and with drag-and-drop moves, each handed
 * to a command bound from outside. A drag begins in the mouse-move handler once the pointer is
 * more than 10 units from the last recorded press. The blocking DoDragDrop call then lets DragOver
 * check each hover with CheckDropTarget and lets Drop record the target item. If the drag ends
 * with Move, the dragged and target items go to MoveCommand, and the fields that carried them
 * between handlers are cleared.
 */
using GALVENO.UI.Common.Commands;
using GALVENO.UI.Common.Controls;
using SyneLin.MprlClient.ViewModel;
using CI.Language;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace SyneLin.MprlClient.View
{
    /// <summary>
    /// Interaction logic for MprlClientTree.xaml
    /// </summary>
    public partial class MprlClientTree : ExtendedTreeView
    {
        /// <summary>
        /// Press position recorded by TextBlock_MouseDown; the drag-start and drag-over checks both
        /// measure their 10-unit threshold from it.
        /// </summary>
        private Point lastMouseDown;
        /// <summary>
        /// Set from SelectedItem when a drag starts; DragOver and Drop read it while DoDragDrop is
        /// still running.
        /// </summary>
        private TreeItemVM draggedItem;
        /// <summary>
        /// Recorded by Drop and read back after DoDragDrop returns.
        /// </summary>
        private TreeItemVM target;

        public static readonly DependencyProperty EditCommandProperty =
            DependencyProperty.Register(
                "EditCommand",
                typeof(ICommand),
                typeof(MprlClientTree));

        public static readonly DependencyProperty DeleteCommandProperty =
            DependencyProperty.Register(
                "DeleteCommand",
                typeof(ICommand),
                typeof(MprlClientTree));

        /// <summary>
        /// Executed with a MoveCommandParameter whose Subject is the dragged item and whose Target
        /// is the item it was dropped on.
        /// </summary>
        public static readonly DependencyProperty MoveCommandProperty =
            DependencyProperty.Register(
                "MoveCommand",
                typeof(ICommand),
                typeof(MprlClientTree));

        public MprlClientTree()
        {
            InitializeComponent();
        }

        public ICommand EditCommand
        {
            get
            {
                return (ICommand)GetValue(EditCommandProperty);
            }
            set
            {
                SetValue(EditCommandProperty, value);
            }
        }

        public ICommand DeleteCommand
        {
            get
            {
                return (ICommand)GetValue(DeleteCommandProperty);
            }
            set
            {
                SetValue(DeleteCommandProperty, value);
            }
        }

        public ICommand MoveCommand
        {
            get
            {
                return (ICommand)GetValue(MoveCommandProperty);
            }
            set
            {
                SetValue(MoveCommandProperty, value);
            }
        }
        /// <summary>
        /// The command parameter is the clicked MenuItem's Tag; when no command is bound, the click
        /// is ignored.
        /// </summary>
        private void EditMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (EditCommand != null)
            {
                EditCommand.Execute((sender as MenuItem).Tag);
            }
        }

        private void DeleteMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (DeleteCommand != null)
            {
                DeleteCommand.Execute((sender as MenuItem).Tag);
            }
        }

        private void TextBlock_MouseDown(object sender, MouseButtonEventArgs e)
        {
            lastMouseDown = e.GetPosition(this);
        }

        /// <summary>
        /// Example: a press at (100, 50) and a move to (105, 62) start a drag, since Y changed by
        /// 12 &gt; 10 although X changed by only 5.
        /// </summary>
        private void TreeView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    Point currentPosition = e.GetPosition(this);

                    if ((Math.Abs(currentPosition.X - lastMouseDown.X) > 10.0) ||
                        (Math.Abs(currentPosition.Y - lastMouseDown.Y) > 10.0))
                    {
                        draggedItem = (TreeItemVM)SelectedItem;

                        if (draggedItem != null)
                        {
                            // DoDragDrop does not return until the drop ends; it yields Move only
                            // when Drop found both a container under the pointer and a dragged
                            // item.
                            if (DragDrop.DoDragDrop(this, SelectedValue, DragDropEffects.Move) == DragDropEffects.Move)
                            {
                                if (target != null && !draggedItem.Equals(target))
                                {
                                    MoveCommandParameter parameter = new MoveCommandParameter()
                                    {
                                        Subject = draggedItem,
                                        Target = target
                                    };
                                    MoveCommand.Execute(parameter);
                                    target = null;
                                    draggedItem = null;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Within 10 units of the press point the effect is left as it is; beyond that,
        /// CheckDropTarget picks Move or None.
        /// </summary>
        private void TreeView_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                Point currentPosition = e.GetPosition(this);

                if ((Math.Abs(currentPosition.X - lastMouseDown.X) > 10.0) ||
                    (Math.Abs(currentPosition.Y - lastMouseDown.Y) > 10.0))
                {
                    // Verify that this is a valid drop and then store the drop target
                    TreeViewItem TargetItem = GetNearestContainer(e.OriginalSource as UIElement);
                    if (CheckDropTarget(draggedItem, TargetItem))
                    {
                        e.Effects = DragDropEffects.Move;
                    }
                    else
                    {
                        e.Effects = DragDropEffects.None;
                    }
                }
                e.Handled = true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Effects start at None, so the drag ends without a move unless a tree item container and
        /// a dragged item both exist; then the container's Header becomes the target.
        /// </summary>
        private void TreeView_Drop(object sender, DragEventArgs e)
        {
            try
            {
                e.Effects = DragDropEffects.None;
                e.Handled = true;

                // Verify that this is a valid drop and then store the drop target
                TreeViewItem TargetItem = GetNearestContainer(e.OriginalSource as UIElement);
                if (TargetItem != null && draggedItem != null)
                {
                    target = TargetItem.Header as TreeItemVM;
                    e.Effects = DragDropEffects.Move;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Allows a drop only onto a TreeItemVM that is not at Level.RrootCategory and differs from
        /// the source in Name or Tag. The target must sit exactly one level above a source that has
        /// a Tag with the same ContainerType. Container-level targets then need IsUserTable; other
        /// levels need IsEditable.
        /// </summary>
        private bool CheckDropTarget(TreeItemVM sourceItem, TreeViewItem targetItem)
        {
            TreeItemVM target = targetItem.Header as TreeItemVM;
            if (target == null)
            {
                return false;
            }

            if (target.Level == Level.RrootCategory)
            {
                return false;
            }

            if (sourceItem.Name == target.Name && sourceItem.Tag == target.Tag)
            {
                return false;
            }

            if (sourceItem.Tag == null)
            {
                return false;
            }

            // Levels are compared with enum arithmetic: a source at Container + 1 may only be
            // dropped onto an item at Container level.
            if (sourceItem.Level == target.Level + 1 && sourceItem.Tag.ContainerType == target.Tag.ContainerType)
            {
                if (target.Level == Level.Container)
                {
                    return target.IsUserTable;  
                }

                return target.IsEditable;             
            }

            return false;
        }

        /// <summary>
        /// Walks up the visual parents until a TreeViewItem is found; returns null if it first
        /// reaches a parent that is not a UIElement, or the top of the tree.
        /// </summary>
        private TreeViewItem GetNearestContainer(UIElement element)
        {
            TreeViewItem container = element as TreeViewItem;
            while ((container == null) && (element != null))
            {
                element = VisualTreeHelper.GetParent(element) as UIElement;
                container = element as TreeViewItem;
            }
            return container;
        }
    }
}
