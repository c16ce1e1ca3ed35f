using System;
using System.Collections.Generic;
using System.Windows;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Turns a 2D polyline into a polygon of its points.
	/// </summary>
	public interface IPolyLine2DDiscretizator
	{
		/// <summary>Least number of pieces each segment is cut into.</summary>
		int NumberOfTiles { get; set; }

		/// <summary>Longest piece.</summary>
		double LengthOfTile { get; set; }

		/// <summary>Largest turn of a curved segment along one piece, in degrees.</summary>
		double Angle { get; set; }

		/// <summary>
		/// Adds the points of the polyline to the polygon: its start point and the ends of the
		/// pieces of each segment. edgeIndexes (when given) gets for each point the index of the
		/// segment that starts there (the last point that of the last segment).
		/// </summary>
		void Discretize(IPolyLine2D polyline, ref IPolygon2D polygon, IList<int> edgeIndexes);
	}

	public class PolyLine2DDiscretizator : IPolyLine2DDiscretizator
	{
		public int NumberOfTiles { get; set; } = 1;

		public double LengthOfTile { get; set; } = double.MaxValue;

		public double Angle { get; set; } = 5;

		/// <summary>Least number of pieces each curved (arc or parabola) segment is cut into.</summary>
		public int NumberOfArcTiles { get; set; } = 1;

		public void Discretize(IPolyLine2D polyline, ref IPolygon2D polygon, IList<int> edgeIndexes)
		{
			if (polygon == null)
			{
				polygon = new Polygon2D();
			}

			Point start = polyline.StartPoint;
			polygon.Add(start);
			for (int index = 0; index < polyline.Segments.Count; index++)
			{
				ISegment2D segment = polyline.Segments[index];
				int pieces = Math.Max(1, NumberOfTiles);
				double length = segment.GetLength(ref start);
				if (LengthOfTile > 0 && LengthOfTile < double.MaxValue)
				{
					pieces = Math.Max(pieces, (int)Math.Ceiling(length / LengthOfTile));
				}

				if (!(segment is LineSegment2D))
				{
					pieces = Math.Max(pieces, NumberOfArcTiles);
				}

				if (!(segment is LineSegment2D) && Angle > 0)
				{
					double turn = Math.Abs(Vector.AngleBetween(segment.GetTangentOnSegment(ref start, 0), segment.GetTangentOnSegment(ref start, 1)));
					if (segment is CircularArcSegment2D arc)
					{
						turn = arc.GetAngle(ref start);
					}

					pieces = Math.Max(pieces, (int)Math.Ceiling(turn / Angle));
				}

				edgeIndexes?.Add(index);
				for (int k = 1; k < pieces; k++)
				{
					polygon.Add(PointOn(segment, ref start, (double)k / pieces));
					edgeIndexes?.Add(index);
				}

				polygon.Add(segment.EndPoint);
				start = segment.EndPoint;
			}

			edgeIndexes?.Add(Math.Max(0, polyline.Segments.Count - 1));
		}

		/// <summary>The point at the relative position of the segment (by parameter for a parabola, by angle for an arc).</summary>
		private static Point PointOn(ISegment2D segment, ref Point start, double t)
		{
			if (segment is ParabolicArcSegment2D parabola)
			{
				return parabola.GetPoint(ref start, t);
			}

			if (segment is CircularArcSegment2D arc)
			{
				Point centre = arc.GetCenter(ref start);
				double r = arc.GetRadius(ref start);
				double a0 = Math.Atan2(start.Y - centre.Y, start.X - centre.X);
				double sweep = arc.GetAngle(ref start) * Math.PI / 180;
				double a = a0 + (arc.IsCounterClockwise(ref start) > 0 ? 1 : -1) * t * sweep;
				return new Point(centre.X + r * Math.Cos(a), centre.Y + r * Math.Sin(a));
			}

			return start + (segment.EndPoint - start) * t;
		}
	}
}
