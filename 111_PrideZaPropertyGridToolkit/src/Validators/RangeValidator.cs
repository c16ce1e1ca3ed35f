using System;
using System.Globalization;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Validation;

namespace PrideZa.PropertyGrid.Toolkit.Validators
{
	/// <summary>
	/// Refuses a number out of the range of a property marked ShouldBeInRange; other properties and
	/// values that are not numbers get no opinion (null).
	/// </summary>
	public class RangeValidator : IPropertyValueValidator
	{
		public bool IsEnabled(IPropertyServiceContext context)
		{
			return true;
		}

		public ValidationResult Validate(IPropertyServiceContext context, Property property, object value)
		{
			if (!context.Properties.TryGetValue(property, out PropertyState state))
			{
				return null;
			}

			NumberRange range = state.Parameters.Get(RangeParameters.Range, (NumberRange)null);
			if (range == null || value is not (double or float or decimal or int or long or short))
			{
				return null;
			}

			return range.Contains(Convert.ToDouble(value, CultureInfo.InvariantCulture))
				? ValidationResult.Valid
				: ValidationResult.Invalid(range.Message?.Invoke(value));
		}
	}
}
