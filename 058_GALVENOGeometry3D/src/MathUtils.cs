using System;

namespace GALVENO.Geometry3D
{
	/// <summary>
	/// Comparisons of numbers within a tolerance (eps).
	/// </summary>
	public static class MathUtils
	{
		/// <summary>|a - b| &lt;= eps.</summary>
		public static bool EpsilonEquality(double a, double b, double eps)
		{
			return Math.Abs(a - b) <= eps;
		}

		/// <summary>Same as <see cref="EpsilonEquality"/>.</summary>
		public static bool AlmostEqual(double a, double b, double eps)
		{
			return EpsilonEquality(a, b, eps);
		}

		/// <summary>Same as <see cref="EpsilonEquality"/>.</summary>
		public static bool NearEqual(double a, double b, double eps)
		{
			return EpsilonEquality(a, b, eps);
		}

		/// <summary>|value| &lt;= eps.</summary>
		public static bool IsZero(double value, double eps)
		{
			return Math.Abs(value) <= eps;
		}

		/// <summary>a &gt;= b - eps: a is greater than b or equal to it within eps.</summary>
		public static bool EpsilonGreaterOrEqual(double a, double b, double eps)
		{
			return a >= b - eps;
		}

		/// <summary>a &lt;= b + eps: a is less than b or equal to it within eps.</summary>
		public static bool EpsilonLessOrEqual(double a, double b, double eps)
		{
			return a <= b + eps;
		}

		/// <summary>Same as <see cref="EpsilonGreaterOrEqual"/>.</summary>
		public static bool GreaterOrClose(double a, double b, double eps)
		{
			return EpsilonGreaterOrEqual(a, b, eps);
		}

		/// <summary>a &gt; b + eps: a is greater than b by more than eps.</summary>
		public static bool IsGreater(double a, double b, double eps)
		{
			return a > b + eps;
		}

		/// <summary>min - eps &lt;= value &lt;= max + eps.</summary>
		public static bool IsInRange(double min, double max, double value, double eps)
		{
			return value >= min - eps && value <= max + eps;
		}
	}
}
