using System;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Validation;

namespace PrideZa.PropertyGrid.Toolkit.Validators
{
	/// <summary>
	/// Refuses a value that is not greater than zero for the properties marked ShouldBePositive.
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
				|| !state.Parameters.Get(ValidatorParameters.Positive, false)
				|| !ValidatorNumber.TryGet(value, out double number))
			{
				return ValidationResult.Valid;
			}

			return number > 0.0 ? ValidationResult.Valid : ValidationResult.Invalid(PrideZa.Translation.Resources.MustBePositive);
		}
	}

	/// <summary>
	/// Refuses a value out of the range of the properties marked ShouldBeInRange.
	/// </summary>
	public class RangeValidator : IPropertyValueValidator
	{
		public bool IsEnabled(IPropertyServiceContext context)
		{
			return true;
		}

		public ValidationResult Validate(IPropertyServiceContext context, Property property, object value)
		{
			if (!context.Properties.TryGetValue(property, out PropertyState state)
				|| !ValidatorNumber.TryGet(value, out double number))
			{
				return ValidationResult.Valid;
			}

			NumberRange range = state.Parameters.Get(ValidatorParameters.Range, (NumberRange)null);
			return range == null || range.Contains(number) ? ValidationResult.Valid : ValidationResult.Invalid(range.Message?.Invoke(value));
		}
	}

	internal static class ValidatorNumber
	{
		/// <summary>
		/// The value as a number, when it is one (a value of another type is not checked).
		/// </summary>
		public static bool TryGet(object value, out double number)
		{
			switch (value)
			{
				case double d:
					number = d;
					return true;
				case float f:
					number = f;
					return true;
				case int i:
					number = i;
					return true;
				default:
					number = 0.0;
					return false;
			}
		}
	}
}
