/*
 * Extends ComboBox so that replacing ItemsSource sorts the source's default view by SortPathName
 * when that property is non-empty. A selection change made while the box is loaded and has
 * keyboard focus raises a ModelItemChangedEventArgs routed event with the SelectedItem binding, or
 * with the SelectedValue binding when SelectedItem is unbound.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.ComponentModel;
using System.Collections;

namespace GALVENO.UI.Common
{
	public class DataModelComboBox : ComboBox
	{
		public DataModelComboBox()
		{
			this.SortDirection = ListSortDirection.Ascending;
			this.SortPathName = string.Empty;

			this.SelectionChanged += new SelectionChangedEventHandler(OnSelectionChanged);
		}

		public string SortPathName
		{
			get;
			set;
		}

		public ListSortDirection SortDirection
		{
			get;
			set;
		}

		protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
		{
			// The sort properties are read only here, so they must be set before ItemsSource is
			// assigned.
			if (newValue != null && (!string.IsNullOrEmpty(SortPathName)))
			{
				ICollectionView view = CollectionViewSource.GetDefaultView(this.ItemsSource);
				view.SortDescriptions.Clear();
				view.SortDescriptions.Add(new SortDescription(this.SortPathName, this.SortDirection));
			}
		}

		private void OnSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The focus test keeps selections set by code out, since those happen while the user
			// is elsewhere.
			if (IsLoaded && this.IsKeyboardFocusWithin)
			{
				BindingExpression binding = base.GetBindingExpression(ComboBox.SelectedItemProperty);
				if (binding != null)
				{
					ModelItemChangedEventArgs eModel = new ModelItemChangedEventArgs(this, binding);
					base.RaiseEvent(eModel);
				}
				else
				{
					binding = base.GetBindingExpression(ComboBox.SelectedValueProperty);
					if (binding != null)
					{
						ModelItemChangedEventArgs eModel = new ModelItemChangedEventArgs(this, binding);
						base.RaiseEvent(eModel);
					}
				}
			}
		}
	}
}
