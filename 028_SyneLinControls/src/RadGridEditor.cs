/*
 * Turns the Telerik grid into a row editor for a list-backed ItemsSource, where shortcuts, a
 * context menu and the row indicator add, insert, select or remove rows. Inserts at a position go
 * through Insert, which needs ItemsSource to be an IList and builds the new item from its element
 * type, found by reflection. Pasting takes out the columns left of the current cell, plus
 * RowNumberColumn, and Pasted puts them back, so the two handlers share excludedColumns and must
 * run as a pair. The menu's Opened handler makes the clicked row current before ItemClick reads
 * the current row index.
 */
namespace SyneLin.Controls
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Windows;
	using System.Windows.Input;
	using System.Windows.Markup;

	using SyneLin.Common;

	using Telerik.Windows;
	using Telerik.Windows.Controls;
	using Telerik.Windows.Controls.GridView;
	using Telerik.Windows.Data;

	public class RadGridEditor : RadGridView
	{
		/// <summary>
		/// Hides the base SelectionUnit with a property of its own, whose change callback copies
		/// each new value to the base property; the default Cell matches what the constructor sets
		/// on the base.
		/// </summary>
		public static readonly DependencyProperty SelectionUnitProperty = DependencyProperty.Register("SelectionUnit", typeof(GridViewSelectionUnit), typeof(RadGridEditor), new PropertyMetadata(GridViewSelectionUnit.Cell, OnSelectionUnitChanged));
		private static IEnumerable<FilterOperator> defaultOperatorsToRemove;
		/// <summary>
		/// Columns taken out by Pasting, each with the Columns index it had before removal, kept in
		/// ascending index order.
		/// </summary>
		private readonly List<(int Index, Telerik.Windows.Controls.GridViewColumn Column)> excludedColumns = new List<(int, Telerik.Windows.Controls.GridViewColumn)>();

		public RadGridEditor()
		{
			this.Loaded += RadGridEditor_Loaded;
			this.RowLoaded += this.RadGridEditor_RowLoaded;
			this.Pasting += this.RadGridEditor_Pasting;
			this.Pasted += this.RadGridEditor_Pasted;
			// IsContextMenuEnabled is read only when Loaded fires, so changing it after load
			// neither adds nor removes the menu.
			this.CanUserInsertBeforeFirst = true;
			this.IsContextMenuEnabled = true;
			base.SelectionUnit = GridViewSelectionUnit.Cell;
		}

		/// <summary>
		/// Reinserting in ascending index order puts each column back in its old slot, because
		/// every lower column is already back when the next one goes in. Example: A and C removed
		/// from [A,B,C,D] at 0 and 2 come back at 0, then at 2.
		/// </summary>
		private void RadGridEditor_Pasted(object sender, RadRoutedEventArgs e)
		{
			foreach (var t in this.excludedColumns)
			{
				var index = t.Index;
				var column = t.Column;
				this.Columns.Insert(index, column);
			}

			this.excludedColumns.Clear();
		}

		/// <summary>
		/// Removes the visible columns shown before the current cell's column, so the remaining
		/// ones start there. With the current cell in display column 2, the columns at display
		/// index 0 and 1 go, and so does RowNumberColumn wherever it is; hidden columns stay.
		/// </summary>
		private void RadGridEditor_Pasting(object sender, GridViewClipboardEventArgs e)
		{
			// Reads the current cell's column; with no current cell the paste starts at the first column.
			var index = this.CurrentCellInfo?.Column?.DisplayIndex ?? 0;
			this.excludedColumns.Clear();
			for (var i = 0; i < this.Columns.Count; i++)
			{
				var col = this.Columns[i];
				if ((col.DisplayIndex < index && col.IsVisible) || col.UniqueName == "RowNumberColumn")
				{
					this.excludedColumns.Add((i, col));
				}
			}

			// Each RemoveAt shifts later columns left, so removal runs from the highest recorded
			// index down, keeping the lower recorded indexes valid.
			foreach (var t in Enumerable.Reverse(this.excludedColumns))
			{
				var i = t.Index;
				this.Columns.RemoveAt(i);
			}
		}

		public static IEnumerable<FilterOperator> DefaultOperatorsToRemove => defaultOperatorsToRemove;

		public bool CanUserInsertBeforeFirst { get; set; }

		public bool IsContextMenuEnabled { get; set; }

		public GridViewSelectionUnit SelectionUnit
		{
			get { return (GridViewSelectionUnit)this.GetValue(SelectionUnitProperty); }
			set { this.SetValue(SelectionUnitProperty, value); }
		}

		/// <summary>
		/// Operators that the list does not hold are skipped.
		/// </summary>
		public static void RemoveFilterOperators(IEnumerable<FilterOperator> operatorsToRemove, RemoveOnlyCollection<FilterOperator> availableOperators)
		{
			foreach (var op in operatorsToRemove)
			{
				if (availableOperators.Contains(op))
				{
					availableOperators.Remove(op);
				}
			}
		}

		/// <summary>
		/// Only GridViewConvertDataColumn headers are rewritten; other column types are left as
		/// they are.
		/// </summary>
		public void RefreshColumnsHeader()
		{
			foreach (var item in this.Columns)
			{
				if (item is GridViewConvertDataColumn column)
				{
					column.SetUnitsToHeader();
				}
			}
		}

		protected override void OnFilterOperatorsLoading(FilterOperatorsLoadingEventArgs e)
		{
			RemoveFilterOperators(DefaultOperatorsToRemove, e.AvailableOperators);
		}

		/// <summary>
		/// Shift+Space selects the current row, Tab on the last cell of the last row starts a new
		/// row, Ctrl with keypad plus inserts an item at the current row's index, and Ctrl with
		/// keypad minus removes the current row's item. Handled keys skip the base handler, so the
		/// grid does not act on them too.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			var ctrlPressed = Keyboard.Modifiers.HasFlag(ModifierKeys.Control);
			var shiftPressed = Keyboard.Modifiers.HasFlag(ModifierKeys.Shift);
			switch (e.Key)
			{
				case Key.Space:
					if (shiftPressed && this.CurrentCell != null)
					{
						var currentCell = (RadRowItem)this.CurrentCell.ParentRow;
						currentCell.IsSelected = true;
						e.Handled = true;
					}

					break;
				case Key.Tab:
					// Example: with 5 items and 4 columns, Tab from row index 4 and column index 3
					// calls BeginInsert, provided CanUserInsertRows is true.
					if (this.CurrentCell != null && this.GetCurrentRowIndex() == this.Items.Count - 1 && this.CanUserInsertRows && this.GetCurrentColumnIndex() == this.Columns.Count - 1)
					{
						this.BeginInsert();
						e.Handled = true;
					}

					break;
				case Key.Add:
					if (ctrlPressed && this.CurrentCell != null)
					{
						var index = this.GetCurrentRowIndex();
						// Index 0 would put the new item before the first row, which needs
						// CanUserInsertBeforeFirst.
						if (index != 0 || this.CanUserInsertBeforeFirst)
						{
							this.Insert(index);
							e.Handled = true;
						}
					}

					break;
				case Key.Subtract:
					if (ctrlPressed && this.CurrentCell != null)
					{
						// e.Handled stays false here, so this key also reaches the base handler.
						Items.Remove(((RadRowItem)this.CurrentCell.ParentRow).Item);
					}

					break;
			}

			if (!e.Handled)
			{
				base.OnKeyDown(e);
			}
		}

		private static void OnSelectionUnitChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((RadGridEditor)d).SetSelectionUnit((GridViewSelectionUnit)e.NewValue);
		}

		private void SetSelectionUnit(GridViewSelectionUnit newValue)
		{
			base.SelectionUnit = newValue;
		}

		/// <summary>
		/// Executes provided command if available.
		/// </summary>
		/// <param name="command">Command to execute.</param>
		private static void ExecuteCommand(ICommand command)
		{
			if (command != null && command.CanExecute(null))
			{
				command.Execute(null);
			}
		}

		/// <summary>
		/// Executes each provided command if available.
		/// </summary>
		/// <param name="commands"> Commands to execute.</param>
		private static void ExecuteCommands(IEnumerable<ICommand> commands)
		{
			foreach (var item in commands)
			{
				if (item != null && item.CanExecute(null))
				{
					item.Execute(null);
				}
			}
		}

		private int GetCurrentColumnIndex()
		{
			return this.Columns.IndexOf(this.CurrentCell.Column);
		}

		/// <summary>
		/// Counts data items in Items, not visual rows.
		/// </summary>
		private int GetCurrentRowIndex()
		{
			return this.Items.IndexOf(((RadRowItem)this.CurrentCell.ParentRow).Item);
		}

		/// <summary>
		/// Finds the element type from the first IList&lt;T&gt; interface that ItemsSource
		/// implements, for the current ItemsSource. If none is found the result is null.
		/// </summary>
		private Type GetItemType()
		{
			foreach (var itemInterface in this.ItemsSource.GetType().GetInterfaces())
			{
				if (itemInterface.IsGenericType && itemInterface.GetGenericTypeDefinition() == typeof(IList<>))
				{
					var genericTypes = itemInterface.GetGenericArguments();
					if (genericTypes.Length > 0)
					{
						return genericTypes[0];
					}
				}
			}

			return null;
		}

		/// <summary>
		/// The new item comes from its type's parameterless constructor; it is inserted at index,
		/// made current and selected, then opened for editing. A source that is not an IList leaves
		/// the grid unchanged. Example: InsertAfter on row 2 calls Insert(3).
		/// </summary>
		private void Insert(int index)
		{
			if (this.ItemsSource is IList list)
			{
				var item = Activator.CreateInstance(this.GetItemType());
				list.Insert(index, item);
				this.CurrentItem = this.SelectedItem = item;
				this.BeginEdit();
			}
		}

		private void RadGridEditor_Loaded(object sender, RoutedEventArgs e)
		{
			if (this.IsContextMenuEnabled)
			{
				this.SetContextMenu();
			}

			// The grid needs keyboard focus for OnKeyDown to receive the shortcuts.
			this.Focus();
		}

		/// <summary>
		/// A left click on the row's indicator part is marked handled and, unless the row is
		/// already selected and current, clears the selection and makes that row both.
		/// </summary>
		private void RadGridEditor_RowLoaded(object sender, RowLoadedEventArgs e)
		{
			if (e.Row is GridViewRow row)
			{
				row.ChildrenOfType<System.Windows.Controls.Border>().FirstOrDefault(b => b.Name == "PART_IndicatorPresenter").MouseLeftButtonUp += (sender2, e2) =>
				{
					e2.Handled = true;
					if (!row.IsSelected || !row.IsCurrent)
					{
						this.UnselectAll();
						row.IsSelected = row.IsCurrent = true;
					}
				};
			}
		}

		/// <summary>
		/// Each item's Tag is the key that ItemClick switches on and Opened searches for, so the
		/// strings must stay in step; headers come from resource strings.
		/// </summary>
		private RadContextMenu CreateContextMenu()
		{
			var xaml = new StringBuilder();
			xaml.Append("<telerik:RadContextMenu ");
			xaml.Append("xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' ");
			xaml.Append("xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' ");
			xaml.Append("xmlns:telerik='http://schemas.telerik.com/2008/xaml/presentation'> ");

			// MenuItems
			xaml.Append("<telerik:RadContextMenu.Items>");
			xaml.AppendFormat("<telerik:RadMenuItem Header='{0}' Tag='Add' />", Properties.Resources.Add);
			xaml.AppendFormat("<telerik:RadMenuItem Header='{0}' Tag='InsertBefore' />", Properties.Resources.InsertBefore);
			xaml.AppendFormat("<telerik:RadMenuItem Header='{0}' Tag='InsertAfter' />", Properties.Resources.InsertAfter);
			xaml.AppendFormat("<telerik:RadMenuItem Header='{0}' Tag='Delete' />", Properties.Resources.Delete);
			xaml.Append("</telerik:RadContextMenu.Items>");
			xaml.Append("</telerik:RadContextMenu>");

			return (RadContextMenu)XamlReader.Parse(xaml.ToString());
		}

		/// <summary>
		/// InsertBefore and InsertAfter use the current row, which Opened has already set to the
		/// clicked row; Delete removes the clicked row's DataContext directly.
		/// </summary>
		private void RadContextMenu_ItemClick(object sender, RadRoutedEventArgs e)
		{
			var radContextMenu = (RadContextMenu)sender;
			var clickedItem = e.OriginalSource as RadMenuItem;
			var gridViewRow = radContextMenu.GetClickedElement<GridViewRow>();

			if (clickedItem != null && gridViewRow != null)
			{
				switch (Convert.ToString(clickedItem.Tag))
				{
					case "Add":
						this.BeginInsert();
						break;
					case "InsertBefore":
						{
							var index = this.GetCurrentRowIndex();
							this.Insert(index);
						}

						break;
					case "InsertAfter":
						{
							var index = this.GetCurrentRowIndex();
							this.Insert(index + 1);
						}

						break;
					case "Edit":
						this.BeginEdit();
						break;

					case "Delete":
						this.Items.Remove(gridViewRow.DataContext);
						break;
				}
			}
		}

		/// <summary>
		/// Makes the clicked row selected and current, and its clicked cell current, so later
		/// commands act on it. With CanUserInsertBeforeFirst false, InsertBefore is disabled on row
		/// index 0 only. Delete follows IDeletable.IsDeletable when the row's item implements it
		/// and is not touched otherwise. A click on no row closes the menu at once.
		/// </summary>
		private void RadContextMenu_Opened(object sender, RoutedEventArgs e)
		{
			var menu = (RadContextMenu)sender;
			var gridViewRow = menu.GetClickedElement<GridViewRow>();

			if (gridViewRow != null)
			{
				if (!gridViewRow.IsSelected || !gridViewRow.IsCurrent)
				{
					this.UnselectAll();
					gridViewRow.IsSelected = gridViewRow.IsCurrent = true;
				}

				var gridViewCell = menu.GetClickedElement<GridViewCell>();
				if (gridViewCell != null)
				{
					gridViewCell.IsCurrent = true;
				}

				if (!this.CanUserInsertBeforeFirst)
				{
					var rowIndex = this.Items.IndexOf(gridViewRow.DataContext);
					var itemBefore = menu.Items.OfType<RadMenuItem>().FirstOrDefault(i => "InsertBefore".Equals(i.Tag));
					if (itemBefore != null)
					{
						itemBefore.IsEnabled = rowIndex != 0;
					}
				}

				if (gridViewRow.DataContext != null && gridViewRow.DataContext is IDeletable)
				{
					menu.Items.OfType<RadMenuItem>().FirstOrDefault(i => "Delete".Equals(i.Tag)).IsEnabled = (gridViewRow.DataContext as IDeletable).IsDeletable;
				}
			}
			else
			{
				menu.IsOpen = false;
			}
		}

		private void SetContextMenu()
		{
			var menu = this.CreateContextMenu();
			RadContextMenu.SetContextMenu(this, menu);
			menu.Opened += this.RadContextMenu_Opened;
			menu.ItemClick += this.RadContextMenu_ItemClick;
		}
	}
}
