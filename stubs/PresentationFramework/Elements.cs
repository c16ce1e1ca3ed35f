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
