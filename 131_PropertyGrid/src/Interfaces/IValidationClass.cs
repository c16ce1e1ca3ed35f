/*
 * Contract that accepts a ValidateAttribute, validates a double and hands back a
 * ValidateAttribute.
 */
using PropertyGrid.Atributes;

namespace PropertyGrid.Interfaces
{
    public interface IValidationClass
    {
        void InsertValidationDefinition(ValidateAttribute validateAttribute);
        bool Validate(double currentValue);
        ValidateAttribute GetValidateAttribute();
    }
}
