/*
 * Accepts a value only when it is strictly above the MinValue of the inserted ValidateAttribute,
 * so a value equal to the limit fails.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Interfaces;

namespace PropertyGrid.Validators;

public class NumericLowerLimitValidator : IValidationClass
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
		return currentValue.CompareTo(attr.MinValue) > 0;
	}
}
