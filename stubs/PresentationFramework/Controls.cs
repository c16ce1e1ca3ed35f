// Stands in for the WPF element classes of the .NET Framework assembly PresentationFramework that
// classes of Parts.dll derive from or take (ContentControl, Window, Application), for running the
// tests under Mono: with them the types of Parts.dll load (Assembly.GetTypes, as EF6 and the
// factories that scan it do), and the error handler's dialog owner (ContentControl) can be named.
// Nothing is shown under Mono: they hold only what is written here.
namespace System.Windows.Controls
{
	public class ContentControl
	{
		public object Content { get; set; }
	}
}

namespace System.Windows
{
	public class Window : System.Windows.Controls.ContentControl
	{
		public string Title { get; set; }
	}

	public class Application
	{
	}
}
