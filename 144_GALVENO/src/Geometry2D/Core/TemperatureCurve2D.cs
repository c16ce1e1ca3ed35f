using System.Collections.Generic;
using System.Windows;

namespace GALVENO.Geometry2D
{
	/// <summary>
	/// A curve of points (a stress-strain diagram, for instance) that holds at one temperature
	/// (kelvin).
	/// </summary>
	public interface ITemperatureCurve2D : IList<Point>
	{
		double Temperature { get; }
	}

	public class TemperatureCurve2D : List<Point>, ITemperatureCurve2D
	{
		public TemperatureCurve2D(double temperature)
		{
			Temperature = temperature;
		}

		public TemperatureCurve2D(double temperature, int capacity)
			: base(capacity)
		{
			Temperature = temperature;
		}

		public TemperatureCurve2D(double temperature, IEnumerable<Point> points)
			: base(points)
		{
			Temperature = temperature;
		}

		public double Temperature { get; set; }
	}
}
