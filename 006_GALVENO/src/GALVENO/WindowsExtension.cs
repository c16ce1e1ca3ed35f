using System.Windows;

namespace GALVENO
{
	/// <summary>
	/// Comparisons of the WPF geometry values.
	/// </summary>
	public static class WindowsExtension
	{
		/// <summary>The vector turned by a right angle counter-clockwise (its length kept).</summary>
		public static Vector Perpendicular(Vector v)
		{
			return new Vector(-v.Y, v.X);
		}

		/// <summary>
		/// True when each component of the two vectors differs by no more than the tolerance.
		/// </summary>
		public static bool IsEquals(Vector a, Vector b, double tolerance)
		{
			return ((Point)a).IsEqualWithTolerance((Point)b, tolerance);
		}
	}
}
