using System;
using System.Collections.Generic;
using System.Windows;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// A 2D polygon: its vertices in order (the last joins the first).
	/// </summary>
	public interface IPolygon2D : IList<Point>, ICloneable
	{
		/// <summary>Bounding box of the vertices.</summary>
		Rect Bounds { get; }

		/// <summary>Enclosed area, positive when the vertices run counter-clockwise.</summary>
		double Area { get; }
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

		/// <summary>A new polygon with the same vertices.</summary>
		public object Clone()
		{
			return new Polygon2D(this);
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
