using System;
using System.Collections.Generic;
using System.Linq;
namespace PrideZa.PropertyGrid.Common;

/// <summary>
/// Extensions for <see cref="IPropertyServiceContext"/>
/// </summary>
public static class PropertyServiceContextExtension
{
    /// <summary>
    /// Filter <see cref="IPropertyServiceContext.Objects"/> as typed enumerable
    /// </summary>
    public static IEnumerable<T> GetObjects<T>(this IPropertyServiceContext context) => context.Objects.OfType<T>();

    /// <summary>
    /// Filter <see cref="IPropertyServiceContext.Objects"/> as typed enumerable and join with <see cref="IPropertyServiceContext.ObjectData" />
    /// </summary>
    public static IEnumerable<(object Target, ObjectData Data)> EnumerateObjects(this IPropertyServiceContext context)
    {
        // Pairs entries by index, so ObjectData must hold at least as many items as Objects. The
        // sequence is lazy and reads both lists while it is enumerated.
        for (var i = 0; i < context.Objects.Count; i++)
        {
            yield return (context.Objects[i], context.ObjectData[i]);
        }
    }

    /// <summary>
    /// Get property parameters for the given property
    /// </summary>
    /// <exception cref="ArgumentException"></exception>
    public static PropertyParameters GetParameters(this IPropertyServiceContext context, Property property)
    {
        // Lookup uses Property equality, so any Property with the same Id and ValueType finds the
        // state.
        if (context.Properties.TryGetValue(property, out var state))
        {
            return state.Parameters;
        }
        else
        {
            throw new ArgumentException($"Property {property} not found in the context");
        }
    }
}
