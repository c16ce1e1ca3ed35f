using System.Windows;

namespace GALVENO.GiCL2D
{
	/// <summary>
	/// The points of a polygon reader taken into an array.
	/// </summary>
	public class BoxArrayPoint
	{
		public BoxArrayPoint(IPolygonReader polygon)
		{
			Value = new Point[polygon.Length];
			for (int i = 0; i < polygon.Length; i++)
			{
				double x, y;
				polygon.GetRow(i, out x, out y);
				Value[i] = new Point(x, y);
			}
		}

		public Point[] Value { get; }
	}
}
