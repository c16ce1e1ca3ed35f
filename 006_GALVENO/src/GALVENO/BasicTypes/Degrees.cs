namespace GALVENO.BasicTypes
{
	/// <summary>
	/// Conversions between degrees and radians; an angle that is not given (null) counts as 0.
	/// </summary>
	public static class Degrees
	{
		public static double ToRadians(double? degrees)
		{
			return (degrees ?? 0.0) * System.Math.PI / 180.0;
		}

		public static double ToDegrees(double? radians)
		{
			return (radians ?? 0.0) * 180.0 / System.Math.PI;
		}
	}
}
