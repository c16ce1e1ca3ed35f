/*
 * Accepts only values strictly greater than 0.0, so zero fails; the stored ValidateAttribute is
 * returned but never used in the check.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Interfaces;

namespace PropertyGrid.Validators;

public class PositiveValidator : IValidationClass
{
	private ValidateAttribute attr;

	public ValidateAttribute GetValidateAttribute()
	{
		return attr;
	}

	public void InsertValidationDefinition(ValidateAttribute validateAttribute)
	{
		attr = validateAttribute;
	}

	public bool Validate(double currentValue)
	{
		return currentValue.CompareTo(0.0) > 0;
	}
}
