using System;
using PrideZa.PropertyGrid.Builder;

namespace PrideZa.PropertyGrid.Toolkit.Validators
{
	public static class PropertyConfigurationRangeExtension
	{
		/// <summary>
		/// The value must lie between min and max, each bound included unless excluded; message
		/// gives the error's text for the refused value (RangeValidator checks it).
		/// </summary>
		public static PropertyConfiguration<TType> ShouldBeInRange<TType>(this PropertyConfiguration<TType> configuration,
			double min, double max, Func<object, string> message, bool minExcluded, bool maxExcluded)
		{
			return configuration.WithParameter(RangeParameters.Range, new NumberRange(min, max, message, minExcluded, maxExcluded));
		}
	}
}
