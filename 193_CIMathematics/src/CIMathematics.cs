// The maths namespaces of the older "CI" naming that files still import. CI.Mathematics keeps
// the unit conversions under their old name; the other namespaces hold nothing the files call
// yet (their double comparisons are GALVENO.Extension's), so they are only declared here.
namespace CI.Mathematics
{
	/// <summary>The unit conversions of GALVENO.Mathematics.Conversions under the old namespace.</summary>
	public static class Conversions
	{
		public static double DaysToSystem(double days) => GALVENO.Mathematics.Conversions.DaysToSystem(days);

		public static double SystemToDays(double seconds) => GALVENO.Mathematics.Conversions.SystemToDays(seconds);

		public static double YearsToSystem(double years) => GALVENO.Mathematics.Conversions.YearsToSystem(years);

		public static double CentigradeToSystem(double centigrade) => GALVENO.Mathematics.Conversions.CentigradeToSystem(centigrade);

		public static double SystemToCentigrade(double kelvin) => GALVENO.Mathematics.Conversions.SystemToCentigrade(kelvin);

		public static double MPaToSystem(double mpa) => GALVENO.Mathematics.Conversions.MPaToSystem(mpa);

		public static double MPascalToSystem(double mpa) => GALVENO.Mathematics.Conversions.MPascalToSystem(mpa);

		public static double SystemToMPa(double pascals) => GALVENO.Mathematics.Conversions.SystemToMPa(pascals);

		public static double GPaToSystem(double gpa) => GALVENO.Mathematics.Conversions.GPaToSystem(gpa);

		public static double KsiToPascal(double ksi) => GALVENO.Mathematics.Conversions.KsiToPascal(ksi);

		public static double PascalToKsi(double pascals) => GALVENO.Mathematics.Conversions.PascalToKsi(pascals);

		public static double DegreesToRadians(double degrees) => GALVENO.Mathematics.Conversions.DegreesToRadians(degrees);

		public static double RadiansToDegrees(double radians) => GALVENO.Mathematics.Conversions.RadiansToDegrees(radians);
	}
}

namespace CI.Math
{
}

namespace CI.Maths
{
}

namespace CI.Extension
{
}

namespace CI.Extensions
{
}
