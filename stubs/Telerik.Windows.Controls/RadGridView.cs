// Stands in for RadGridView of the Telerik WPF controls: a list control keeping its items, its
// (two-way bindable) selected item and its columns; it draws nothing of its own.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
	public partial class RadGridView : ItemsControl
	{
		public static readonly DependencyProperty SelectedItemProperty =
			DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(RadGridView),
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public object SelectedItem
		{
			get => GetValue(SelectedItemProperty);
			set => SetValue(SelectedItemProperty, value);
		}

		public ObservableCollection<GridViewColumn> Columns { get; } = new ObservableCollection<GridViewColumn>();
	}
}
