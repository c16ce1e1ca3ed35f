/*
 * Contract for a tree node view model: child nodes, a descriptor, a name, context menu items and
 * flags for selection, expansion, editing, enablement and visibility, with change notification
 * through INotifyPropertyChanged.
 */
using GALVENO.UI.Common.Controls.ItemsTree.TreeDescriptor;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace GALVENO.UI.Common.Controls.ItemsTree.ViewModels
{
	public interface ITreeItemViewModel<T> : INotifyPropertyChanged
	{
		/// <summary>
		/// Children have this same interface, so nodes can nest to any depth, and the setter lets
		/// the whole child collection be replaced.
		/// </summary>
		ObservableCollection<ITreeItemViewModel<T>> Nodes { get; set; }

		ITreeDescriptor<T> TreeDescriptor { get; }

		bool IsEditable { get; set; }

		bool IsEditableMode { get; set; }

		bool IsSelected { get; set; }

		bool IsEnabled { get; set; }

		bool IsGroupNode { get; }

		bool IsExpanded { get; set; }

		ObservableCollection<IContextMenuItemViewModel> ContextMenuItems { get; set; }

		string Name { get; set; }

		bool IsVisible { get; set; }
	}
}
