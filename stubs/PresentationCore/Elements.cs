// Stands in for WPF types of the .NET Framework assembly PresentationCore that types of Parts.dll
// derive from or declare fields and properties of, with their base classes, for running the tests
// under Mono: with them the types of Parts.dll load (Assembly.GetTypes, as EF6 and the factories
// that scan it do). They have no members (enums keep their values).

namespace System.Windows.Automation.Peers
{
	public class AutomationPeer
	{
	}
}

namespace System.Windows.Automation.Peers
{
	public class UIElementAutomationPeer : global::System.Windows.Automation.Peers.AutomationPeer
	{
	}
}

namespace System.Windows
{
	public class ContentElement : global::System.Windows.DependencyObject
	{
	}
}

namespace System.Windows.Input
{
	public class ExecutedRoutedEventHandler
	{
	}
}

namespace System.Windows.Input
{
	public class InputEventArgs : global::System.Windows.RoutedEventArgs
	{
	}
}

namespace System.Windows.Input
{
	public class KeyEventArgs : global::System.Windows.Input.KeyboardEventArgs
	{
	}
}

namespace System.Windows.Input
{
	public class KeyboardEventArgs : global::System.Windows.Input.InputEventArgs
	{
	}
}

namespace System.Windows.Input
{
	public class RoutedCommand
	{
	}
}

namespace System.Windows.Media.Animation
{
	public class Animatable : global::System.Windows.DependencyObject
	{
	}
}

namespace System.Windows.Media
{
	public class DrawingContext
	{
	}
}

namespace System.Windows.Media
{
	public class Geometry : global::System.Windows.Media.Animation.Animatable
	{
	}
}

namespace System.Windows.Media
{
	public class ImageSource : global::System.Windows.Media.Animation.Animatable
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

namespace System.Windows.Media
{
	public class Visual : global::System.Windows.DependencyObject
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
	public class RoutedEventArgs : global::System.EventArgs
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
	public class UIElement : global::System.Windows.Media.Visual
	{
	}
}

namespace System.Windows
{
	public enum Visibility
	{
		Visible = 0,
		Hidden = 1,
		Collapsed = 2
	}
}

namespace System.Windows.Media
{
	public class Brush : global::System.Windows.Media.Animation.Animatable
	{
	}
}

namespace System.Windows.Media
{
	public class SolidColorBrush : global::System.Windows.Media.Brush
	{
	}
}

namespace System.Windows.Media
{
	public class DoubleCollection : global::System.Windows.DependencyObject
	{
	}
}

namespace System.Windows.Input
{
	public class KeyEventHandler
	{
	}
}

namespace System.Windows.Media.Animation
{
	public class Timeline : global::System.Windows.Media.Animation.Animatable
	{
	}

	public class AnimationTimeline : global::System.Windows.Media.Animation.Timeline
	{
	}

	public class DoubleAnimationBase : global::System.Windows.Media.Animation.AnimationTimeline
	{
	}

	public class DoubleAnimation : global::System.Windows.Media.Animation.DoubleAnimationBase
	{
	}
}

namespace System.Windows
{
	public enum SizeToContent
	{
		Manual = 0,
		Width = 1,
		Height = 2,
		WidthAndHeight = 3
	}
}

namespace System.Windows
{
	public sealed class TextDecorationCollection
	{
	}
}
