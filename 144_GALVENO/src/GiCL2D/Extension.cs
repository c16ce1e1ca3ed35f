using System.Windows;

namespace GALVENO.GiCL2D
{
	/// <summary>Points compared and taken apart within Funcs2D's tolerance.</summary>
	public static class Extension
	{
		public static bool IsEqual(Point a, Point b)
		{
			return Funcs2D.IsEqual(a, b);
		}

		/// <summary>The vector from the other point to this one.</summary>
		public static Vector Minus(this Point point, Point other)
		{
			return point - other;
		}
	}
}
