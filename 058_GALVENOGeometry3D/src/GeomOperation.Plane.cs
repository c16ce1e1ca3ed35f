using System;

namespace GALVENO.Geometry3D
{
	public static partial class GeomOperation
	{
		/// <summary>
		/// Area vector of a closed polyline: normal to its plane (the outline runs counter-clockwise
		/// about it) with the enclosed area as its length (half of Newell's sum over its points, arcs
		/// through their intermediate points); false when the polyline encloses no area (for example
		/// a degenerate outline), the vector then unchanged.
		/// </summary>
		public static bool GetAreaVector(IPolyLine3D polyline, ref Vector3D areaVector)
		{
			var n = NewellSum(polyline) / 2;
			if (n.Magnitude <= Epsilon)
			{
				return false;
			}

			areaVector = n;
			return true;
		}

		/// <summary>
		/// Local system of a plane given by its normal, at the global origin: AxisZ along the normal,
		/// AxisX horizontal (global Z x AxisZ; global X when the normal is vertical) and
		/// AxisY = AxisZ x AxisX.
		/// </summary>
		public static Matrix44 GetLCSMatrix(Vector3D normal)
		{
			var z = normal.Normalize;
			var x = new Vector3D(0, 0, 1) * z;
			x = x.Magnitude <= 1e-9 ? new Vector3D(1, 0, 0) : x.Normalize;
			var y = z * x;
			return new Matrix44(new Point3D(0, 0, 0), x, y, z);
		}

		/// <summary>
		/// The polyline with its curved segments split into straight ones (a new polyline; straight
		/// segments are kept as they are): each piece of an arc or parabola turns by at most
		/// angularProximity (radians).
		/// </summary>
		public static IPolyLine3D GetLinearSegments(this IPolyLine3D polyline, double angularProximity)
		{
			var result = new PolyLine3D();
			foreach (var segment in polyline.Segments)
			{
				if (segment.SegmentType == SegmentType.Line)
				{
					result.Segments.Add(new LineSegment3D(segment.StartPoint, segment.EndPoint));
					continue;
				}

				double angle = GetArcAngle((IArcSegment3D)segment);
				int count = Math.Max(1, (int)Math.Ceiling(angle / angularProximity - 1e-9));
				IPoint3D start = segment.StartPoint;
				for (int i = 1; i <= count; i++)
				{
					IPoint3D end = i == count ? segment.EndPoint : PointAt(segment, (double)i / count);
					result.Segments.Add(new LineSegment3D(start, end));
					start = end;
				}
			}

			return result;
		}
	}
}
