using System;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Copying of polygons: a diagram handed on to another material gets its own points.
	/// </summary>
	public static class Polygon2DCloning
	{
		/// <summary>
		/// A new polygon with the same points, of the same kind where the polygon can copy itself
		/// (a temperature curve keeps its temperature).
		/// </summary>
		public static object Clone(this IPolygon2D polygon)
		{
			var temperatureCurve = polygon as ITemperatureCurve2D;
			if (temperatureCurve != null)
			{
				return new TemperatureCurve2D(temperatureCurve.Temperature, temperatureCurve);
			}

			var cloneable = polygon as ICloneable;
			return cloneable != null ? cloneable.Clone() : new Polygon2D(polygon);
		}
	}
}
