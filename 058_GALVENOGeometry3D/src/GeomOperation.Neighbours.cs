namespace GALVENO.Geometry3D
{
	public static partial class GeomOperation
	{
		/// <summary>
		/// The segment before the one at index: in a closed polyline the first segment's previous
		/// one is the last; in an open polyline the first has none (null).
		/// </summary>
		public static ISegment3D GetPreviousSegment(IPolyLine3D polyline, int index)
		{
			if (index > 0)
			{
				return polyline[index - 1];
			}

			return polyline.IsClosed && polyline.Count > 1 ? polyline[polyline.Count - 1] : null;
		}

		/// <summary>
		/// The segment after the one at index: in a closed polyline the last segment's next one is
		/// the first; in an open polyline the last has none (null).
		/// </summary>
		public static ISegment3D GetNextSegment(IPolyLine3D polyline, int index)
		{
			if (index < polyline.Count - 1)
			{
				return polyline[index + 1];
			}

			return polyline.IsClosed && polyline.Count > 1 ? polyline[0] : null;
		}

		/// <summary>
		/// The point whose coordinates are the components of the vector.
		/// </summary>
		public static IPoint3D ToPoint(Vector3D vector)
		{
			return new Point3D(vector.DirectionX, vector.DirectionY, vector.DirectionZ);
		}
	}
}
