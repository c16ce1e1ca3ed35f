/*
 * True when rect1 is at least 1.2 times rect2's width or height; for example, widths 120 and 100
 * qualify.
 */
using System.Windows;

namespace PrideZa.BIM.Common
{
	internal static class RectExtensions
	{
		public static bool IsLargerThan(this Rect rect1, Rect rect2)
		{
			return rect1.Width >= rect2.Width * 1.2 || rect1.Height >= rect2.Height * 1.2;
		}
	}
}
