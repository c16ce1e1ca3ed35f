using System.Collections.Generic;

namespace GALVENO.Geometry3D
{
	public static partial class GeomOperation
	{
		/// <summary>Adds the segments to the polyline, in their order.</summary>
		public static void FillSegmentsIntoPolyline(IList<ISegment3D> segments, IPolyLine3D polyline)
		{
			foreach (ISegment3D segment in segments)
			{
				polyline.Add(segment);
			}
		}
	}
}
