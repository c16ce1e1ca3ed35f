using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Validation
{
    /// <summary>
    /// Validates values; it takes part only while enabled for the edited objects.
    /// </summary>
    public interface IPropertyValidator
    {
        bool IsEnabled(IPropertyServiceContext context);
    }

    /// <summary>
    /// Validates a value before it is set; null means no opinion.
    /// </summary>
    public interface IPropertyValueValidator : IPropertyValidator
    {
        ValidationResult Validate(IPropertyServiceContext context, Property property, object value);
    }

    /// <summary>
    /// Validates the state after an edit, giving results for any properties.
    /// </summary>
    public interface IPropertyGlobalValidator : IPropertyValidator
    {
        IPropertyValidatorOutput Validate(IPropertyServiceContext context);
    }

    public interface IPropertyValidatorOutput
    {
        IEnumerable<(Property Property, ValidationResult Result)> GetValidation();
    }
}
