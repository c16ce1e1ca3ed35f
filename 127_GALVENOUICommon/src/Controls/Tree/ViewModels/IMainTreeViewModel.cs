/*
 * View model contract for the main tree control, exposing its nodes, context menu items, selection
 * mode and selection, plus rename, copy and delete commands for binding. GetTreeStructure returns
 * a descriptor-to-descriptor dictionary of the same type that RestoreTreeStructure accepts, so a
 * caller can capture a structure and hand it back later. OnUserReordered is the hook for user
 * reordering, and drag and drop can be toggled.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;
using GALVENO.TreeDescriptor;
using GALVENO.UI.Common.Controls.Tree.ViewModels.ContextMenuItems;
using GALVENO.UI.Common.Controls.Tree.ViewModels.TreeItems;

namespace GALVENO.UI.Common.Controls.Tree.ViewModels
{
    public interface IMainTreeViewModel
    {
        /// <summary>
        /// Nodes of the tree.
        /// </summary>
        ObservableCollection<ITreeItemViewModel> Nodes { get; set; }
        
        /// <summary>
        ///     Gets the context menu items.
        /// </summary>
        ObservableCollection<IContextMenuItemViewModel> ContextMenuItems { get; }

        SelectionMode SelectionMode { get; }

        bool IsDragAndDropEnabled { get; set; }

        ObservableCollection<ITreeDescriptor> SelectedItems { get; set; }
        
        ITreeDescriptor SelectedItem { get; }

        ICommand RenameCommand { get; }

        ICommand CopyCommand { get; }

        ICommand DeleteCommand { get; }

        Dictionary<ITreeDescriptor, ITreeDescriptor> GetTreeStructure();

        void RestoreTreeStructure(Dictionary<ITreeDescriptor, ITreeDescriptor> structureMap);

        void OnUserReordered();
    }

    /// <summary>
    /// Lets a view model switch selection off through one settable flag.
    /// </summary>
    public interface ISelectionDisabledViewModelBase
    {
        bool SelectionDisabled { get; set; }
    }
}
