using System;

namespace GALVENO.Mathematics
{
	/// <summary>
	/// Conversions between the units the calculations are written in and the system units the
	/// model keeps: metres, newtons, pascals, seconds, kelvin, radians, kilograms.
	/// </summary>
	public static class Conversions
	{
		private const double SecondsPerDay = 86400;
		private const double DaysPerYear = 365;
		private const double PascalsPerKsi = 6894757.2931683613;
		private const double MetresPerFoot = 0.3048;
		private const double KilogramsPerPound = 0.45359237;
		private const double StandardGravity = 9.80665;

		public static double DaysToSystem(double days) => days * SecondsPerDay;

		public static double SystemToDays(double seconds) => seconds / SecondsPerDay;

		public static double YearsToSystem(double years) => years * DaysPerYear * SecondsPerDay;

		public static double CentigradeToSystem(double centigrade) => centigrade + 273.15;

		public static double SystemToCentigrade(double kelvin) => kelvin - 273.15;

		public static double MPaToSystem(double mpa) => mpa * 1e6;

		public static double MPascalToSystem(double mpa) => mpa * 1e6;

		public static double SystemToMPa(double pascals) => pascals / 1e6;

		public static double GPaToSystem(double gpa) => gpa * 1e9;

		public static double KsiToPascal(double ksi) => ksi * PascalsPerKsi;

		public static double PascalToKsi(double pascals) => pascals / PascalsPerKsi;

		public static double DegreesToRadians(double degrees) => degrees * Math.PI / 180;

		public static double RadiansToDegrees(double radians) => radians * 180 / Math.PI;

		/// <summary>Feet in the given metres.</summary>
		public static double MeterToFoot(double metres) => metres / MetresPerFoot;

		/// <summary>Pounds in the given kilograms.</summary>
		public static double KilogramToPounds(double kilograms) => kilograms / KilogramsPerPound;

		/// <summary>Weight (newtons) of the given mass (kilograms) under standard gravity, per the same length or volume.</summary>
		public static double UnitWeightToWeightDensity(double mass) => mass * StandardGravity;
	}
}
