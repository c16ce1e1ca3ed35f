using System;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Toolkit.Validators
{
	/// <summary>
	/// The rules a property's value must keep, set by the builder extensions and checked by the
	/// toolkit's validators.
	/// </summary>
	public static class ValidatorParameters
	{
		/// <summary>
		/// The value must be greater than zero.
		/// </summary>
		public static readonly Parameter<bool> Positive = new Parameter<bool>("validator_positive");

		/// <summary>
		/// The value must lie in the range.
		/// </summary>
		public static readonly Parameter<NumberRange> Range = new Parameter<NumberRange>("validator_range");
	}

	/// <summary>
	/// A range of numbers, each bound included unless excluded, with the message for a value out
	/// of it.
	/// </summary>
	public sealed class NumberRange
	{
		public NumberRange(double min, double max, Func<object, string> message, bool minExcluded, bool maxExcluded)
		{
			Min = min;
			Max = max;
			Message = message;
			MinExcluded = minExcluded;
			MaxExcluded = maxExcluded;
		}

		public double Min { get; }

		public double Max { get; }

		public bool MinExcluded { get; }

		public bool MaxExcluded { get; }

		public Func<object, string> Message { get; }

		public bool Contains(double value)
		{
			bool aboveMin = MinExcluded ? value > Min : value >= Min;
			bool belowMax = MaxExcluded ? value < Max : value <= Max;
			return aboveMin && belowMax;
		}
	}
}
