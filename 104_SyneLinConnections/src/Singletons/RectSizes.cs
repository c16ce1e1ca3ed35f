using System.Windows;

namespace Singletons
{
	/// <summary>
	/// The width of a rectangle.
	/// </summary>
	internal static class RectWidthProvider
	{
		public static double Call(ref Rect rect) => rect.Width;
	}

	/// <summary>
	/// The height of a rectangle.
	/// </summary>
	internal static class InstanceHolder0676
	{
		public static double Call(ref Rect rect) => rect.Height;
	}
}
