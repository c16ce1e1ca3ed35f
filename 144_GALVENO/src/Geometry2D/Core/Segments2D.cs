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
}
