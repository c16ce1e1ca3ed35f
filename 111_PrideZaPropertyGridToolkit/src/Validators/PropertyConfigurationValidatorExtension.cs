using System;
using PrideZa.PropertyGrid.Builder;

namespace PrideZa.PropertyGrid.Toolkit.Validators
{
	/// <summary>
	/// The rules of a property's value (PositiveNumberValidator and RangeValidator check them).
	/// </summary>
	public static class PropertyConfigurationValidatorExtension
	{
		public static PropertyConfiguration<TType> ShouldBePositive<TType>(this PropertyConfiguration<TType> configuration)
		{
			return configuration.WithParameter(ValidatorParameters.Positive, true);
		}

		/// <summary>
		/// The value must lie between min and max, each bound included unless excluded; message
		/// gives the error's text for the refused value.
		/// </summary>
		public static PropertyConfiguration<TType> ShouldBeInRange<TType>(this PropertyConfiguration<TType> configuration,
			double min, double max, Func<object, string> message, bool minExcluded, bool maxExcluded)
		{
			return configuration.WithParameter(ValidatorParameters.Range, new NumberRange(min, max, message, minExcluded, maxExcluded));
		}
	}
}
