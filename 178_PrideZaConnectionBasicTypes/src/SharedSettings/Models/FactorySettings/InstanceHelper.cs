/*
 * Builds an object and replaces each public class-typed property, other than strings, with a fresh
 * instance from its parameterless constructor. It then recurses into each new object, so the whole
 * tree is populated.
 */
using System;
using System.Collections;
using System.Reflection;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;

public static class InstanceHelper
{
    public static T CreateInstanceWithNestedObjects<T>() where T : new()
    {
        T instance = new T();
        InitializeNestedObjects(instance);
        return instance;
    }

    private static void InitializeNestedObjects(object obj)
    {
        if (obj == null)
            throw new ArgumentNullException(nameof(obj));

        var properties = obj.GetType().GetProperties();

        foreach (var property in properties)
        {
            // Value types and strings keep their defaults, and any value a constructor already
            // assigned to a class property is overwritten.
            if (property.PropertyType.IsClass && property.PropertyType != typeof(string))
            {
                var nestedObj = Activator.CreateInstance(property.PropertyType);
                property.SetValue(obj, nestedObj);

                // Collections are created empty and not walked.
                if (!(nestedObj is IEnumerable))
                {
                    InitializeNestedObjects(nestedObj);
                }
            }
        }
    }
}
