using System;
using System.Diagnostics;
using System.Windows;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// A segment of a 2D polyline. It holds only its end point: its start is the end of the
	/// segment before it (or the polyline's start point), which the methods take as an argument.
	/// </summary>
	public interface ISegment2D
	{
		Point EndPoint { get; set; }

		/// <summary>Length of the segment drawn from the given start point.</summary>
		double GetLength(ref Point startPoint);

		/// <summary>Bounding box of the segment drawn from the given start point.</summary>
		Rect GetBounds(ref Point startPoint);

		/// <summary>Unit tangent, in the direction of the segment, at the relative position (0 at the start, 1 at the end).</summary>
		Vector GetTangentOnSegment(ref Point startPoint, double relativePosition);
	}

	/// <summary>
	/// Common part of the 2D segments: the end point, and the measures taken from the start
	/// point the caller gives.
	/// </summary>
	public abstract class Segment2D : ISegment2D
	{
		public Point EndPoint { get; set; }

		public double EndX
		{
			get { return EndPoint.X; }
		}

		public double EndY
		{
			get { return EndPoint.Y; }
		}

		public abstract double GetLength(ref Point startPoint);

		public abstract Rect GetBounds(ref Point startPoint);

		public abstract Vector GetTangentOnSegment(ref Point startPoint, double relativePosition);
	}

	[DebuggerDisplay("Line to {EndPoint}")]
	public class LineSegment2D : Segment2D
	{
		public LineSegment2D()
		{
		}

		public LineSegment2D(Point endPoint)
		{
			EndPoint = endPoint;
		}

		public override double GetLength(ref Point startPoint)
		{
			return (EndPoint - startPoint).Length;
		}

		public override Rect GetBounds(ref Point startPoint)
		{
			return new Rect(startPoint, EndPoint);
		}

		public override Vector GetTangentOnSegment(ref Point startPoint, double relativePosition)
		{
			var v = EndPoint - startPoint;
			v.Normalize();
			return v;
		}
	}

	/// <summary>
	/// A circular arc from the start point (the end of the segment before) through Point to
	/// EndPoint.
	/// </summary>
	[DebuggerDisplay("Arc through {Point} to {EndPoint}")]
	public class CircularArcSegment2D : Segment2D
	{
		public CircularArcSegment2D()
		{
		}

		public CircularArcSegment2D(Point endPoint, Point point)
		{
			EndPoint = endPoint;
			Point = point;
		}

		/// <summary>The point the arc passes through between its start and its end.</summary>
		public Point Point { get; set; }

		/// <summary>Centre of the circle through the start point, Point and EndPoint.</summary>
		public Point GetCenter(ref Point startPoint)
		{
			Point a = startPoint, b = Point, c = EndPoint;
			double d = 2 * (a.X * (b.Y - c.Y) + b.X * (c.Y - a.Y) + c.X * (a.Y - b.Y));
			if (d == 0)
			{
				throw new InvalidOperationException("The three points of the arc lie on one line.");
			}

			double a2 = a.X * a.X + a.Y * a.Y, b2 = b.X * b.X + b.Y * b.Y, c2 = c.X * c.X + c.Y * c.Y;
			return new Point(
				(a2 * (b.Y - c.Y) + b2 * (c.Y - a.Y) + c2 * (a.Y - b.Y)) / d,
				(a2 * (c.X - b.X) + b2 * (a.X - c.X) + c2 * (b.X - a.X)) / d);
		}

		public double GetRadius(ref Point startPoint)
		{
			return (startPoint - GetCenter(ref startPoint)).Length;
		}

		/// <summary>
		/// 1 when the arc turns counter-clockwise (to the left) from its start, -1 when
		/// clockwise, 0 when its three points lie on one line.
		/// </summary>
		public int IsCounterClockwise(ref Point startPoint)
		{
			return Math.Sign(Vector.CrossProduct(Point - startPoint, EndPoint - Point));
		}

		/// <summary>Angle the arc sweeps, in degrees, always positive (up to 360).</summary>
		public double GetAngle(ref Point startPoint)
		{
			return Sweep(ref startPoint) * 180 / Math.PI;
		}

		/// <summary>Angle the arc sweeps in radians (0 to 2 pi).</summary>
		internal double Sweep(ref Point startPoint)
		{
			Point centre = GetCenter(ref startPoint);
			double a0 = Math.Atan2(startPoint.Y - centre.Y, startPoint.X - centre.X);
			double a1 = Math.Atan2(EndPoint.Y - centre.Y, EndPoint.X - centre.X);
			double sweep = IsCounterClockwise(ref startPoint) > 0 ? a1 - a0 : a0 - a1;
			while (sweep <= 0)
			{
				sweep += 2 * Math.PI;
			}

			return sweep;
		}

		public override double GetLength(ref Point startPoint)
		{
			return GetRadius(ref startPoint) * Sweep(ref startPoint);
		}

		public override Vector GetTangentOnSegment(ref Point startPoint, double relativePosition)
		{
			Point centre = GetCenter(ref startPoint);
			bool ccw = IsCounterClockwise(ref startPoint) > 0;
			double a = Math.Atan2(startPoint.Y - centre.Y, startPoint.X - centre.X) + (ccw ? 1 : -1) * relativePosition * Sweep(ref startPoint);
			return ccw ? new Vector(-Math.Sin(a), Math.Cos(a)) : new Vector(Math.Sin(a), -Math.Cos(a));
		}

		/// <summary>
		/// The ends plus every quadrant point of the circle (0, 90, 180, 270 degrees) that the arc
		/// passes.
		/// </summary>
		public override Rect GetBounds(ref Point startPoint)
		{
			var rect = new Rect(startPoint, EndPoint);
			Point centre = GetCenter(ref startPoint);
			double r = (startPoint - centre).Length;
			double a0 = Math.Atan2(startPoint.Y - centre.Y, startPoint.X - centre.X);
			double sweep = Sweep(ref startPoint);
			double dir = IsCounterClockwise(ref startPoint) > 0 ? 1 : -1;
			for (int k = 0; k < 4; k++)
			{
				double q = k * Math.PI / 2;
				double along = dir > 0 ? q - a0 : a0 - q;
				while (along < 0)
				{
					along += 2 * Math.PI;
				}

				if (along <= sweep)
				{
					rect.Union(new Point(centre.X + r * Math.Cos(q), centre.Y + r * Math.Sin(q)));
				}
			}

			return rect;
		}
	}

	/// <summary>
	/// A parabolic arc from the start point (the end of the segment before) through Point, at
	/// half of its parameter, to EndPoint: P(t) = S (1 - t)(1 - 2t) + 4 M t (1 - t) + E t (2t - 1).
	/// </summary>
	[DebuggerDisplay("Parabola through {Point} to {EndPoint}")]
	public class ParabolicArcSegment2D : Segment2D
	{
		private const int Steps = 64;

		public ParabolicArcSegment2D()
		{
		}

		public ParabolicArcSegment2D(Point endPoint, Point point)
		{
			EndPoint = endPoint;
			Point = point;
		}

		/// <summary>The point the parabola passes through at half of its parameter.</summary>
		public Point Point { get; set; }

		/// <summary>
		/// A parabola with a vertical axis whose vertex (horizontal tangent) is the given vertex
		/// and which passes through the other point. With vertexAtEnd the segment runs from the
		/// other point (the end of the segment before) to the vertex, else from the vertex to the
		/// other point.
		/// </summary>
		public static ParabolicArcSegment2D CreateByVertex(Point vertex, Point point, bool vertexAtEnd)
		{
			double xm = (vertex.X + point.X) / 2;
			double dx = point.X - vertex.X;
			double a = dx == 0 ? 0 : (point.Y - vertex.Y) / (dx * dx);
			var mid = new Point(xm, vertex.Y + a * (xm - vertex.X) * (xm - vertex.X));
			return new ParabolicArcSegment2D(vertexAtEnd ? vertex : point, mid);
		}

		public Point GetPoint(ref Point startPoint, double t)
		{
			double a = (1 - t) * (1 - 2 * t), b = 4 * t * (1 - t), c = t * (2 * t - 1);
			return new Point(a * startPoint.X + b * Point.X + c * EndPoint.X, a * startPoint.Y + b * Point.Y + c * EndPoint.Y);
		}

		/// <summary>Length by Simpson's rule over the parameter.</summary>
		public override double GetLength(ref Point startPoint)
		{
			double length = 0, h = 1.0 / Steps;
			for (int i = 0; i < Steps; i++)
			{
				double t = i * h;
				length += h / 6 * (Derivative(ref startPoint, t).Length + 4 * Derivative(ref startPoint, t + h / 2).Length + Derivative(ref startPoint, t + h).Length);
			}

			return length;
		}

		/// <summary>The ends and the extreme point of the parabola in x and in y when it lies within.</summary>
		public override Rect GetBounds(ref Point startPoint)
		{
			var rect = new Rect(startPoint, EndPoint);
			// P'(t) = A + 2 B t with A = 4M - 3S - E and B = 2S - 4M + 2E; zero where t = -A / 2B.
			double ax = 4 * Point.X - 3 * startPoint.X - EndPoint.X, bx = 2 * startPoint.X - 4 * Point.X + 2 * EndPoint.X;
			double ay = 4 * Point.Y - 3 * startPoint.Y - EndPoint.Y, by = 2 * startPoint.Y - 4 * Point.Y + 2 * EndPoint.Y;
			foreach (var t in new[] { bx != 0 ? -ax / (2 * bx) : -1, by != 0 ? -ay / (2 * by) : -1 })
			{
				if (t > 0 && t < 1)
				{
					rect.Union(GetPoint(ref startPoint, t));
				}
			}

			return rect;
		}

		/// <summary>Unit tangent at the parameter equal to the relative position.</summary>
		public override Vector GetTangentOnSegment(ref Point startPoint, double relativePosition)
		{
			var v = Derivative(ref startPoint, relativePosition);
			v.Normalize();
			return v;
		}

		private Vector Derivative(ref Point startPoint, double t)
		{
			double a = 4 * t - 3, b = 4 - 8 * t, c = 4 * t - 1;
			return new Vector(a * startPoint.X + b * Point.X + c * EndPoint.X, a * startPoint.Y + b * Point.Y + c * EndPoint.Y);
		}
	}

	/// <summary>
	/// The heights of a segment at a given x.
	/// </summary>
	public static class Segment2DValues
	{
		/// <summary>
		/// The y of every point of the segment (drawn from the start point) whose x is the given
		/// one, in the order met along the segment; empty when the segment does not reach that x
		/// or is a vertical line.
		/// </summary>
		public static double[] GetValueByX(this ISegment2D segment, ref Point startPoint, double x)
		{
			const double eps = 1e-10;
			var values = new System.Collections.Generic.List<double>();
			Point end = segment.EndPoint;
			if (segment is ParabolicArcSegment2D parabola)
			{
				foreach (double t in ParabolaParametersAtX(parabola, startPoint, end, x))
				{
					values.Add(parabola.GetPoint(ref startPoint, t).Y);
				}
			}
			else if (segment is CircularArcSegment2D arc)
			{
				values.AddRange(ArcPointsAtX(arc, ref startPoint, x, out _).Values);
			}
			else
			{
				double minX = Math.Min(startPoint.X, end.X), maxX = Math.Max(startPoint.X, end.X);
				if (Math.Abs(end.X - startPoint.X) > eps && x >= minX - eps && x <= maxX + eps)
				{
					values.Add(startPoint.Y + (end.Y - startPoint.Y) * (x - startPoint.X) / (end.X - startPoint.X));
				}
			}

			return values.ToArray();
		}

		/// <summary>
		/// GetValueByX in the segment's own terms: unless global, x is measured from the start
		/// point and the heights returned are measured from the start point's y. An x outside the
		/// segment's x range by no more than the tolerance is taken at the nearer end.
		/// </summary>
		public static double[] GetValueByX(this ISegment2D segment, ref Point startPoint, double x, bool global, double tolerance)
		{
			double gx = ClampX(segment, ref startPoint, global ? x : x + startPoint.X, tolerance);
			var values = segment.GetValueByX(ref startPoint, gx);
			if (!global)
			{
				for (int i = 0; i < values.Length; i++)
				{
					values[i] -= startPoint.Y;
				}
			}

			return values;
		}

		/// <summary>
		/// The relative positions (as GetTangentOnSegment takes them: by length on a line, by
		/// angle on an arc, by parameter on a parabola) of every point of the segment whose x is
		/// the given one, in the order met along the segment. Unless global, x is measured from
		/// the start point; an x outside the segment's x range by no more than the tolerance is
		/// taken at the nearer end.
		/// </summary>
		public static double[] GetRelativePosition(this ISegment2D segment, ref Point startPoint, double x, bool global, double tolerance)
		{
			const double eps = 1e-10;
			double gx = ClampX(segment, ref startPoint, global ? x : x + startPoint.X, tolerance);
			var positions = new System.Collections.Generic.List<double>();
			Point end = segment.EndPoint;
			if (segment is ParabolicArcSegment2D parabola)
			{
				positions.AddRange(ParabolaParametersAtX(parabola, startPoint, end, gx));
			}
			else if (segment is CircularArcSegment2D arc)
			{
				var found = ArcPointsAtX(arc, ref startPoint, gx, out double sweep);
				positions.AddRange(new System.Collections.Generic.SortedSet<double>(System.Linq.Enumerable.Select(found.Keys, along => Math.Min(1, Math.Max(0, along / sweep)))));
			}
			else
			{
				if (Math.Abs(end.X - startPoint.X) > eps)
				{
					double t = (gx - startPoint.X) / (end.X - startPoint.X);
					if (t >= -eps && t <= 1 + eps)
					{
						positions.Add(Math.Min(1, Math.Max(0, t)));
					}
				}
			}

			return positions.ToArray();
		}

		/// <summary>
		/// The parameters t (0 to 1, in order) of the points of a parabolic arc whose x is the given
		/// one: x(t) = S (1 - t)(1 - 2t) + 4 M t (1 - t) + E t (2t - 1) = a t^2 + b t + c.
		/// </summary>
		private static System.Collections.Generic.List<double> ParabolaParametersAtX(ParabolicArcSegment2D parabola, Point startPoint, Point end, double x)
		{
			const double eps = 1e-10;
			double a = 2 * startPoint.X - 4 * parabola.Point.X + 2 * end.X;
			double b = 4 * parabola.Point.X - 3 * startPoint.X - end.X;
			double c = startPoint.X - x;
			var roots = new System.Collections.Generic.List<double>();
			if (Math.Abs(a) < eps)
			{
				if (Math.Abs(b) > eps)
				{
					roots.Add(-c / b);
				}
			}
			else
			{
				double d = b * b - 4 * a * c;
				if (d >= -eps)
				{
					double sq = Math.Sqrt(Math.Max(0, d));
					roots.Add((-b - sq) / (2 * a));
					roots.Add((-b + sq) / (2 * a));
					roots.Sort();
				}
			}

			var parameters = new System.Collections.Generic.List<double>();
			foreach (double t in roots)
			{
				if (t >= -eps && t <= 1 + eps)
				{
					parameters.Add(Math.Min(1, Math.Max(0, t)));
				}
			}

			return parameters;
		}

		/// <summary>
		/// The points of a circular arc whose x is the given one: their y by the angle turned from
		/// the start point along the arc (in order); the arc's sweep is given out.
		/// </summary>
		private static System.Collections.Generic.SortedList<double, double> ArcPointsAtX(CircularArcSegment2D arc, ref Point startPoint, double x, out double sweep)
		{
			const double eps = 1e-10;
			var found = new System.Collections.Generic.SortedList<double, double>();
			Point centre = arc.GetCenter(ref startPoint);
			double r = arc.GetRadius(ref startPoint);
			double dx = x - centre.X;
			sweep = arc.Sweep(ref startPoint);
			if (Math.Abs(dx) <= r + eps)
			{
				double dy = Math.Sqrt(Math.Max(0, r * r - dx * dx));
				double a0 = Math.Atan2(startPoint.Y - centre.Y, startPoint.X - centre.X);
				bool ccw = arc.IsCounterClockwise(ref startPoint) > 0;
				foreach (double y in new[] { centre.Y - dy, centre.Y + dy })
				{
					double along = ccw ? Math.Atan2(y - centre.Y, dx) - a0 : a0 - Math.Atan2(y - centre.Y, dx);
					while (along < -eps)
					{
						along += 2 * Math.PI;
					}

					if (along <= sweep + eps && !found.ContainsKey(along))
					{
						found.Add(along, y);
					}
				}
			}

			return found;
		}

		/// <summary>
		/// Curvature (1 / radius, not signed) at the relative position: 0 on a line, 1 / R on an
		/// arc, |x'y'' - y'x''| / |P'|^3 on a parabola (at the parameter equal to the position).
		/// </summary>
		public static double GetCurvature(this ISegment2D segment, ref Point startPoint, double relativePosition)
		{
			if (segment is CircularArcSegment2D arc)
			{
				return 1.0 / arc.GetRadius(ref startPoint);
			}

			if (segment is ParabolicArcSegment2D parabola)
			{
				double t = relativePosition;
				double a = 4 * t - 3, b = 4 - 8 * t, c = 4 * t - 1;
				var d1 = new Vector(a * startPoint.X + b * parabola.Point.X + c * parabola.EndPoint.X, a * startPoint.Y + b * parabola.Point.Y + c * parabola.EndPoint.Y);
				var d2 = new Vector(4 * startPoint.X - 8 * parabola.Point.X + 4 * parabola.EndPoint.X, 4 * startPoint.Y - 8 * parabola.Point.Y + 4 * parabola.EndPoint.Y);
				double m = d1.Length;
				return m == 0 ? 0 : Math.Abs(Vector.CrossProduct(d1, d2)) / (m * m * m);
			}

			return 0;
		}

		private static double ClampX(ISegment2D segment, ref Point startPoint, double x, double tolerance)
		{
			double minX = Math.Min(startPoint.X, segment.EndPoint.X), maxX = Math.Max(startPoint.X, segment.EndPoint.X);
			if (x < minX && x >= minX - tolerance)
			{
				return minX;
			}

			if (x > maxX && x <= maxX + tolerance)
			{
				return maxX;
			}

			return x;
		}
	}
}
