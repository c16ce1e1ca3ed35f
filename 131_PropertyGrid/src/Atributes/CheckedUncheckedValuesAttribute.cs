/*
 * Field attribute carrying a single value, CheckedValue, which the constructor stores as passed
 * with no type check or conversion, so null or any boxed type is kept.
 */
using System;

namespace PropertyGrid.Atributes
{
    /// <summary>
    /// Attribute is used to specify the checked value.
    /// </summary>
#pragma warning disable SA1402 // File may only contain a single type
#pragma warning disable SA1649 // File name should match first type name
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class CheckedUncheckedValuesAttribute : Attribute
    {
        public CheckedUncheckedValuesAttribute(object checkedValue)
        {
            this.CheckedValue = checkedValue;
        }

        public object CheckedValue { get; }
    }
}
