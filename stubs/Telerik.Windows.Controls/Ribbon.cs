// Stands in for the Telerik ribbon's backstage item and tab (RadRibbonBackstageItem, RadRibbonTab):
// a backstage item keeps its content and whether it is selected, selectable and closes the
// backstage on a click (OnIsSelectedChanged runs when IsSelected changes); a tab holds its groups.
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
	public class RadRibbonBackstageItem : HeaderedContentControl
	{
		public static readonly DependencyProperty IsSelectedProperty =
			DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(RadRibbonBackstageItem),
				new PropertyMetadata(false, (d, e) => ((RadRibbonBackstageItem)d).OnIsSelectedChanged((bool)e.OldValue, (bool)e.NewValue)));

		public bool IsSelected
		{
			get => (bool)GetValue(IsSelectedProperty);
			set => SetValue(IsSelectedProperty, value);
		}

		public bool IsSelectable { get; set; } = true;

		public bool CloseOnClick { get; set; } = true;

		protected virtual void OnIsSelectedChanged(bool oldValue, bool newValue)
		{
		}
	}

	public class RadRibbonTab : HeaderedItemsControl
	{
	}
}
