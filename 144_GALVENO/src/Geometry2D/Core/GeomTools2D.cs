using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// 2D helpers: turning regions with arcs into polygons for calculation.
	/// </summary>
	public static class GeomTools2D
	{
		/// <summary>
		/// How curves are split into straight pieces: an arc gets pieces of at most Angle degrees;
		/// straight segments are split into NumberOfTiles pieces, or pieces no longer than
		/// LengthOfTile.
		/// </summary>
		public class DiscretizationParam
		{
			public DiscretizationParam()
			{
				Angle = 5;
				LengthOfTile = double.MaxValue;
				NumberOfTiles = 1;
			}

			public double Angle { get; set; }

			public double LengthOfTile { get; set; }

			public int NumberOfTiles { get; set; }
		}

		/// <summary>
		/// The points of the polyline from its start point to the end of its last segment.
		/// </summary>
		public static List<Point> Discretize(IPolyLine2D polyline, DiscretizationParam param)
		{
			var points = new List<Point> { polyline.StartPoint };
			Point start = polyline.StartPoint;
			foreach (var segment in polyline.Segments)
			{
				var arc = segment as CircularArcSegment2D;
				if (arc != null && !IsStraight(start, arc))
				{
					Point centre = arc.GetCenter(ref start);
					double sweep = arc.Sweep(ref start) * (arc.IsCounterClockwise(ref start) > 0 ? 1 : -1);
					int n = Math.Max(1, (int)Math.Ceiling(Math.Abs(sweep) * 180 / Math.PI / Math.Max(param.Angle, 1e-3)));
					Vector r = start - centre;
					for (int i = 1; i < n; i++)
					{
						double a = sweep * i / n;
						double c = Math.Cos(a), s = Math.Sin(a);
						points.Add(new Point(centre.X + r.X * c - r.Y * s, centre.Y + r.X * s + r.Y * c));
					}
				}
				else
				{
					double length = (segment.EndPoint - start).Length;
					int n = Math.Max(1, param.NumberOfTiles);
					if (param.LengthOfTile > 0 && param.LengthOfTile < double.MaxValue)
					{
						n = Math.Max(n, (int)Math.Ceiling(length / param.LengthOfTile));
					}

					for (int i = 1; i < n; i++)
					{
						points.Add(start + (segment.EndPoint - start) * ((double)i / n));
					}
				}

				points.Add(segment.EndPoint);
				start = segment.EndPoint;
			}

			return points;
		}

		/// <summary>
		/// The closed polyline parallel to <paramref name="polyline"/> at the distance
		/// <paramref name="offset"/> inside it (outside for a negative offset), with mitred corners;
		/// arcs are first split into pieces of at most <paramref name="arcDiscrAngle"/> degrees.
		/// Null when the offset leaves nothing (the polyline is too narrow).
		/// </summary>
		public static IPolyLine2D CreatePolygonOffset(IPolyLine2D polyline, double offset, double arcDiscrAngle)
		{
			const double scale = 1e8;
			var points = Discretize(polyline, new DiscretizationParam { Angle = arcDiscrAngle });
			if (points.Count > 1 && (points[0] - points[points.Count - 1]).Length < 1e-12)
			{
				points.RemoveAt(points.Count - 1);
			}

			var offsetter = new ClipperLib.ClipperOffset();
			offsetter.AddPath(points.Select(p => new ClipperLib.IntPoint(p.X * scale, p.Y * scale)).ToList(), ClipperLib.JoinType.jtMiter, ClipperLib.EndType.etClosedPolygon);
			var solution = new List<List<ClipperLib.IntPoint>>();
			offsetter.Execute(ref solution, -offset * scale);

			// A narrow waist can split the result; the largest piece is the parallel polyline.
			var contour = solution.Where(c => c.Count > 2)
				.OrderByDescending(c => Math.Abs(SignedArea(c.Select(q => new Point(q.X, q.Y)).ToList())))
				.FirstOrDefault();
			if (contour == null)
			{
				return null;
			}

			var result = new PolyLine2D(contour.Count);
			result.StartPoint = new Point(contour[0].X / scale, contour[0].Y / scale);
			for (int i = 1; i < contour.Count; i++)
			{
				result.Segments.Add(new LineSegment2D(new Point(contour[i].X / scale, contour[i].Y / scale)));
			}

			result.Segments.Add(new LineSegment2D(result.StartPoint));
			return result;
		}

		/// <summary>
		/// One closed polygon for calculation: the outline counter-clockwise, then each opening
		/// clockwise, reached from the outline's first point and left back to it, so the joining
		/// edges cancel out in integrals along the edges.
		/// </summary>
		public static IPolygon2D Convert2DRegionToPolygon(IRegion2D region, DiscretizationParam param)
		{
			var outline = Closed(Discretize(region.Outline, param));
			if (SignedArea(outline) < 0)
			{
				outline.Reverse();
			}

			var polygon = new Polygon2D(outline);
			foreach (var opening in region.Openings)
			{
				var hole = Closed(Discretize(opening, param));
				if (SignedArea(hole) > 0)
				{
					hole.Reverse();
				}

				polygon.AddRange(hole);
				polygon.Add(outline[0]);
			}

			return polygon;
		}

		/// <summary>The area enclosed by the points, positive when they run counter-clockwise.</summary>
		public static double SignedArea(IList<Point> points)
		{
			double sum = 0;
			for (int i = 0; i < points.Count; i++)
			{
				Point a = points[i], b = points[(i + 1) % points.Count];
				sum += a.X * b.Y - b.X * a.Y;
			}

			return sum / 2;
		}

		private static List<Point> Closed(List<Point> points)
		{
			if (points.Count > 0 && (points[points.Count - 1] - points[0]).Length > 1e-12)
			{
				points.Add(points[0]);
			}

			return points;
		}

		private static bool IsStraight(Point start, CircularArcSegment2D arc)
		{
			return Math.Abs(Vector.CrossProduct(arc.Point - start, arc.EndPoint - start)) <= 1e-12 * Math.Max(1, (arc.EndPoint - start).LengthSquared);
		}
	}

	/// <summary>
	/// Tells whether points lie in a set of regions (inside an outline and in none of its
	/// openings), or in a polygon given by its points.
	/// </summary>
	public class PointInsideRegion2D
	{
		private readonly List<Tuple<List<Point>, List<List<Point>>>> regions = new List<Tuple<List<Point>, List<List<Point>>>>();

		public PointInsideRegion2D(IEnumerable<IRegion2D> regions)
		{
			var param = new GeomTools2D.DiscretizationParam { Angle = 1 };
			foreach (var region in regions)
			{
				this.regions.Add(Tuple.Create(GeomTools2D.Discretize(region.Outline, param), region.Openings.Select(o => GeomTools2D.Discretize(o, param)).ToList()));
			}
		}

		public PointInsideRegion2D(IRegion2D region)
			: this(new[] { region })
		{
		}

		public PointInsideRegion2D(IEnumerable<Point> polygon)
		{
			regions.Add(Tuple.Create(polygon.ToList(), new List<List<Point>>()));
		}

		/// <summary>
		/// True when the point is inside a region or within the tolerance of its edge.
		/// </summary>
		public bool IsInside(ref Point point, double tolerance)
		{
			foreach (var region in regions)
			{
				int outline = Locate(region.Item1, point, tolerance);
				if (outline < 0)
				{
					continue;
				}

				bool inOpening = false;
				foreach (var opening in region.Item2)
				{
					if (Locate(opening, point, tolerance) > 0)
					{
						inOpening = true;
						break;
					}
				}

				if (!inOpening)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>1 strictly inside, 0 on the edge (within tolerance), -1 outside.</summary>
		private static int Locate(List<Point> polygon, Point p, double tolerance)
		{
			int n = polygon.Count;
			for (int i = 0; i < n; i++)
			{
				Point a = polygon[i], b = polygon[(i + 1) % n];
				if (DistanceToSegment(p, a, b) <= tolerance)
				{
					return 0;
				}
			}

			bool inside = false;
			for (int i = 0, j = n - 1; i < n; j = i++)
			{
				Point a = polygon[i], b = polygon[j];
				if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < (b.X - a.X) * (p.Y - a.Y) / (b.Y - a.Y) + a.X)
				{
					inside = !inside;
				}
			}

			return inside ? 1 : -1;
		}

		internal static double DistanceToSegment(Point p, Point a, Point b)
		{
			Vector ab = b - a;
			double l2 = ab.LengthSquared;
			double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, Vector.Multiply(p - a, ab) / l2));
			return (p - (a + t * ab)).Length;
		}
	}

	/// <summary>
	/// A point where a line crosses an edge of a region, and its parameter t along the line
	/// (point = linePoint + t direction).
	/// </summary>
	public class IntersectionData
	{
		public IntersectionData(Point intersection, double parameter)
		{
			Intersection = intersection;
			Parameter = parameter;
		}

		public Point Intersection { get; set; }

		public double Parameter { get; set; }
	}

	/// <summary>
	/// Finds where an unbounded line crosses the edges (lines and arcs) of regions.
	/// </summary>
	public class IntersectionLocator2D
	{
		/// <summary>The crossings ordered along the direction; points met twice (at joints) once.</summary>
		public IList<IntersectionData> Find(IEnumerable<IRegion2D> regions, ref Point point, ref Vector direction)
		{
			var found = new List<IntersectionData>();
			foreach (var region in regions)
			{
				AddCrossings(region.Outline, point, direction, found);
				foreach (var opening in region.Openings)
				{
					AddCrossings(opening, point, direction, found);
				}
			}

			var ordered = found.OrderBy(d => d.Parameter).ToList();
			var result = new List<IntersectionData>();
			foreach (var d in ordered)
			{
				if (result.Count == 0 || (result[result.Count - 1].Intersection - d.Intersection).Length > 1e-9)
				{
					result.Add(d);
				}
			}

			return result;
		}

		public IList<IntersectionData> Find(IRegion2D region, ref Point point, ref Vector direction)
		{
			return Find(new[] { region }, ref point, ref direction);
		}

		/// <summary>The crossings with the polyline's segments, ordered along the direction.</summary>
		public IList<IntersectionData> Find(IPolyLine2D polyline, ref Point point, ref Vector direction)
		{
			return Find(new[] { new Region2D(polyline) }, ref point, ref direction);
		}

		private static void AddCrossings(IPolyLine2D polyline, Point p, Vector d, List<IntersectionData> found)
		{
			if (polyline == null)
			{
				return;
			}

			Point start = polyline.StartPoint;
			foreach (var segment in polyline.Segments)
			{
				var arc = segment as CircularArcSegment2D;
				if (arc != null && Math.Abs(Vector.CrossProduct(arc.Point - start, arc.EndPoint - start)) > 1e-12)
				{
					Point c = arc.GetCenter(ref start);
					double r = (start - c).Length;
					double a = d.LengthSquared, b = 2 * Vector.Multiply(d, p - c), cc = (p - c).LengthSquared - r * r;
					double disc = b * b - 4 * a * cc;
					if (disc >= 0)
					{
						double sq = Math.Sqrt(disc);
						foreach (var t in new[] { (-b - sq) / (2 * a), (-b + sq) / (2 * a) })
						{
							Point x = p + t * d;
							if (OnArc(start, arc, c, x))
							{
								found.Add(new IntersectionData(x, t));
							}
						}
					}
				}
				else
				{
					Vector e = segment.EndPoint - start;
					double den = Vector.CrossProduct(d, e);
					if (Math.Abs(den) > 1e-15)
					{
						double t = Vector.CrossProduct(start - p, e) / den;
						double u = Vector.CrossProduct(start - p, d) / den;
						if (u >= -1e-12 && u <= 1 + 1e-12)
						{
							found.Add(new IntersectionData(p + t * d, t));
						}
					}
				}

				start = segment.EndPoint;
			}
		}

		private static bool OnArc(Point start, CircularArcSegment2D arc, Point centre, Point x)
		{
			bool ccw = arc.IsCounterClockwise(ref start) > 0;
			double a0 = Math.Atan2(start.Y - centre.Y, start.X - centre.X);
			double ax = Math.Atan2(x.Y - centre.Y, x.X - centre.X);
			double along = ccw ? ax - a0 : a0 - ax;
			while (along < -1e-12)
			{
				along += 2 * Math.PI;
			}

			return along <= arc.Sweep(ref start) + 1e-12;
		}
	}

	/// <summary>
	/// Applies a WPF 2D matrix to regions.
	/// </summary>
	public static class Region2DTransform
	{
		/// <summary>A new region with every point of the outline and openings transformed.</summary>
		public static IRegion2D Transform(IRegion2D region, ref Matrix matrix)
		{
			var m = matrix;
			var result = new Region2D(Transform(region.Outline, m), region.Openings.Select(o => Transform(o, m)));
			var source = region as Region2D;
			if (source != null)
			{
				result.ArcDiscrAngle = source.ArcDiscrAngle;
			}

			return result;
		}

		private static IPolyLine2D Transform(IPolyLine2D polyline, Matrix m)
		{
			var result = new PolyLine2D(polyline.Segments.Count) { Id = polyline.Id, StartPoint = m.Transform(polyline.StartPoint) };
			foreach (var segment in polyline.Segments)
			{
				var arc = segment as CircularArcSegment2D;
				result.Segments.Add(arc != null ? (ISegment2D)new CircularArcSegment2D(m.Transform(arc.EndPoint), m.Transform(arc.Point)) : new LineSegment2D(m.Transform(segment.EndPoint)));
			}

			return result;
		}
	}
}
