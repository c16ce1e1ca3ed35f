// Stands in for WPF types of the .NET Framework assembly PresentationFramework that types of
// Parts.dll derive from, implement, or declare fields and properties of (named XAML elements, event
// handlers), with their base classes, for running the tests under Mono: with them the types of
// Parts.dll load (Assembly.GetTypes, as EF6 and the factories that scan it do). Nothing is shown
// under Mono: they have no members (enums keep their values).

namespace System.Windows
{
	public class Application : global::System.Windows.Threading.DispatcherObject
	{
		// the application object of the thread that makes it, as in WPF: view models post their
		// changes to Application.Current.Dispatcher (004's link status check)
		public Application()
		{
			// Mono's DispatcherObject finds the dispatcher of its thread, which is made on first use
			global::System.Windows.Threading.Dispatcher.CurrentDispatcher.VerifyAccess();
			Current = this;
		}

		public static Application Current { get; private set; }

		// what a XAML class's InitializeComponent calls; there is no compiled XAML to load here (the
		// launcher's App.xaml declares only its class)
		public static void LoadComponent(object component, global::System.Uri resourceLocator)
		{
		}
	}
}

namespace System.Windows.Automation.Peers
{
	public class FrameworkElementAutomationPeer : global::System.Windows.Automation.Peers.UIElementAutomationPeer
	{
	}
}

namespace System.Windows.Automation.Peers
{
	public class WindowAutomationPeer : global::System.Windows.Automation.Peers.FrameworkElementAutomationPeer
	{
	}
}

namespace System.Windows.Controls
{
	public class Button : global::System.Windows.Controls.Primitives.ButtonBase
	{
	}
}

namespace System.Windows.Controls
{
	public class CheckBox : global::System.Windows.Controls.Primitives.ToggleButton
	{
	}
}

namespace System.Windows.Controls
{
	public class ComboBox : global::System.Windows.Controls.Primitives.Selector
	{
	}
}

namespace System.Windows.Controls
{
	public class ContentControl : global::System.Windows.Controls.Control
	{
	}
}

namespace System.Windows.Controls
{
	public class Control : global::System.Windows.FrameworkElement
	{
	}
}

namespace System.Windows.Controls
{
	public class DataGridBoundColumn : global::System.Windows.Controls.DataGridColumn
	{
	}
}

namespace System.Windows.Controls
{
	public class DataGridCell : global::System.Windows.Controls.ContentControl
	{
	}
}

namespace System.Windows.Controls
{
	public class DataGridCheckBoxColumn : global::System.Windows.Controls.DataGridBoundColumn
	{
	}
}

namespace System.Windows.Controls
{
	public class DataGridColumn : global::System.Windows.DependencyObject
	{
	}
}

namespace System.Windows.Controls
{
	public class DataTemplateSelector
	{
	}
}

namespace System.Windows.Controls
{
	public class Expander : global::System.Windows.Controls.HeaderedContentControl
	{
	}
}

namespace System.Windows.Controls
{
	public class Grid : global::System.Windows.Controls.Panel
	{
	}
}

namespace System.Windows.Controls
{
	public class GridViewColumnHeader : global::System.Windows.Controls.Primitives.ButtonBase
	{
	}
}

namespace System.Windows.Controls
{
	public class HeaderedContentControl : global::System.Windows.Controls.ContentControl
	{
	}
}

namespace System.Windows.Controls
{
	public class Image : global::System.Windows.FrameworkElement
	{
	}
}

namespace System.Windows.Controls
{
	public class ItemsControl : global::System.Windows.Controls.Control
	{
	}
}

namespace System.Windows.Controls
{
	public class ListBox : global::System.Windows.Controls.Primitives.Selector
	{
	}
}

namespace System.Windows.Controls
{
	public class ListView : global::System.Windows.Controls.ListBox
	{
	}
}

namespace System.Windows.Controls
{
	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1
	}
}

namespace System.Windows.Controls
{
	public class Panel : global::System.Windows.FrameworkElement
	{
	}
}

namespace System.Windows.Controls.Primitives
{
	public class ButtonBase : global::System.Windows.Controls.ContentControl
	{
	}
}

namespace System.Windows.Controls.Primitives
{
	public class RangeBase : global::System.Windows.Controls.Control
	{
	}
}

namespace System.Windows.Controls.Primitives
{
	public class Selector : global::System.Windows.Controls.ItemsControl
	{
	}
}

namespace System.Windows.Controls.Primitives
{
	public class TextBoxBase : global::System.Windows.Controls.Control
	{
	}
}

namespace System.Windows.Controls.Primitives
{
	public class ToggleButton : global::System.Windows.Controls.Primitives.ButtonBase
	{
	}
}

namespace System.Windows.Controls
{
	public class ProgressBar : global::System.Windows.Controls.Primitives.RangeBase
	{
	}
}

namespace System.Windows.Controls
{
	public class RadioButton : global::System.Windows.Controls.Primitives.ToggleButton
	{
	}
}

namespace System.Windows.Controls
{
	public class SelectionChangedEventArgs : global::System.Windows.RoutedEventArgs
	{
	}
}

namespace System.Windows.Controls
{
	public enum SelectionMode
	{
		Single = 0,
		Multiple = 1,
		Extended = 2
	}
}

namespace System.Windows.Controls
{
	public class StackPanel : global::System.Windows.Controls.Panel
	{
	}
}

namespace System.Windows.Controls
{
	public class StyleSelector
	{
	}
}

namespace System.Windows.Controls
{
	public class TextBlock : global::System.Windows.FrameworkElement
	{
	}
}

namespace System.Windows.Controls
{
	public class TextBox : global::System.Windows.Controls.Primitives.TextBoxBase
	{
	}
}

namespace System.Windows.Controls
{
	public class TreeView : global::System.Windows.Controls.ItemsControl
	{
	}
}

namespace System.Windows.Controls
{
	public class UserControl : global::System.Windows.Controls.ContentControl
	{
	}
}

namespace System.Windows.Data
{
	public class BindingExpression : global::System.Windows.Data.BindingExpressionBase
	{
	}
}

namespace System.Windows.Data
{
	public class BindingExpressionBase
	{
	}
}

namespace System.Windows.Data
{
	public interface IMultiValueConverter
	{
	}
}

namespace System.Windows
{
	public class DataTemplate : global::System.Windows.FrameworkTemplate
	{
	}
}

namespace System.Windows.Documents
{
	public class Adorner : global::System.Windows.FrameworkElement
	{
	}
}

namespace System.Windows.Documents
{
	public class Block : global::System.Windows.Documents.TextElement
	{
	}
}

namespace System.Windows.Documents
{
	public class Table : global::System.Windows.Documents.Block
	{
	}
}

namespace System.Windows.Documents
{
	public class Section : global::System.Windows.Documents.Block
	{
	}
}

namespace System.Windows.Documents
{
	public class Paragraph : global::System.Windows.Documents.Block
	{
	}
}

namespace System.Windows.Documents
{
	public class TableCell : global::System.Windows.Documents.TextElement
	{
	}
}

namespace System.Windows.Documents
{
	public class TextElement : global::System.Windows.FrameworkContentElement
	{
	}
}

namespace System.Windows
{
	public class ExitEventHandler
	{
	}
}

namespace System.Windows
{
	public class FrameworkContentElement : global::System.Windows.ContentElement
	{
	}
}

namespace System.Windows
{
	public class FrameworkElement : global::System.Windows.UIElement
	{
	}
}

namespace System.Windows.Interop
{
	public class HwndHost : global::System.Windows.FrameworkElement
	{
	}
}

namespace System.Windows
{
	public class FrameworkTemplate
	{
	}
}

namespace System.Windows
{
	public class RoutedPropertyChangedEventArgs<T> : global::System.Windows.RoutedEventArgs
	{
	}
}

namespace System.Windows.Shapes
{
	public class Path : global::System.Windows.Shapes.Shape
	{
	}
}

namespace System.Windows.Shapes
{
	public class Shape : global::System.Windows.FrameworkElement
	{
	}
}

namespace System.Windows
{
	public class Style
	{
	}
}

namespace System.Windows
{
	public class Window : global::System.Windows.Controls.ContentControl
	{
	}
}

namespace System.Windows
{
	public enum WindowState
	{
		Normal = 0,
		Minimized = 1,
		Maximized = 2
	}
}

namespace System.Windows
{
	public struct Thickness
	{
	}

	public enum ResizeMode
	{
		NoResize = 0,
		CanMinimize = 1,
		CanResize = 2,
		CanResizeWithGrip = 3
	}

	public enum WindowStartupLocation
	{
		Manual = 0,
		CenterScreen = 1,
		CenterOwner = 2
	}
}

namespace System.Windows.Markup
{
	public interface IStyleConnector
	{
		void Connect(int connectionId, object target);
	}
}

namespace System.Windows.Controls
{
	public class Decorator : global::System.Windows.FrameworkElement
	{
	}

	public class Border : global::System.Windows.Controls.Decorator
	{
	}

	public class DataGrid : global::System.Windows.Controls.Primitives.MultiSelector
	{
	}

	public class DataGridTemplateColumn : global::System.Windows.Controls.DataGridColumn
	{
	}

	public class DataGridTextColumn : global::System.Windows.Controls.DataGridBoundColumn
	{
	}

	public class DatePicker : global::System.Windows.Controls.Control
	{
	}

	public class DockPanel : global::System.Windows.Controls.Panel
	{
	}

	public class GridSplitter : global::System.Windows.Controls.Primitives.Thumb
	{
	}

	public class ItemCollection : global::System.Windows.Data.CollectionView
	{
	}

	public class ScrollViewer : global::System.Windows.Controls.ContentControl
	{
	}

	public class SelectionChangedEventHandler
	{
	}

	public class TabControl : global::System.Windows.Controls.Primitives.Selector
	{
	}

	public class TabItem : global::System.Windows.Controls.HeaderedContentControl
	{
	}

	public class WrapPanel : global::System.Windows.Controls.Panel
	{
	}
}

namespace System.Windows.Controls.Primitives
{
	public class MultiSelector : global::System.Windows.Controls.Primitives.Selector
	{
	}

	public class Thumb : global::System.Windows.Controls.Control
	{
	}

	public class DataGridColumnHeader : global::System.Windows.Controls.Primitives.ButtonBase
	{
	}
}

namespace System.Windows.Data
{
	public class CollectionView : global::System.Windows.Threading.DispatcherObject
	{
	}
}

namespace System.Windows.Shapes
{
	public class Ellipse : global::System.Windows.Shapes.Shape
	{
	}

	public class Polygon : global::System.Windows.Shapes.Shape
	{
	}
}
