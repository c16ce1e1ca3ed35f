using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using System.Windows.Media;

namespace SyneLin.ResultsConnectionPresenter
{
	/// <summary>
	/// Class Spectrum
	/// </summary>
	public class Spectrum
	{
		private double MinValue { get; set; }

		private double MaxValue { get; set; }

		/// <summary>
		/// Constructor Spectrum
		/// </summary>
		/// <param name="maxValue">Maximum value</param>
		/// <param name="minValue">Minimum value</param>
		public Spectrum(double maxValue, double minValue)
		{
			// The constructor takes the maximum first and the minimum second, the reverse of the
			// order used by PrepareIsobandLimits.
			MaxValue = maxValue;
			MinValue = minValue;
		}

		/// <summary>
		/// Gets the color from spectrum.
		/// </summary>
		/// <param name="colorValue">The color value.</param>
		/// <returns>The color.</returns>
		public Color GetColorFromSpectrum(double colorValue)
		{
			int sectorNumber = 20;

			// create color spectrum
			var colorSpectrum = new Isobands(sectorNumber);
			// The limits are rebuilt from MinValue and MaxValue on every call, so each lookup uses
			// 20 equal sectors between them.
			colorSpectrum.PrepareIsobandLimits(sectorNumber, MinValue, MaxValue);

			return colorSpectrum.GetColor(colorValue);
		}
	}
}
