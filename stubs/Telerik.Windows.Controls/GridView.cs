// Stands in for the Telerik grid view (RadGridView, its columns, rows and cells): plain WPF
// controls that keep their properties and raise their events; they draw nothing of their own.
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
	/// <summary>A column of the grid view: its header and cell styles.</summary>
	public class GridViewColumn : FrameworkContentElement
	{
		public static readonly DependencyProperty HeaderCellStyleProperty =
			DependencyProperty.Register(nameof(HeaderCellStyle), typeof(Style), typeof(GridViewColumn), new PropertyMetadata(null));

		public Style HeaderCellStyle
		{
			get => (Style)GetValue(HeaderCellStyleProperty);
			set => SetValue(HeaderCellStyleProperty, value);
		}
	}
}

namespace Telerik.Windows.Controls.GridView
{
	public class GridViewHeaderCell : ContentControl
	{
	}
}
