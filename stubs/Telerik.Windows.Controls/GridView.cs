// Stands in for the Telerik grid view (RadGridView, its columns, rows and cells): plain WPF
// controls that keep their properties and raise their events; they draw nothing of their own.
// A column makes a cell's element from its data member binding, copies and pastes a cell's value
// through it; a keyboard command provider gives the grid's commands for a key.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
	/// <summary>A column of the grid view: its header and cell styles.</summary>
	public class GridViewColumn : FrameworkContentElement
	{
		public static readonly DependencyProperty HeaderCellStyleProperty =
			DependencyProperty.Register(nameof(HeaderCellStyle), typeof(Style), typeof(GridViewColumn), new PropertyMetadata(null));

		public static readonly DependencyProperty HeaderProperty =
			DependencyProperty.Register(nameof(Header), typeof(object), typeof(GridViewColumn), new PropertyMetadata(null));

		public static readonly DependencyProperty IsVisibleProperty =
			DependencyProperty.Register(nameof(IsVisible), typeof(bool), typeof(GridViewColumn), new PropertyMetadata(true));

		public static readonly DependencyProperty IsReadOnlyProperty =
			DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(GridViewColumn), new PropertyMetadata(false));

		public Style HeaderCellStyle
		{
			get => (Style)GetValue(HeaderCellStyleProperty);
			set => SetValue(HeaderCellStyleProperty, value);
		}

		public virtual object Header
		{
			get => GetValue(HeaderProperty);
			set => SetValue(HeaderProperty, value);
		}

		public bool IsVisible
		{
			get => (bool)GetValue(IsVisibleProperty);
			set => SetValue(IsVisibleProperty, value);
		}

		public bool IsReadOnly
		{
			get => (bool)GetValue(IsReadOnlyProperty);
			set => SetValue(IsReadOnlyProperty, value);
		}

		public GridViewLength Width { get; set; }

		public double MinWidth { get; set; }

		public bool IsGroupable { get; set; } = true;

		public bool IsFilterable { get; set; } = true;

		public string UniqueName { get; set; }

		public GridViewEditTriggers EditTriggers { get; set; } = GridViewEditTriggers.Default;

		/// <summary>The grid whose Columns hold this column (null while in none).</summary>
		public GridViewDataControl DataControl { get; internal set; }

		/// <summary>The column's place among the grid's columns (-1 while in no grid).</summary>
		public int DisplayIndex => DataControl?.Columns.IndexOf(this) ?? -1;

		/// <summary>The element a cell of this column shows for its item: the item itself.</summary>
		public virtual FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
		{
			return new ContentPresenter { Content = dataItem };
		}
	}

	/// <summary>A column showing and editing the value its data member binding reads from the item.</summary>
	public class GridViewBoundColumnBase : GridViewColumn
	{
		private Binding dataMemberBinding;

		public Binding DataMemberBinding
		{
			get => dataMemberBinding;
			set
			{
				dataMemberBinding = value;
				OnDataMemberBindingChanged();
			}
		}

		/// <summary>The property of the edit element that the data member binding is set on.</summary>
		public DependencyProperty BindingTarget { get; set; } = TextBox.TextProperty;

		/// <summary>A text block showing the bound value.</summary>
		public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
		{
			var text = new TextBlock();
			if (DataMemberBinding != null)
			{
				text.SetBinding(TextBlock.TextProperty, DataMemberBinding);
			}

			return text;
		}

		/// <summary>A text box editing the bound value.</summary>
		public virtual FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
		{
			var box = new TextBox();
			if (DataMemberBinding != null)
			{
				box.SetBinding(BindingTarget, DataMemberBinding);
			}

			return box;
		}

		/// <summary>The value the data member binding's path reads from the item.</summary>
		public virtual object OnCopyingCellClipboardContent(object item)
		{
			object value = item;
			foreach (var name in PathParts())
			{
				value = value?.GetType().GetProperty(name)?.GetValue(value, null);
			}

			return value;
		}

		/// <summary>Writes the value, converted to the property's type, through the binding's path.</summary>
		public virtual void OnPastingCellClipboardContent(object item, object value)
		{
			var names = PathParts();
			if (names.Length == 0)
			{
				return;
			}

			object target = item;
			foreach (var name in names.Take(names.Length - 1))
			{
				target = target?.GetType().GetProperty(name)?.GetValue(target, null);
			}

			var property = target?.GetType().GetProperty(names[names.Length - 1]);
			if (property != null && property.CanWrite)
			{
				var converter = TypeDescriptor.GetConverter(property.PropertyType);
				object converted = value == null || property.PropertyType.IsInstanceOfType(value) ? value : converter.ConvertFrom(value);
				property.SetValue(target, converted, null);
			}
		}

		/// <summary>Called when DataMemberBinding is set.</summary>
		protected virtual void OnDataMemberBindingChanged()
		{
		}

		private string[] PathParts()
		{
			string path = DataMemberBinding?.Path?.Path;
			return string.IsNullOrEmpty(path) ? new string[0] : path.Split('.');
		}
	}

	public class GridViewDataColumn : GridViewBoundColumnBase
	{
	}

	/// <summary>The width of a column: a number of pixels or sized to its content (Auto).</summary>
	public struct GridViewLength
	{
		public GridViewLength(double value)
		{
			Value = value;
			IsAuto = false;
		}

		public static GridViewLength Auto => new GridViewLength { IsAuto = true };

		public double Value { get; private set; }

		public bool IsAuto { get; private set; }
	}

	/// <summary>The grid's commands, run by the keyboard command provider or the cells' elements.</summary>
	public static class RadGridViewCommands
	{
		public static ICommand BeginEdit { get; } = new RoutedUICommand("BeginEdit", "BeginEdit", typeof(RadGridViewCommands));

		public static ICommand CommitEdit { get; } = new RoutedUICommand("CommitEdit", "CommitEdit", typeof(RadGridViewCommands));

		public static ICommand CommitCellEdit { get; } = new RoutedUICommand("CommitCellEdit", "CommitCellEdit", typeof(RadGridViewCommands));

		public static ICommand MoveNext { get; } = new RoutedUICommand("MoveNext", "MoveNext", typeof(RadGridViewCommands));
	}

	/// <summary>The tool tip content of an element.</summary>
	public static class RadToolTipService
	{
		public static readonly DependencyProperty ToolTipContentProperty =
			DependencyProperty.RegisterAttached("ToolTipContent", typeof(object), typeof(RadToolTipService), new PropertyMetadata(null));

		public static void SetToolTipContent(DependencyObject element, object value)
		{
			element.SetValue(ToolTipContentProperty, value);
		}

		public static object GetToolTipContent(DependencyObject element)
		{
			return element.GetValue(ToolTipContentProperty);
		}
	}

	/// <summary>A row of an items control: its item, whether it is selected and current.</summary>
	public class RadRowItem : Control
	{
		public object Item { get; set; }

		public bool IsSelected { get; set; }

		public bool IsCurrent { get; set; }
	}

	/// <summary>A cell given by its column.</summary>
	public class GridViewCellInfo
	{
		public GridViewCellInfo(GridViewColumn column)
		{
			Column = column;
		}

		public GridViewColumn Column { get; }
	}

	public class GridViewClipboardEventArgs : RadRoutedEventArgs
	{
	}

	[Flags]
	public enum GridViewClipboardCopyMode
	{
		None = 0,
		Cells = 1,
		Header = 2,
		Footer = 4,
	}

	[Flags]
	public enum GridViewClipboardPasteMode
	{
		None = 0,
		Cells = 1,
		InsertNewRows = 2,
	}

	[Flags]
	public enum GridViewValidationMode
	{
		None = 0,
		InViewMode = 1,
		InEditMode = 2,
	}
}

namespace Telerik.Windows.Controls.GridView
{
	/// <summary>The grid: its columns, items, current cell, edit and selection settings.</summary>
	[System.Windows.Markup.ContentProperty(nameof(Columns))]
	public class GridViewDataControl : ItemsControl
	{
		private readonly DataItemCollection items;

		public GridViewDataControl()
		{
			items = new DataItemCollection(this);
			Columns = new ObservableCollection<Telerik.Windows.Controls.GridViewColumn>();
			Columns.CollectionChanged += OnColumnsChanged;
		}

		public event EventHandler<RowLoadedEventArgs> RowLoaded;

		public event EventHandler<GridViewClipboardEventArgs> Pasting;

		public event EventHandler<RadRoutedEventArgs> Pasted;

		public ObservableCollection<Telerik.Windows.Controls.GridViewColumn> Columns { get; }

		/// <summary>The items shown (those of ItemsSource when it is set).</summary>
		public new DataItemCollection Items => items;

		public object CurrentItem { get; set; }

		/// <summary>The realized cell that is current (null when none is).</summary>
		public GridViewCell CurrentCell => this.ChildrenOfType<GridViewCell>().FirstOrDefault(c => c.IsCurrent);

		/// <summary>The column of the current cell (null when none is current).</summary>
		public GridViewCellInfo CurrentCellInfo => CurrentCell == null ? null : new GridViewCellInfo(CurrentCell.Column);

		public IKeyboardCommandProvider KeyboardCommandProvider { get; set; }

		public bool AutoGenerateColumns { get; set; } = true;

		public bool CanUserDeleteRows { get; set; }

		public bool CanUserFreezeColumns { get; set; }

		public bool CanUserInsertRows { get; set; }

		public bool CanUserReorderColumns { get; set; }

		public bool CanUserResizeColumns { get; set; }

		public bool CanUserResizeRows { get; set; }

		public bool CanUserSelect { get; set; }

		public bool CanUserSortColumns { get; set; }

		public GridViewClipboardCopyMode ClipboardCopyMode { get; set; }

		public GridViewClipboardPasteMode ClipboardPasteMode { get; set; }

		public DataLoadMode DataLoadMode { get; set; }

		public GridViewEditTriggers EditTriggers { get; set; } = GridViewEditTriggers.Default;

		public bool EnableColumnVirtualization { get; set; }

		public bool EnableRowVirtualization { get; set; }

		public FilteringMode FilteringMode { get; set; }

		public int FrozenColumnCount { get; set; }

		public Visibility FrozenColumnsSplitterVisibility { get; set; }

		public bool IsFilteringAllowed { get; set; } = true;

		public bool? IsSynchronizedWithCurrentItem { get; set; }

		public ColumnReorderOptions ReorderColumnsMode { get; set; }

		public Visibility RowIndicatorVisibility { get; set; }

		public ScrollUpdateMode ScrollMode { get; set; }

		public SelectionMode SelectionMode { get; set; }

		public GridViewSelectionUnit SelectionUnit { get; set; }

		public bool ShowColumnFooters { get; set; }

		public bool ShowGroupPanel { get; set; } = true;

		public GridViewNewRowPosition NewRowPosition { get; set; }

		public GridViewValidationMode ValidatesOnDataErrors { get; set; }

		public ActionOnLostFocus ActionOnLostFocus { get; set; }

		public GroupRenderMode GroupRenderMode { get; set; }

		/// <summary>Puts the current cell in edit mode; false when no cell is current.</summary>
		public bool BeginEdit()
		{
			var cell = CurrentCell;
			if (cell == null)
			{
				return false;
			}

			cell.IsInEditMode = true;
			return true;
		}

		/// <summary>Adds a new item to the items' source and makes it current.</summary>
		public void BeginInsert()
		{
			var view = (System.ComponentModel.IEditableCollectionView)base.Items;
			if (view.CanAddNew)
			{
				CurrentItem = view.AddNew();
				view.CommitNew();
			}
		}

		/// <summary>The realized row showing the item (null when it has none).</summary>
		public GridViewRow GetRowForItem(object item)
		{
			return this.ChildrenOfType<GridViewRow>().FirstOrDefault(r => Equals(r.Item, item));
		}

		/// <summary>The innermost group holding the item (null when not grouping or not found).</summary>
		public CollectionViewGroup FindGroupByItem(object item)
		{
			return FindGroup(base.Items.Groups, item);
		}

		/// <summary>Raises RowLoaded for a row the grid's panel realized.</summary>
		public void RaiseRowLoaded(GridViewRowItem row)
		{
			RowLoaded?.Invoke(this, new RowLoadedEventArgs(row));
		}

		/// <summary>Raises Pasting, before a paste into the grid.</summary>
		public void RaisePasting()
		{
			Pasting?.Invoke(this, new GridViewClipboardEventArgs());
		}

		/// <summary>Raises Pasted, after a paste into the grid.</summary>
		public void RaisePasted()
		{
			Pasted?.Invoke(this, new RadRoutedEventArgs());
		}

		/// <summary>Called when a column's filter loads its operators, to remove some of them.</summary>
		protected virtual void OnFilterOperatorsLoading(FilterOperatorsLoadingEventArgs e)
		{
		}

		private static CollectionViewGroup FindGroup(IEnumerable<object> groups, object item)
		{
			foreach (var group in groups?.OfType<CollectionViewGroup>() ?? Enumerable.Empty<CollectionViewGroup>())
			{
				if (group.IsBottomLevel)
				{
					if (group.Items.Contains(item))
					{
						return group;
					}
				}
				else if (FindGroup(group.Items, item) is CollectionViewGroup inner)
				{
					return inner;
				}
			}

			return null;
		}

		private void OnColumnsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			foreach (var column in e.OldItems?.OfType<Telerik.Windows.Controls.GridViewColumn>() ?? Enumerable.Empty<Telerik.Windows.Controls.GridViewColumn>())
			{
				column.DataControl = null;
			}

			foreach (var column in e.NewItems?.OfType<Telerik.Windows.Controls.GridViewColumn>() ?? Enumerable.Empty<Telerik.Windows.Controls.GridViewColumn>())
			{
				column.DataControl = this;
			}
		}
	}

	public class GridViewCellBase : ContentControl
	{
		public GridViewRowItem ParentRow { get; set; }

		public Telerik.Windows.Controls.GridViewColumn Column { get; set; }
	}

	public class GridViewCell : GridViewCellBase
	{
		public bool IsCurrent { get; set; }

		public bool IsInEditMode { get; set; }
	}

	public class GridViewHeaderCell : ContentControl
	{
	}

	/// <summary>A row of the grid: its cells in column order.</summary>
	public class GridViewRowItem : RadRowItem
	{
		public IList<GridViewCellBase> Cells { get; } = new List<GridViewCellBase>();
	}

	public class GridViewRow : GridViewRowItem
	{
	}

	public class GridViewHeaderRow : GridViewRowItem
	{
	}

	/// <summary>The scroll viewer of the grid's rows, below its header row.</summary>
	public class GridViewScrollViewer : ScrollViewer
	{
		public GridViewHeaderRow HeaderRow { get; set; }
	}

	public interface IKeyboardCommandProvider
	{
		IEnumerable<ICommand> ProvideCommandsForKey(Key key);
	}

	/// <summary>The grid's commands for a key: F2 begins an edit, Enter commits it, Tab moves on.</summary>
	public class DefaultKeyboardCommandProvider : IKeyboardCommandProvider
	{
		public DefaultKeyboardCommandProvider(GridViewDataControl grid)
		{
			Grid = grid;
		}

		protected GridViewDataControl Grid { get; }

		public virtual IEnumerable<ICommand> ProvideCommandsForKey(Key key)
		{
			switch (key)
			{
				case Key.F2:
					return new ICommand[] { RadGridViewCommands.BeginEdit };
				case Key.Enter:
					return new ICommand[] { RadGridViewCommands.CommitEdit };
				case Key.Tab:
					return new ICommand[] { RadGridViewCommands.MoveNext };
				default:
					return new ICommand[0];
			}
		}
	}

	public class RowLoadedEventArgs : EventArgs
	{
		public RowLoadedEventArgs(GridViewRowItem row)
		{
			Row = row;
		}

		public GridViewRowItem Row { get; }
	}

	public class FilterOperatorsLoadingEventArgs : EventArgs
	{
		public FilterOperatorsLoadingEventArgs(RemoveOnlyCollection<FilterOperator> availableOperators)
		{
			AvailableOperators = availableOperators;
		}

		public RemoveOnlyCollection<FilterOperator> AvailableOperators { get; }
	}

	[Flags]
	public enum GridViewEditTriggers
	{
		None = 0,
		CellClick = 1,
		CurrentCellClick = 2,
		F2 = 4,
		TextInput = 8,
		Default = CellClick | F2 | TextInput,
	}

	public enum GridViewSelectionUnit
	{
		FullRow,
		Cell,
		Mixed,
	}

	public enum DataLoadMode
	{
		Synchronous,
		Asynchronous,
	}

	public enum FilteringMode
	{
		Popup,
		FilterRow,
	}

	public enum ColumnReorderOptions
	{
		Show,
		Hide,
	}

	public enum ScrollUpdateMode
	{
		RealTime,
		Deferred,
	}

	public enum GridViewNewRowPosition
	{
		None,
		Top,
		Bottom,
	}

	public enum ActionOnLostFocus
	{
		CommitEdit,
		CancelEdit,
		None,
	}

	public enum GroupRenderMode
	{
		Nested,
		Flat,
	}
}

namespace Telerik.Windows.Data
{
	public enum FilterOperator
	{
		IsLessThan,
		IsLessThanOrEqualTo,
		IsEqualTo,
		IsNotEqualTo,
		IsGreaterThanOrEqualTo,
		IsGreaterThan,
		StartsWith,
		EndsWith,
		Contains,
		DoesNotContain,
		IsContainedIn,
		IsNotContainedIn,
		IsNull,
		IsNotNull,
		IsEmpty,
		IsNotEmpty,
	}

	/// <summary>A collection whose items can only be removed.</summary>
	public class RemoveOnlyCollection<T> : IEnumerable<T>
	{
		private readonly List<T> items;

		public RemoveOnlyCollection(IEnumerable<T> items)
		{
			this.items = new List<T>(items);
		}

		public bool Contains(T item) => items.Contains(item);

		public bool Remove(T item) => items.Remove(item);

		public IEnumerator<T> GetEnumerator() => items.GetEnumerator();

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => items.GetEnumerator();
	}

	/// <summary>The items of a grid: those of its ItemsSource when set; a removal edits that source.</summary>
	public class DataItemCollection : System.Collections.IEnumerable, INotifyCollectionChanged
	{
		private readonly ItemsControl owner;

		public DataItemCollection(ItemsControl owner)
		{
			this.owner = owner;
			((INotifyCollectionChanged)owner.Items).CollectionChanged += (sender, e) => CollectionChanged?.Invoke(this, e);
		}

		public event NotifyCollectionChangedEventHandler CollectionChanged;

		public int Count => owner.Items.Count;

		public int IndexOf(object item) => owner.Items.IndexOf(item);

		public void Remove(object item)
		{
			if (owner.ItemsSource is System.Collections.IList list)
			{
				list.Remove(item);
			}
			else
			{
				owner.Items.Remove(item);
			}
		}

		public System.Collections.IEnumerator GetEnumerator() => ((System.Collections.IEnumerable)owner.Items).GetEnumerator();
	}
}
