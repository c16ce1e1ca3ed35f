using System;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Toolkit.Validators
{
	/// <summary>
	/// The range a property's number must lie in (RangeValidator checks it).
	/// </summary>
	public static class RangeParameters
	{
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
