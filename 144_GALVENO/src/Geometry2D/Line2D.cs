namespace GALVENO.Geometry2D
{
	/// <summary>
	/// A line in the plane.
	/// </summary>
	public partial class Line2D
	{
		/// <summary>
		/// Comparisons of values with a tolerance.
		/// </summary>
		public static class MathUtils
		{
			/// <summary>
			/// True when value is greater than reference or within tolerance of it.
			/// </summary>
			public static bool GreaterOrClose(double value, double reference, double tolerance)
			{
				return value >= reference - tolerance;
			}
		}
	}
}
