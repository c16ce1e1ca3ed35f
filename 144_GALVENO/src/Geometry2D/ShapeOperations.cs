namespace GALVENO.Geometry2D
{
	using System.Collections.Generic;
	using System.Windows;
	using GALVENO.Geometry2D.Shapes;

	/// <summary>
	/// Operations on the regions that make up a parametric shape.
	/// </summary>
	public static class ShapeOperations
	{
		/// <summary>
		/// Moves the regions together so that their common centroid (openings taken away) lies at
		/// the origin; the shapes are described about their centroid.
		/// </summary>
		public static void ShiftOrigin(IList<IRegion2D> regions)
		{
			var calculator = new Region2DCharacteristics();
			double area = 0, sx = 0, sy = 0;
			foreach (var region in regions)
			{
				var chars = new Characteristics.Characteristics();
				Polygon2DCharacteristics.Calculate(calculator.CreateDiscretizedGeometry(region), ref chars);
				area += chars.A;
				sx += chars.Sx;
				sy += chars.Sy;
			}

			var centroid = new Vector(sy / area, sx / area);
			foreach (var region in regions)
			{
				ShapeHelper.MoveRegion2D(region, centroid);
			}
		}
	}
}
