/*
 * Accepts a value only strictly between the MinValue and MaxValue of the ValidateAttribute
 * inserted beforehand; for example, limits 0.0 and 0.5 reject both 0.0 and 0.5.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Interfaces;

namespace PropertyGrid.Validators;

public class NumericLimitValidator : IValidationClass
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
        return currentValue.CompareTo(attr.MinValue) > 0 && currentValue.CompareTo(attr.MaxValue) < 0;
    }
}
