// Stands in for RadBusyIndicator, RadExpander and the tree view's commands of the Telerik WPF
// controls: the busy indicator keeps whether it is busy and what it shows meanwhile; it draws
// nothing of its own.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
	public class RadBusyIndicator : ContentControl
	{
		public static readonly DependencyProperty IsBusyProperty =
			DependencyProperty.Register(nameof(IsBusy), typeof(bool), typeof(RadBusyIndicator), new PropertyMetadata(false));

		public static readonly DependencyProperty BusyContentProperty =
			DependencyProperty.Register(nameof(BusyContent), typeof(object), typeof(RadBusyIndicator), new PropertyMetadata(null));

		public static readonly DependencyProperty BusyContentForegroundProperty =
			DependencyProperty.Register(nameof(BusyContentForeground), typeof(Brush), typeof(RadBusyIndicator), new PropertyMetadata(null));

		public bool IsBusy
		{
			get => (bool)GetValue(IsBusyProperty);
			set => SetValue(IsBusyProperty, value);
		}

		public object BusyContent
		{
			get => GetValue(BusyContentProperty);
			set => SetValue(BusyContentProperty, value);
		}

		public Brush BusyContentForeground
		{
			get => (Brush)GetValue(BusyContentForegroundProperty);
			set => SetValue(BusyContentForegroundProperty, value);
		}
	}

	/// <summary>A headed content that expands and collapses.</summary>
	public class RadExpander : HeaderedContentControl
	{
		public static readonly DependencyProperty IsExpandedProperty =
			DependencyProperty.Register(nameof(IsExpanded), typeof(bool), typeof(RadExpander), new PropertyMetadata(false));

		public bool IsExpanded
		{
			get => (bool)GetValue(IsExpandedProperty);
			set => SetValue(IsExpandedProperty, value);
		}
	}

	/// <summary>The commands of the tree view.</summary>
	public static class RadTreeViewCommands
	{
		public static RoutedUICommand Delete { get; } = new RoutedUICommand("Delete", "Delete", typeof(RadTreeViewCommands));
	}
}
