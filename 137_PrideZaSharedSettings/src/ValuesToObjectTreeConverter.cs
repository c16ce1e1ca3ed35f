/*
 * Maps between an object tree and a flat sequence of leaf values, walking public properties
 * depth-first in an order fixed by their key parts. Convert consumes values from the sequence to
 * fill a new tree, and ConvertBack yields them from an existing tree in the same order. The two
 * are inverses as long as the sequence lines up with that order.
 */
using PrideZa.SharedSettings.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PrideZa.SharedSettings;

public class ValuesToObjectTreeConverter : IValuesToObjectTreeConverter
{
    private readonly Services.IConvertersProvider convertersProvider;
    public ValuesToObjectTreeConverter(Services.IConvertersProvider convertersProvider)
    {
        this.convertersProvider = convertersProvider;
    }

    public T Convert<T>(IEnumerable<object> settingsValues) => (T)Convert(typeof(T), settingsValues.GetEnumerator());

    private object Convert(Type typeToBuild, IEnumerator<object> valuesEnumerator)
    {
        if (convertersProvider.IsFinalType(typeToBuild))
        {
            // One value is taken per leaf. The bool from MoveNext is not checked, so the sequence
            // must hold at least as many values as the tree has leaves.
            valuesEnumerator.MoveNext();
            return valuesEnumerator.Current;
        }
        else
        {
            // Each non-final type needs a public parameterless constructor.
            var currentInstance = Activator.CreateInstance(typeToBuild);
            var sortedPublicProperties = GetPublicPropertiesOrderedByName(typeToBuild);
            foreach (var property in sortedPublicProperties)
            {
                var childInstance = Convert(property.PropertyType, valuesEnumerator);
                property.SetValue(currentInstance, childInstance);
            }

            return currentInstance;
        }
    }

    public IEnumerable<object> ConvertBack(object objectTree)
    {
        Type objectTreeType = objectTree.GetType();
        if (convertersProvider.IsFinalType(objectTreeType))
        {
            yield return objectTree;
        }
        else
        {
            var sortedPublicProperties = GetPublicPropertiesOrderedByName(objectTreeType);
            foreach (var property in sortedPublicProperties)
            {
                var values = ConvertBack(property.GetValue(objectTree));
                foreach (var childValue in values)
                {
                    yield return childValue;
                }
            }
        }
    }

    /// <summary>
    /// Ordinal comparison of the joined key parts keeps the order independent of culture, with
    /// uppercase letters sorting before lowercase; for properties whose key parts join to "Angle"
    /// and "Force", Angle comes first.
    /// </summary>
    private static IEnumerable<PropertyInfo> GetPublicPropertiesOrderedByName(Type objectTreeType)
            => objectTreeType
                .GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .OrderBy(property =>
                {
                    IEnumerable<string> keyParts = PropertyKeyPartsGenerator.GetKeyPartsOfProperty(property);
                    return string.Join("", keyParts);
                }, StringComparer.Ordinal);
}
