/*
 * Holds one colored value band. IsInRegion excludes the bounds, while IsOnRegion includes them,
 * using the tolerant comparisons of Extension.
 */
using System.Windows.Media;

namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
	public class DiagramRegion
	{
		internal DiagramRegion()
		{
		}

		public double Min { get; set; }

		public double Max { get; set; }

		public Color Color { get; set; }

		public bool IsInRegion(double value)
		{
			if (GALVENO.Extension.IsGreater(value, Min) && GALVENO.Extension.IsLesser(value, Max))
			{
				return true;
			}

			return false;
		}

		public bool IsOnRegion(double value)
		{
			if (GALVENO.Extension.IsGreaterOrEqual(value, Min) && GALVENO.Extension.IsLesserOrEqual(value, Max))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// A band whose Min is not below Max, within tolerance, is invalid; this also covers a
		/// zero-width band.
		/// </summary>
		public bool IsValid()
		{
			if (GALVENO.Extension.IsGreaterOrEqual(Min, Max))
			{
				return false;
			}

			return true;
		}
	}
}
