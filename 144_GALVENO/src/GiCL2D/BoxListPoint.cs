using System.Collections.Generic;
using System.Windows;

namespace GALVENO.GiCL2D
{
	/// <summary>
	/// A list of points read as a polygon (IPolygonReader), or the points of a polygon reader
	/// taken into a list.
	/// </summary>
	public class BoxListPoint : PolygonReader
	{
		public BoxListPoint(List<Point> points)
		{
			Value = points;
		}

		public BoxListPoint(IPolygonReader polygon)
		{
			Value = new List<Point>(polygon.Length);
			for (int i = 0; i < polygon.Length; i++)
			{
				double x, y;
				polygon.GetRow(i, out x, out y);
				Value.Add(new Point(x, y));
			}
		}

		public List<Point> Value { get; }

		public override int Length
		{
			get { return Value.Count; }
		}

		public override void GetRow(int row, out double x, out double y)
		{
			x = Value[row].X;
			y = Value[row].Y;
		}
	}
}
