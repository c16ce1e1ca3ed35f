/*
 * Checks a value against the MinValue and MaxValue of a ValidateAttribute inserted beforehand,
 * with both bounds strict. Validate combines the two sides, and the other two methods test one
 * side each.
 */
using System;
using PropertyGrid.Atributes;
using PropertyGrid.Interfaces;

namespace PropertyGrid.Validators;

public class NumericAttributeLimitsValidator : IValidationClass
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
        // Example: with MinValue 0 and MaxValue 10, the values 0 and 10 fail and 5 passes.
        return currentValue.CompareTo(attr.MinValue) > 0 && currentValue.CompareTo(attr.MaxValue) < 0;
    }

    public bool ValidateMaxValue(double currentValue)
    {
        return currentValue.CompareTo(attr.MaxValue) < 0;
    }

    public bool ValidateMinValue(double currentValue)
    {
        return currentValue.CompareTo(attr.MinValue) > 0;
    }
}
