using System;
using System.Windows;

namespace GALVENO.GiCL2D
{
	/// <summary>
	/// Read access to the vertices of a polygon, row by row (x, y).
	/// </summary>
	public interface IPolygonReader
	{
		int Length { get; }

		void GetRow(int row, out double x, out double y);

		/// <summary>All rows as an array [Length, 2].</summary>
		double[,] CopyTo();
	}

	/// <summary>
	/// A transformation between a global 2D system and a local one: TransTo turns a global point
	/// into local coordinates, TransFrom a local point into global ones.
	/// </summary>
	public interface ITransEngine2D
	{
		void TransTo(Point src, ref Point r);

		void TransFrom(Point src, ref Point r);
	}

	/// <summary>Turns a point into another one (one direction of an ITransEngine2D).</summary>
	public delegate void TransMethod(Point src, ref Point r);

	public enum Axis2D
	{
		X = 0,
		Y = 1,
	}

	/// <summary>
	/// A polygon read through another one with every vertex transformed.
	/// </summary>
	public class BoxTrans : PolygonReader
	{
		private readonly IPolygonReader polygon;
		private readonly TransMethod method;

		public BoxTrans(IPolygonReader polygon, TransMethod method)
		{
			this.polygon = polygon;
			this.method = method;
		}

		public override int Length
		{
			get { return polygon.Length; }
		}

		public override void GetRow(int row, out double x, out double y)
		{
			polygon.GetRow(row, out x, out y);
			var r = new Point();
			method(new Point(x, y), ref r);
			x = r.X;
			y = r.Y;
		}
	}

	/// <summary>
	/// One triangle of a triangle strip read as a polygon: triangle Index has the strip's
	/// vertices Index, Index + 1 and Index + 2.
	/// </summary>
	public class BoxTristrips : PolygonReader
	{
		private readonly IPolygonReader strip;

		public BoxTristrips(IPolygonReader strip)
		{
			this.strip = strip;
		}

		public int Index { get; set; }

		/// <summary>Number of triangles in the strip.</summary>
		public int NumTristrips
		{
			get { return Math.Max(0, strip.Length - 2); }
		}

		public override int Length
		{
			get { return 3; }
		}

		public override void GetRow(int row, out double x, out double y)
		{
			strip.GetRow(Index + row, out x, out y);
		}
	}

	/// <summary>
	/// A fixed-length array of values that can be added and subtracted as a whole.
	/// </summary>
	public class ArrayWraper
	{
		protected double[] myArr;

		public ArrayWraper(int length)
		{
			myArr = new double[length];
		}

		public double this[int index]
		{
			get { return myArr[index]; }
			set { myArr[index] = value; }
		}

		public void Add(ArrayWraper other)
		{
			for (int i = 0; i < myArr.Length; i++)
			{
				myArr[i] += other.myArr[i];
			}
		}

		public void Sub(ArrayWraper other)
		{
			for (int i = 0; i < myArr.Length; i++)
			{
				myArr[i] -= other.myArr[i];
			}
		}

		/// <summary>
		/// Makes the leading value non-negative by negating all values when it is negative (a
		/// polygon given clockwise yields all its integrals with the opposite sign).
		/// </summary>
		public void Abs()
		{
			if (myArr.Length > 0 && myArr[0] < 0)
			{
				for (int i = 0; i < myArr.Length; i++)
				{
					myArr[i] = -myArr[i];
				}
			}
		}
	}

	/// <summary>
	/// A unit direction in 2D.
	/// </summary>
	public struct Direction
	{
		private double x;
		private double y;

		/// <summary>The direction of (x, y), made of length 1 (a zero vector stays zero).</summary>
		public Direction(double x, double y)
		{
			double length = Math.Sqrt(x * x + y * y);
			if (length > 0)
			{
				x /= length;
				y /= length;
			}

			this.x = x;
			this.y = y;
		}

		/// <summary>The direction from the origin point to the point.</summary>
		public Direction(Point origin, Point point)
			: this(point.X - origin.X, point.Y - origin.Y)
		{
		}

		public double X
		{
			get { return x; }
		}

		public double Y
		{
			get { return y; }
		}

		/// <summary>0 gives X, 1 gives Y.</summary>
		public double this[int index]
		{
			get { return index == 0 ? x : y; }
		}

		/// <summary>The vector of the given length in this direction.</summary>
		public Vector GetVector(double length)
		{
			return new Vector(x * length, y * length);
		}

		public static explicit operator Vector(Direction d)
		{
			return new Vector(d.x, d.y);
		}

		public static explicit operator Direction(Vector v)
		{
			return new Direction(v.X, v.Y);
		}
	}
}
