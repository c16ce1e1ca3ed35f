// Stands in for WPF types of the .NET Framework assembly PresentationCore that fields and
// properties of Parts.dll are declared with, for running the tests under Mono: with them the types
// of Parts.dll load (Assembly.GetTypes, as EF6 and the factories that scan it do). They are empty.

namespace System.Windows
{
	public class RoutedEventArgs
	{
	}
}

namespace System.Windows.Input
{
	public class ExecutedRoutedEventHandler
	{
	}
}

namespace System.Windows.Media
{
	public class ImageSource
	{
	}
}

namespace System.Windows
{
	public class RoutedEvent
	{
	}
}

namespace System.Windows
{
	public class RoutedEventHandler
	{
	}
}

namespace System.Windows
{
	public class UIElement
	{
	}
}

namespace System.Windows.Input
{
	public class RoutedCommand
	{
	}
}

namespace System.Windows.Media
{
	public class Geometry
	{
	}
}

namespace System.Windows.Media
{
	public enum Stretch
	{
		None = 0,
		Fill = 1,
		Uniform = 2,
		UniformToFill = 3
	}
}

namespace System.Windows.Input
{
	public class KeyEventArgs
	{
	}
}

namespace System.Windows.Media
{
	public class DrawingContext
	{
	}
}
