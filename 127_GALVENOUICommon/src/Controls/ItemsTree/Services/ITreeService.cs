/*
 * Contract for a generic tree's state: its root node view models, the descriptor of the single
 * selected item, and a settable list of selected descriptors.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using GALVENO.UI.Common.Controls.ItemsTree.TreeDescriptor;
using GALVENO.UI.Common.Controls.ItemsTree.ViewModels;

namespace GALVENO.UI.Common.Controls.ItemsTree.Services
{
    public interface ITreeService<T>
    {
        ObservableCollection<ITreeItemViewModel<T>> Nodes { get; }

        ITreeDescriptor<T> SelectedItemDescriptor { get; set; }

        IList<ITreeDescriptor<T>> SelectedItems { get; set; }
    }
}
