using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Common;

/// <summary>
/// Runtime value of a property on workspace data
/// </summary>
public abstract class PropertyValue
{
    /// <summary>
    /// Is property value dependant on more values?
    /// </summary>
    public abstract bool IsSingleValue {get;}

    /// <summary>
    /// Is property value is mixed
    /// <remarks>
    /// Value is mixed when all values are not the same. If multiple controls selected all properties have to be mixed values.
    /// </remarks> 
    /// </summary>
    public abstract bool IsMixedValues { get; }

    /// <summary>
    /// Data type
    /// </summary>
    public abstract Type DataType { get; }
    
    /// <summary>
    /// Runtime object value
    /// </summary>
    public abstract IReadOnlyList<object> ObjectValues { get; }

    /// <summary>
    /// Builds PropertyValue&lt;presentedValueType&gt; by reflection. The constructor is picked by
    /// the runtime type of the argument.
    /// </summary>
    public static PropertyValue Create(Property property, System.Type presentedValueType, object value)
    {
        // Exceptions from the constructor surface wrapped in TargetInvocationException.
        return (PropertyValue) Activator.CreateInstance(typeof(PropertyValue<>).MakeGenericType(presentedValueType), value)!;
    }
    
    public static PropertyValue Create(Property property, System.Type presentedValueType, IEnumerable<object> values)
    {
        return (PropertyValue) Activator.CreateInstance(typeof(PropertyValue<>).MakeGenericType(presentedValueType), values)!;
    }
    
    /// <summary>
    /// Cast the property value to a typed version
    /// </summary>
    /// <typeparam name="T">Type expected by the controller</typeparam>
    /// <exception cref="InvalidCastException"></exception>
    public PropertyValue<T> ToTyped<T>()
    {
        // When the type already matches, this same instance is returned rather than a copy.
        if (typeof(T) == DataType)
        {
            return (PropertyValue<T>)(object)this;
        }

        // Otherwise a new typed value is built from the object values, and any conversion is left
        // to that constructor.
        return new PropertyValue<T>(this.ObjectValues);
    }
}
