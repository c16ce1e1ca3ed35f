/*
 * Builds the tree's context menu and the commands behind it from the current selection. Add, copy
 * and delete commands receive the whole list of selected descriptors, while rename works on one
 * descriptor. IsRenameEnabledForSelectedItem returns a bool for a single descriptor, so a caller
 * can check whether rename applies to it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using GALVENO.TreeDescriptor;
using GALVENO.UI.Common.Controls.Tree.ViewModels.ContextMenuItems;

namespace GALVENO.UI.Common.Controls.Tree.Services
{
    public interface ITreeContextMenuService
    {
        ICommand GetAddItemCommand(IList<ITreeDescriptor> selectedItems);
        
        ICommand GetCopyItemsCommand(IList<ITreeDescriptor> selectedItems);
        
        ICommand GetDeleteItemsCommand(IList<ITreeDescriptor> selectedItems);
        
        ICommand GetRenameItemCommand(ITreeDescriptor selectedItem);

        bool IsRenameEnabledForSelectedItem(ITreeDescriptor selectedItem);

        /// <summary>
        /// Gets the current context menu.
        /// </summary>
        /// <returns></returns>
        ObservableCollection<IContextMenuItemViewModel> GetContextMenu(IList<ITreeDescriptor> selectedItems);

    }
}
