using System;

namespace GALVENO.BasicTypes
{
	/// <summary>
	/// Numeric helpers as the C runtime has them.
	/// </summary>
	public static class Helper
	{
		/// <summary>
		/// Nearest whole number, halves away from zero (as C's round): 2.5 gives 3, -2.5 gives -3.
		/// </summary>
		public static double round(double value)
		{
			return Math.Round(value, MidpointRounding.AwayFromZero);
		}
	}
}
