/*
 * Stores the ValidateAttribute it is given and hands it back unchanged, but accepts every value
 * regardless of that definition.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Interfaces;

namespace PropertyGrid.Validators;

public class EmptyValidator : IValidationClass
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
        return true;
    }
}
