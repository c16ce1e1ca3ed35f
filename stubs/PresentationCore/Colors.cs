// Stands in for System.Windows.Media.Colors of the .NET Framework assembly PresentationCore (WPF), for
// running the tests under Mono, which has no WPF: the named colours that the scene's default pen,
// brush and font (066's Scene2D) and the SVG export (158) take. Only the members that the project calls.
namespace System.Windows.Media
{
	public static class Colors
	{
		public static Color Black => Color.FromArgb(0xFF, 0x00, 0x00, 0x00);

		public static Color Transparent => Color.FromArgb(0x00, 0xFF, 0xFF, 0xFF);
	}
}
