using System.Collections.Generic;
using System.Windows;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// A 2D polygon: its vertices in order (the last joins the first).
	/// </summary>
	public interface IPolygon2D : IList<Point>
	{
		/// <summary>Bounding box of the vertices.</summary>
		Rect Bounds { get; }

		/// <summary>Enclosed area, positive when the vertices run counter-clockwise.</summary>
		double Area { get; }

		/// <summary>True when the vertices run counter-clockwise (positive area).</summary>
		bool IsCounterClockwise { get; }
	}

	public class Polygon2D : List<Point>, IPolygon2D
	{
		public Polygon2D()
		{
		}

		public Polygon2D(int capacity)
			: base(capacity)
		{
		}

		public Polygon2D(IEnumerable<Point> points)
			: base(points)
		{
		}

		public Rect Bounds
		{
			get
			{
				if (Count == 0)
				{
					return Rect.Empty;
				}

				var rect = new Rect(this[0], this[0]);
				foreach (var p in this)
				{
					rect.Union(p);
				}

				return rect;
			}
		}

		public bool IsCounterClockwise
		{
			get { return Area > 0; }
		}

		/// <summary>
		/// Length of the vertices taken as an open chain, from the first to the last.
		/// </summary>
		public double Length
		{
			get
			{
				double length = 0;
				for (int i = 1; i < Count; i++)
				{
					length += (this[i] - this[i - 1]).Length;
				}

				return length;
			}
		}

		/// <summary>
		/// The point at the fraction (0 to 1) of Length along the chain of vertices.
		/// </summary>
		public Point GetPoint(double relativePosition)
		{
			if (Count == 0)
			{
				return new Point();
			}

			double target = relativePosition * Length;
			double walked = 0;
			for (int i = 1; i < Count; i++)
			{
				double piece = (this[i] - this[i - 1]).Length;
				if (piece > 0 && walked + piece >= target)
				{
					return this[i - 1] + (this[i] - this[i - 1]) * ((target - walked) / piece);
				}

				walked += piece;
			}

			return this[Count - 1];
		}

		/// <summary>Shoelace formula.</summary>
		public double Area
		{
			get
			{
				double sum = 0;
				for (int i = 0; i < Count; i++)
				{
					Point a = this[i], b = this[(i + 1) % Count];
					sum += a.X * b.Y - b.X * a.Y;
				}

				return sum / 2;
			}
		}

		public bool IsClockwise()
		{
			return Area < 0;
		}

		/// <summary>Adds the first vertex again at the end unless it is already there.</summary>
		public void Close()
		{
			if (Count > 0 && this[Count - 1] != this[0])
			{
				Add(this[0]);
			}
		}
	}
}
