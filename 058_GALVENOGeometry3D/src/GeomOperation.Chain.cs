using System.Collections.Generic;

namespace GALVENO.Geometry3D
{
	/// <summary>
	/// A polyline as a chain of segments joined end to start (its first start point, then every end
	/// point): a segment or another chain is joined at the end it touches, turned where it runs the
	/// other way.
	/// </summary>
	public static partial class GeomOperation
	{
		/// <summary>
		/// True when the segment can join the chain: the chain is empty, or one end of the segment
		/// is the chain's first or last point.
		/// </summary>
		public static bool CanAppendSegment(this IPolyLine3D polyline, ISegment3D segment)
		{
			if (polyline.Count == 0)
			{
				return true;
			}

			IPoint3D first = polyline[0].StartPoint;
			IPoint3D last = polyline[polyline.Count - 1].EndPoint;
			return segment.StartPoint.IsEqual(last) || segment.EndPoint.IsEqual(last)
				|| segment.StartPoint.IsEqual(first) || segment.EndPoint.IsEqual(first);
		}

		/// <summary>
		/// Joins the segment to the chain at the end it touches (after the last segment, else
		/// before the first), turned where it runs the other way; false when it touches neither end.
		/// </summary>
		public static bool Append(this IPolyLine3D polyline, ISegment3D segment)
		{
			if (polyline.Count == 0)
			{
				polyline.Add(segment);
				return true;
			}

			IPoint3D first = polyline[0].StartPoint;
			IPoint3D last = polyline[polyline.Count - 1].EndPoint;
			if (segment.StartPoint.IsEqual(last))
			{
				polyline.Add(segment);
			}
			else if (segment.EndPoint.IsEqual(last))
			{
				polyline.Add(Reverse(segment));
			}
			else if (segment.EndPoint.IsEqual(first))
			{
				polyline.Segments.Insert(0, segment);
			}
			else if (segment.StartPoint.IsEqual(first))
			{
				polyline.Segments.Insert(0, Reverse(segment));
			}
			else
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Joins the other chain to this one where their ends meet (after this one's last segment,
		/// else before its first), turned where it runs the other way; false when no ends meet.
		/// </summary>
		public static bool MergePolylines(this IPolyLine3D polyline, IPolyLine3D other)
		{
			if (other.Count == 0)
			{
				return true;
			}

			if (polyline.Count == 0)
			{
				foreach (ISegment3D segment in other.Segments)
				{
					polyline.Add(segment);
				}

				return true;
			}

			IPoint3D first = polyline[0].StartPoint;
			IPoint3D last = polyline[polyline.Count - 1].EndPoint;
			IPoint3D otherFirst = other[0].StartPoint;
			IPoint3D otherLast = other[other.Count - 1].EndPoint;
			IList<ISegment3D> segments;
			bool atEnd;
			if (otherFirst.IsEqual(last))
			{
				segments = other.Segments;
				atEnd = true;
			}
			else if (otherLast.IsEqual(last))
			{
				segments = Reverse(other).Segments;
				atEnd = true;
			}
			else if (otherLast.IsEqual(first))
			{
				segments = other.Segments;
				atEnd = false;
			}
			else if (otherFirst.IsEqual(first))
			{
				segments = Reverse(other).Segments;
				atEnd = false;
			}
			else
			{
				return false;
			}

			var joined = new List<ISegment3D>(segments);
			if (atEnd)
			{
				foreach (ISegment3D segment in joined)
				{
					polyline.Add(segment);
				}
			}
			else
			{
				for (int i = joined.Count - 1; i >= 0; i--)
				{
					polyline.Segments.Insert(0, joined[i]);
				}
			}

			return true;
		}

		/// <summary>
		/// True when all the points of the polyline (segment ends and arcs' intermediate points) lie
		/// on one straight line, or there are fewer than two distinct points.
		/// </summary>
		public static bool IsCollinear(this IPolyLine3D polyline)
		{
			var points = new List<IPoint3D>();
			foreach (ISegment3D segment in polyline.Segments)
			{
				points.Add(segment.StartPoint);
				if (segment is IArcSegment3D arc && segment.SegmentType != SegmentType.Line)
				{
					points.Add(arc.IntermedPoint);
				}

				points.Add(segment.EndPoint);
			}

			if (points.Count == 0)
			{
				return true;
			}

			IPoint3D origin = points[0];
			Vector3D direction = null;
			foreach (IPoint3D point in points)
			{
				Vector3D v = Subtract(point, origin);
				if (direction == null)
				{
					if (v.Magnitude > Epsilon)
					{
						direction = v;
					}

					continue;
				}

				// the distance of the point from the line
				if (CrossProduct(direction, v).Magnitude / direction.Magnitude > Epsilon)
				{
					return false;
				}
			}

			return true;
		}
	}
}
