// Stands in for the drag-and-drop of the Telerik WPF controls (Telerik.Windows.DragDrop) and the
// tree view's drag options (Telerik.Windows.Controls.TreeView): the drag-over and drop-completed
// handlers of an element, the payload's data by key, the tree's dragged items, source, target,
// position and action. Nothing starts a drag here: the handlers run when a host raises the events.
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls.TreeView;

namespace Telerik.Windows.DragDrop
{
	public delegate void DragEventHandler(object sender, DragEventArgs e);

	public delegate void DragDropCompletedEventHandler(object sender, DragDropCompletedEventArgs e);

	public class DragEventArgs : RoutedEventArgs
	{
		public DragEventArgs(object data)
		{
			Data = data;
		}

		public object Data { get; }

		public DragDropEffects Effects { get; set; }
	}

	public class DragDropCompletedEventArgs : RoutedEventArgs
	{
		public DragDropCompletedEventArgs(object data, DragDropEffects effects)
		{
			Data = data;
			Effects = effects;
		}

		public object Data { get; }

		public DragDropEffects Effects { get; }
	}

	/// <summary>The drag handlers per element.</summary>
	public static partial class DragDropManager
	{
		private static readonly Dictionary<UIElement, List<DragEventHandler>> dragOver = new Dictionary<UIElement, List<DragEventHandler>>();
		private static readonly Dictionary<UIElement, List<DragDropCompletedEventHandler>> completed = new Dictionary<UIElement, List<DragDropCompletedEventHandler>>();

		public static void AddDragOverHandler(UIElement element, DragEventHandler handler, bool handledEventsToo)
		{
			Handlers(dragOver, element).Add(handler);
		}

		public static void RemoveDragOverHandler(UIElement element, DragEventHandler handler)
		{
			Handlers(dragOver, element).Remove(handler);
		}

		public static void AddDragDropCompletedHandler(UIElement element, DragDropCompletedEventHandler handler, bool handledEventsToo)
		{
			Handlers(completed, element).Add(handler);
		}

		public static void RemoveDragDropCompletedHandler(UIElement element, DragDropCompletedEventHandler handler)
		{
			Handlers(completed, element).Remove(handler);
		}

		/// <summary>Raises the drag-over handlers of the element; gives the effects they leave.</summary>
		public static DragDropEffects RaiseDragOver(UIElement element, object data)
		{
			var args = new DragEventArgs(data) { Effects = DragDropEffects.Move };
			foreach (var handler in Handlers(dragOver, element).ToArray())
			{
				handler(element, args);
			}

			return args.Effects;
		}

		/// <summary>Raises the drop-completed handlers of the element.</summary>
		public static void RaiseDragDropCompleted(UIElement element, object data, DragDropEffects effects)
		{
			var args = new DragDropCompletedEventArgs(data, effects);
			foreach (var handler in Handlers(completed, element).ToArray())
			{
				handler(element, args);
			}
		}

		private static List<T> Handlers<T>(Dictionary<UIElement, List<T>> table, UIElement element)
		{
			if (!table.TryGetValue(element, out var list))
			{
				list = new List<T>();
				table.Add(element, list);
			}

			return list;
		}
	}

	/// <summary>The payload of a drag: its data by key (a dictionary) or the data itself.</summary>
	public static class DragDropPayloadManager
	{
		public static object GetDataFromObject(object draggedObject, string format)
		{
			if (draggedObject is IDictionary table)
			{
				return table.Contains(format) ? table[format] : null;
			}

			return (draggedObject as IDataObject)?.GetData(format);
		}
	}
}

namespace Telerik.Windows.Controls.TreeView
{
	public enum DropPosition
	{
		Before,
		Inside,
		After,
	}

	public enum DropAction
	{
		None,
		Move,
		Copy,
		Delete,
		Cancel,
	}

	/// <summary>What the tree's drag carries: the dragged items, the source and target items.</summary>
	public partial class TreeViewDragDropOptions
	{
		public const string Key = "TreeViewDragDropOptions";

		public IEnumerable DraggedItems { get; set; }

		public RadTreeViewItem DragSourceItem { get; set; }

		public RadTreeViewItem DropTargetItem { get; set; }

		public DropPosition DropPosition { get; set; }

		public DropAction DropAction { get; set; }
	}
}
