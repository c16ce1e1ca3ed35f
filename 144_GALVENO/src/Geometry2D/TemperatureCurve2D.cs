using System.Collections.Generic;
using System.Windows;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// A curve (stress against strain, a property against temperature ...) that holds for one
	/// temperature.
	/// </summary>
	public interface ITemperatureCurve2D : IPolygon2D
	{
		/// <summary>
		/// Temperature the curve holds for [K].
		/// </summary>
		double Temperature { get; }
	}

	/// <summary>
	/// The points of a curve that holds for one temperature.
	/// </summary>
	public class TemperatureCurve2D : Polygon2D, ITemperatureCurve2D
	{
		public TemperatureCurve2D()
		{
		}

		public TemperatureCurve2D(double temperature)
		{
			Temperature = temperature;
		}

		public TemperatureCurve2D(double temperature, int capacity)
			: base(capacity)
		{
			Temperature = temperature;
		}

		/// <summary>
		/// The curve of <paramref name="points"/> (copied) at <paramref name="temperature"/>.
		/// </summary>
		public TemperatureCurve2D(double temperature, IEnumerable<Point> points)
			: base(points)
		{
			Temperature = temperature;
		}

		public double Temperature { get; set; }
	}
}
