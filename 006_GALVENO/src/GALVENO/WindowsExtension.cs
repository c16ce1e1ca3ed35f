using System.Windows;

namespace GALVENO
{
	/// <summary>
	/// Comparisons of the WPF geometry values.
	/// </summary>
	public static class WindowsExtension
	{
		/// <summary>
		/// True when each component of the two vectors differs by no more than the tolerance.
		/// </summary>
		public static bool IsEquals(Vector a, Vector b, double tolerance)
		{
			return ((Point)a).IsEqualWithTolerance((Point)b, tolerance);
		}
	}
}
