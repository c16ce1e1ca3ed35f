using System;
using System.Globalization;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Validation;

namespace PrideZa.PropertyGrid.Toolkit.Validators
{
	/// <summary>
	/// Property parameters the toolkit's validators read.
	/// </summary>
	public static class ValidatorParameters
	{
		/// <summary>
		/// The property's number must be greater than zero.
		/// </summary>
		public static readonly Parameter<bool> Positive = new Parameter<bool>("validator_positive");
	}

	public static class PropertyConfigurationValidatorExtension
	{
		/// <summary>
		/// Marks the property's number to be greater than zero; the PositiveNumberValidator of the
		/// grid refuses a value that is not.
		/// </summary>
		public static PropertyConfiguration<TType> ShouldBePositive<TType>(this PropertyConfiguration<TType> configuration)
		{
			return configuration.WithParameter(ValidatorParameters.Positive, true);
		}
	}

	/// <summary>
	/// Refuses a number that is zero or negative for a property marked ShouldBePositive; other
	/// properties and values that are not numbers get no opinion (null).
	/// </summary>
	public class PositiveNumberValidator : IPropertyValueValidator
	{
		public bool IsEnabled(IPropertyServiceContext context)
		{
			return true;
		}

		public ValidationResult Validate(IPropertyServiceContext context, Property property, object value)
		{
			if (!context.Properties.TryGetValue(property, out PropertyState state)
				|| !state.Parameters.Get(ValidatorParameters.Positive, false))
			{
				return null;
			}

			if (value is not (double or float or decimal or int or long or short))
			{
				return null;
			}

			double number = Convert.ToDouble(value, CultureInfo.InvariantCulture);
			return number > 0
				? ValidationResult.Valid
				: ValidationResult.Invalid($"The value of '{state.Parameters.Get(PropertyParameter.DisplayName, property.Id)}' must be positive.");
		}
	}
}
