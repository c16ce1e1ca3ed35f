// Stands in for RadTreeView, RadTreeViewItem and RadContextMenu of the Telerik WPF controls: a tree
// view keeping its selected items and raising SelectionChanged when they change (and Selected when
// items are added), its items' selected and expanded state, an opened/closed context menu (Opened
// raised on opening, the element it was opened on); the tree's selected item, editing and
// drag-and-drop switches and an item's parent item.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
	public partial class RadTreeView : ItemsControl
	{
		public static readonly DependencyProperty SelectedItemProperty =
			DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(RadTreeView),
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public static readonly DependencyProperty IsEditableProperty =
			DependencyProperty.Register(nameof(IsEditable), typeof(bool), typeof(RadTreeView), new PropertyMetadata(false));

		public static readonly DependencyProperty IsDragDropEnabledProperty =
			DependencyProperty.Register(nameof(IsDragDropEnabled), typeof(bool), typeof(RadTreeView), new PropertyMetadata(false));

		/// <summary>The item selected last (bound two-way by default, as the tree's own).</summary>
		public object SelectedItem
		{
			get => GetValue(SelectedItemProperty);
			set => SetValue(SelectedItemProperty, value);
		}

		/// <summary>The selected item (the tree view's selected value is its selected item).</summary>
		public object SelectedValue => SelectedItem;

		public bool IsEditable
		{
			get => (bool)GetValue(IsEditableProperty);
			set => SetValue(IsEditableProperty, value);
		}

		public bool IsDragDropEnabled
		{
			get => (bool)GetValue(IsDragDropEnabledProperty);
			set => SetValue(IsDragDropEnabledProperty, value);
		}

		public RadTreeView()
		{
			SelectedItems = new ObservableCollection<object>();
			SelectedItems.CollectionChanged += OnSelectedItemsChanged;
		}

		/// <summary>Raised when items are added to or removed from <see cref="SelectedItems"/>.</summary>
		public event SelectionChangedEventHandler SelectionChanged;

		/// <summary>Raised when items are added to <see cref="SelectedItems"/>.</summary>
		public event RadRoutedEventHandler Selected;

		public ObservableCollection<object> SelectedItems { get; }

		private void OnSelectedItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			var removed = e.OldItems?.Cast<object>().ToList() ?? new System.Collections.Generic.List<object>();
			var added = e.NewItems?.Cast<object>().ToList() ?? new System.Collections.Generic.List<object>();
			SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(System.Windows.Controls.Primitives.Selector.SelectionChangedEvent, removed, added));
			if (added.Count > 0)
			{
				Selected?.Invoke(this, new RadRoutedEventArgs(null, this));
			}
		}
	}

	public partial class RadTreeViewItem : HeaderedItemsControl
	{
		/// <summary>The item above this one in the tree (null for a top item).</summary>
		public RadTreeViewItem ParentItem => ItemsControlFromItemContainer(this) as RadTreeViewItem;

		public static readonly DependencyProperty IsSelectedProperty =
			DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(RadTreeViewItem), new PropertyMetadata(false));

		public static readonly DependencyProperty IsExpandedProperty =
			DependencyProperty.Register(nameof(IsExpanded), typeof(bool), typeof(RadTreeViewItem), new PropertyMetadata(false));

		public bool IsSelected
		{
			get => (bool)GetValue(IsSelectedProperty);
			set => SetValue(IsSelectedProperty, value);
		}

		public bool IsExpanded
		{
			get => (bool)GetValue(IsExpandedProperty);
			set => SetValue(IsExpandedProperty, value);
		}
	}

	public class RadContextMenu : ItemsControl
	{
		public static readonly DependencyProperty ContextMenuProperty =
			DependencyProperty.RegisterAttached("ContextMenu", typeof(RadContextMenu), typeof(RadContextMenu), new PropertyMetadata(null));

		/// <summary>Raised when one of the menu's items is clicked (the item is the original source).</summary>
		public event RadRoutedEventHandler ItemClick;

		public static void SetContextMenu(UIElement element, RadContextMenu menu)
		{
			element.SetValue(ContextMenuProperty, menu);
		}

		public static RadContextMenu GetContextMenu(UIElement element)
		{
			return (RadContextMenu)element.GetValue(ContextMenuProperty);
		}

		/// <summary>Clicks the given item of the menu: raises ItemClick with it as the source.</summary>
		public void OnItemClick(FrameworkElement item)
		{
			var args = new RadRoutedEventArgs(null, item);
			ItemClick?.Invoke(this, args);
		}

		public static readonly DependencyProperty IsOpenProperty =
			DependencyProperty.Register(nameof(IsOpen), typeof(bool), typeof(RadContextMenu), new PropertyMetadata(false, OnIsOpenChanged));

		private UIElement clickedElement;

		/// <summary>Raised when the menu opens.</summary>
		public event RoutedEventHandler Opened;

		/// <summary>Opens the menu on the given element (the one right-clicked).</summary>
		public void Open(UIElement element)
		{
			clickedElement = element;
			IsOpen = true;
		}

		/// <summary>The element of the given type at or above the element the menu was opened on.</summary>
		public T GetClickedElement<T>()
			where T : FrameworkElement
		{
			DependencyObject element = clickedElement;
			while (element != null && !(element is T))
			{
				element = (element is Visual ? VisualTreeHelper.GetParent(element) : null) ?? LogicalTreeHelper.GetParent(element);
			}

			return (T)element;
		}

		private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var menu = (RadContextMenu)d;
			if ((bool)e.NewValue)
			{
				menu.Opened?.Invoke(menu, new RoutedEventArgs(null, menu));
			}
		}

		public bool IsOpen
		{
			get => (bool)GetValue(IsOpenProperty);
			set => SetValue(IsOpenProperty, value);
		}
	}
}
