// Stands in for RadGridView of the Telerik WPF controls: a list control keeping its items, its
// (two-way bindable) selected item and its columns (GridViewDataControl, GridView.cs); it draws
// nothing of its own.
using System.Windows;
using Telerik.Windows.Controls.GridView;

namespace Telerik.Windows.Controls
{
	public partial class RadGridView : GridViewDataControl
	{
		public static readonly DependencyProperty SelectedItemProperty =
			DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(RadGridView),
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		public object SelectedItem
		{
			get => GetValue(SelectedItemProperty);
			set => SetValue(SelectedItemProperty, value);
		}
	}
}
