/*
 * Field attribute that pairs a calculated-property definition object with the names of the
 * properties it is computed from; both are fixed when the attribute is constructed.
 */
using System;
using System.ComponentModel;
using PropertyGrid.Interfaces;

namespace PropertyGrid.Atributes
{
    /// <summary>
    /// Attribute is used to specify that decorated fiels is a calculated property.
    /// </summary>
#pragma warning disable SA1402 // File may only contain a single type
#pragma warning disable SA1649 // File name should match first type name
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class CalculatedPropertyAttribute : Attribute
    {
        public CalculatedPropertyAttribute(Type calculatedPropertyDefinition, [Localizable(false)] params string[] propertiesToCalculateFrom)
        {
            // The type must have a public parameterless constructor and implement
            // ICalculatedProperty, otherwise creation or the cast throws; each attribute instance
            // gets its own definition object.
            var calculatedProperty = (ICalculatedProperty)Activator.CreateInstance(calculatedPropertyDefinition);

            this.PropertiesToCalculateFrom = propertiesToCalculateFrom;
            this.Definition = calculatedProperty;
        }

        public ICalculatedProperty Definition { get; }

        public string[] PropertiesToCalculateFrom { get; }
    }
}
