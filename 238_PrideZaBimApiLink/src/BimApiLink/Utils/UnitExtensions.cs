namespace PrideZa.BimApiLink.Utils
{
	/// <summary>
	/// Lengths of the other programs' models in metres.
	/// </summary>
	public static class UnitExtensions
	{
		public static double MilimetersToMeters(this double value) => value / 1000.0;

		public static double InchesToMeters(this double value) => value * 0.0254;

		public static double FeetToMeters(this double value) => value * 0.3048;
	}
}
