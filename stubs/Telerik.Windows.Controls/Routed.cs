// Stands in for Telerik's routed event arguments (Telerik.Windows) and the menu item of its
// context menu: plain WPF routed events and a headered item.
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows
{
	public class RadRoutedEventArgs : RoutedEventArgs
	{
		public RadRoutedEventArgs()
		{
		}

		public RadRoutedEventArgs(RoutedEvent routedEvent, object source)
			: base(routedEvent, source)
		{
		}
	}

	public delegate void RadRoutedEventHandler(object sender, RadRoutedEventArgs e);
}

namespace Telerik.Windows.Controls
{
	public class RadMenuItem : HeaderedItemsControl
	{
	}
}
