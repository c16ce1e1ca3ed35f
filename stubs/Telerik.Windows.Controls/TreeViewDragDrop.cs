// Stands in for what the tree view's drag and drop of the Telerik WPF controls adds for 127's
// MainTreeView: the drag-initialize, drag-leave and drop handlers of an element, the tree's selected container, an item's
// data item and the drag visual's update (there is no drag visual here: it does nothing).
using System.Collections.Generic;
using System.Windows;

namespace Telerik.Windows.DragDrop
{
	public delegate void DragInitializeEventHandler(object sender, DragInitializeEventArgs e);

	public class DragInitializeEventArgs : RoutedEventArgs
	{
	}

	public static partial class DragDropManager
	{
		private static readonly Dictionary<UIElement, List<DragInitializeEventHandler>> initialize = new Dictionary<UIElement, List<DragInitializeEventHandler>>();

		public static void AddDragInitializeHandler(UIElement element, DragInitializeEventHandler handler, bool handledEventsToo)
		{
			Handlers(initialize, element).Add(handler);
		}

		private static readonly Dictionary<UIElement, List<DragEventHandler>> dragLeave = new Dictionary<UIElement, List<DragEventHandler>>();
		private static readonly Dictionary<UIElement, List<DragEventHandler>> drop = new Dictionary<UIElement, List<DragEventHandler>>();

		public static void AddDragLeaveHandler(UIElement element, DragEventHandler handler, bool handledEventsToo)
		{
			Handlers(dragLeave, element).Add(handler);
		}

		public static void AddDropHandler(UIElement element, DragEventHandler handler, bool handledEventsToo)
		{
			Handlers(drop, element).Add(handler);
		}
	}
}

namespace Telerik.Windows.Controls
{
	public partial class RadTreeView
	{
		/// <summary>The container of the selected item (null while it has none).</summary>
		public RadTreeViewItem SelectedContainer => ItemContainerGenerator.ContainerFromItem(SelectedItem) as RadTreeViewItem;
	}

	public partial class RadTreeViewItem
	{
		/// <summary>The data item this container shows.</summary>
		public object Item => ItemsControlFromItemContainer(this)?.ItemContainerGenerator.ItemFromContainer(this);
	}
}

namespace Telerik.Windows.Controls.TreeView
{
	public partial class TreeViewDragDropOptions
	{
		public void UpdateDragVisual()
		{
		}
	}
}
