using System;

namespace GALVENO.DataModel
{
	/// <summary>
	/// How a value is limited by <see cref="LimitingValuesAttribute"/>. The first value is the default,
	/// so <c>default(ValueLimiting)</c> with one limit means "at least".
	/// </summary>
	public enum ValueLimiting
	{
		/// <summary>
		/// At least the lower limit.
		/// </summary>
		GreterOrEqualThan,

		/// <summary>
		/// At most the upper limit.
		/// </summary>
		LessOrEqualThan,

		/// <summary>
		/// Between the lower and the upper limit, both included.
		/// </summary>
		Within,

		/// <summary>
		/// Greater than the lower limit.
		/// </summary>
		Greater,

		// other callers' names for "at least"
		Minimum = GreterOrEqualThan,
		Min = GreterOrEqualThan,
		Minimal = GreterOrEqualThan,
		Minimally = GreterOrEqualThan,
		BiggerOrEqual = GreterOrEqualThan,
		NonNegative = GreterOrEqualThan,

		// another caller's name for "greater than"
		Positive = Greater
	}

	/// <summary>
	/// Limits of the values a property may take: one limit with its kind, or a range.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class LimitingValuesAttribute : Attribute
	{
		/// <summary>
		/// One limit: the lower one for "at least" and "greater", the upper one for "at most".
		/// </summary>
		public LimitingValuesAttribute(ValueLimiting limiting, double limit)
		{
			Limiting = limiting;
			if (limiting == ValueLimiting.LessOrEqualThan)
			{
				MinValue = double.NegativeInfinity;
				MaxValue = limit;
			}
			else
			{
				MinValue = limit;
				MaxValue = double.PositiveInfinity;
			}
		}

		/// <summary>
		/// The range from <paramref name="minValue"/> to <paramref name="maxValue"/>, both included.
		/// </summary>
		public LimitingValuesAttribute(double minValue, double maxValue)
		{
			Limiting = ValueLimiting.Within;
			MinValue = minValue;
			MaxValue = maxValue;
		}

		/// <summary>
		/// The range from a whole number <paramref name="minValue"/> (a literal 0 would otherwise also
		/// read as a <see cref="ValueLimiting"/>).
		/// </summary>
		public LimitingValuesAttribute(int minValue, double maxValue)
			: this((double)minValue, maxValue)
		{
		}

		public ValueLimiting Limiting { get; private set; }

		public double MinValue { get; private set; }

		public double MaxValue { get; private set; }
	}
}
