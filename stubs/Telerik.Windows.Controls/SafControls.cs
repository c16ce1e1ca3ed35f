// Stands in for the Telerik WPF controls that 097's SAF exchange views use: the grid view (its
// selected items; SelectionChanged with the added and removed items), the layout control and its
// tab group, the progress bar, and the Material theme's palette (fonts and colours kept as given;
// nothing is drawn).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
	public class SelectionChangeEventArgs : EventArgs
	{
		public SelectionChangeEventArgs(IList<object> addedItems, IList<object> removedItems)
		{
			AddedItems = addedItems;
			RemovedItems = removedItems;
		}

		public IList<object> AddedItems { get; }

		public IList<object> RemovedItems { get; }
	}

	public partial class RadGridView : Telerik.Windows.Controls.GridView.GridViewDataControl
	{
		public RadGridView()
		{
			SelectedItems = new ObservableCollection<object>();
			SelectedItems.CollectionChanged += OnSelectedItemsChanged;
		}

		public event EventHandler<SelectionChangeEventArgs> SelectionChanged;

		public ObservableCollection<object> SelectedItems { get; }

		/// <summary>Clears the selection.</summary>
		public void UnselectAll()
		{
			SelectedItems.Clear();
			SelectedItem = null;
		}

		private void OnSelectedItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			SelectionChanged?.Invoke(this, new SelectionChangeEventArgs(
				e.NewItems?.Cast<object>().ToList() ?? new List<object>(),
				e.OldItems?.Cast<object>().ToList() ?? new List<object>()));
		}
	}

	public class RadLayoutControl : ItemsControl
	{
	}

	public class LayoutControlTabGroup : ItemsControl
	{
	}

	public class RadProgressBar : ProgressBar
	{
	}

	public class MaterialPalette
	{
		/// <summary>The palette of the application (one for all controls).</summary>
		public static MaterialPalette Palette { get; } = new MaterialPalette();

		public FontFamily FontFamily { get; set; }

		public double FontSizeS { get; set; }

		public double FontSize { get; set; }

		public double FontSizeL { get; set; }

		public Color MainColor { get; set; }

		public Color AlternativeColor { get; set; }

		public Color PrimaryNormalColor { get; set; }
	}
}
