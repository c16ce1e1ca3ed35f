/*
 * Field attribute that gathers a minimum, a value, a maximum, an error message and an
 * IValidationClass instance, either from explicit arguments or from a predefined validator type.
 * AllowMultiple lets one field carry several of these, and Parent is left unset by both
 * constructors.
 */
using System;
using System.ComponentModel;
using PropertyGrid.Interfaces;
using PropertyGrid.Models;

namespace PropertyGrid.Atributes
{
    /// <summary>
    /// Validation attribute is attached to the property item in order to pass information such as min and
    /// max values for NumericUpDownItem, or validator class instance for UnitTextBoxGridItem.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true, Inherited = false)]
    public sealed class ValidateAttribute : Attribute
    {
        public ValidateAttribute(object minValue, object value, object maxValue, [Localizable(false)] string errorMessage, Type type)
        {
            // The type is checked before it is created, so a wrong validator fails with an
            // ArgumentException rather than an invalid cast.
            if (!typeof(IValidationClass).IsAssignableFrom(type))
            {
                throw new ArgumentException("Validator is not IValidationClass! This is not possible!");
            }

            IValidationClass validationClass = (IValidationClass)Activator.CreateInstance(type);

            if (validationClass == null)
            {
                throw new ArgumentException("Validator is null! This is not possible!");
            }

            // Each bound is cast to IComparable; null passes through, while a non-null value that
            // does not implement it throws InvalidCastException.
            this.MinValue = (IComparable)minValue;
            this.Value = (IComparable)value;
            this.MaxValue = (IComparable)maxValue;
            this.ErrorMessage = errorMessage;
            this.ValidationClass = validationClass;
        }

        public ValidateAttribute(Type type)
        {
            // Here every setting, including the validator instance, is copied from an
            // IPredefinedValidator created from the type; a type that does not implement it fails
            // at this cast.
            var obj = (IPredefinedValidator)Activator.CreateInstance(type);

            if (obj == null)
            {
                throw new ArgumentException("Validator is null! This is not possible!");
            }

            this.MinValue = obj.MinValue;
            this.Value = obj.Value;
            this.MaxValue = obj.MaxValue;
            this.ErrorMessage = obj.ErrorMessage;
            this.ValidationClass = obj.ValidationClass;
        }

        public string ErrorMessage { get; set; }

        public IComparable MaxValue { get; set; }

        public IComparable MinValue { get; set; }

        public PropertyItem Parent { get; set; }

        public IValidationClass ValidationClass { get; }

        public IComparable Value { get; }
    }
}
