using GALVENO.Geometry3D;

namespace SyneLin.ConnectionCalculator
{
	/// <summary>
	/// Small conversions between the plane drawing of a part and the 3D geometry of the
	/// connection calculators.
	/// </summary>
	public static class AnalyticGeometryCalculator
	{
		/// <summary>
		/// A point of a plane outline (a cross-section's bounds, in the part's own plane) as a 3D
		/// point of that plane's local system: z = 0.
		/// </summary>
		public static IPoint3D ConvertPointToIPoint3D(System.Windows.Point point)
		{
			return new Point3D(point.X, point.Y, 0);
		}

		/// <summary>
		/// The vector of a segment from its start point to its end point.
		/// </summary>
		public static Vector3D GetVectorFromSegment(ISegment3D segment)
		{
			return segment.EndPoint.Subtract(segment.StartPoint);
		}
	}
}
