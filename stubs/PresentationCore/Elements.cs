// Stands in for WPF types of the .NET Framework assembly PresentationCore that fields and
// properties of Parts.dll are declared with, for running the tests under Mono: with them the types
// of Parts.dll load (Assembly.GetTypes, as EF6 and the factories that scan it do). They are empty.

namespace System.Windows
{
	public class RoutedEventArgs
	{
	}
}
