namespace CI.Mathematics
{
	/// <summary>
	/// Rounding to a number of decimal places.
	/// </summary>
	public static class Rounding
	{
		/// <summary>
		/// Rounds <paramref name="value"/> up (towards plus infinity) to <paramref name="decimals"/>
		/// decimal places; with 0 decimals it is the next whole number.
		/// </summary>
		public static double RoundUp(double value, int decimals)
		{
			double factor = System.Math.Pow(10.0, decimals);
			return System.Math.Ceiling(value * factor) / factor;
		}
	}
}
