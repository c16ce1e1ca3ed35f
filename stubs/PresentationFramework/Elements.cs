// Stands in for WPF types of the .NET Framework assembly PresentationFramework that fields and
// properties of Parts.dll are declared with (named XAML elements, event handlers), for running the
// tests under Mono: with them the types of Parts.dll load (Assembly.GetTypes, as EF6 and the
// factories that scan it do). Nothing is shown under Mono: they are empty.

namespace System.Windows.Controls
{
	public class Grid
	{
	}
}

namespace System.Windows
{
	public class ExitEventHandler
	{
	}
}

namespace System.Windows.Shapes
{
	public class Path
	{
	}
}

namespace System.Windows.Controls
{
	public class TextBlock
	{
	}
}

namespace System.Windows.Controls
{
	public class Button
	{
	}
}

namespace System.Windows.Controls
{
	public class Control
	{
	}
}

namespace System.Windows.Automation.Peers
{
	public class WindowAutomationPeer
	{
	}
}

namespace System.Windows.Controls
{
	public class CheckBox
	{
	}
}

namespace System.Windows.Controls
{
	public class ComboBox
	{
	}
}

namespace System.Windows.Controls
{
	public class DataGridCheckBoxColumn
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
	public class Expander
	{
	}
}

namespace System.Windows.Controls
{
	public class GridViewColumnHeader
	{
	}
}

namespace System.Windows.Controls
{
	public class Image
	{
	}
}

namespace System.Windows.Controls
{
	public class ListBox
	{
	}
}

namespace System.Windows.Controls
{
	public class ListView
	{
	}
}

namespace System.Windows.Controls.Primitives
{
	public class ButtonBase
	{
	}
}

namespace System.Windows.Controls.Primitives
{
	public class Selector
	{
	}
}

namespace System.Windows.Controls
{
	public class RadioButton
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
	public class StyleSelector
	{
	}
}

namespace System.Windows.Controls
{
	public class TextBox
	{
	}
}

namespace System.Windows.Controls
{
	public class TreeView
	{
	}
}

namespace System.Windows.Controls
{
	public class UserControl
	{
	}
}

namespace System.Windows.Data
{
	public class BindingExpression
	{
	}
}

namespace System.Windows.Data
{
	public interface IMultiValueConverter
	{
	}
}

namespace System.Windows.Documents
{
	public class Adorner
	{
	}
}

namespace System.Windows.Documents
{
	public class Table
	{
	}
}

namespace System.Windows.Documents
{
	public class TableCell
	{
	}
}

namespace System.Windows
{
	public class FrameworkElement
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

namespace System.Windows.Controls
{
	public class DataGridCell
	{
	}
}

namespace System.Windows.Controls
{
	public class StackPanel
	{
	}
}

namespace System.Windows
{
	public class DataTemplate
	{
	}
}

namespace System.Windows
{
	public class FrameworkContentElement
	{
	}
}

namespace System.Windows
{
	public class Style
	{
	}
}

namespace System.Windows.Controls
{
	public class SelectionChangedEventArgs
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

namespace System.Windows
{
	public class RoutedPropertyChangedEventArgs<T>
	{
	}
}
