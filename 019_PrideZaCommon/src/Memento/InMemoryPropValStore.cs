/*
 * Saves and restores property values of objects in a thread-safe dictionary held by this instance,
 * keyed by the object's runtime type name and the property name. Store reads the current value by
 * reflection and overwrites any earlier entry. TryLoad writes a saved value back into the property
 * only when an entry exists. Both accept only string or value-type properties and throw for
 * anything else.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace PrideZa.Common.Memento
{
    /// <summary>
    /// <see cref="IPropValueStore"/> implementation that stores values in memory
    /// </summary>
    public class InMemoryPropValStore : IPropValueStore
    {
        private ConcurrentDictionary<string, object?> values;
        private ConcurrentDictionary<string, object?> Values 
        {
            get
            {
                return values;
            }
            set
            {
                values = value;
            }
        }

        /// <summary>
        /// Constructor of the <see cref="InMemoryPropValStore"/>.
        /// </summary>
        public InMemoryPropValStore()
        {
            values = new ConcurrentDictionary<string, object?>();
        }

        /// <inheritdoc/>
        public void Store(object instance, PropertyInfo property)
        {
            ValidatePropType(property);
            string key = GetKey(instance, property);
            object? value = property.GetValue(instance);
            
            Values[key] = value;
        }

        private static void ValidatePropType(PropertyInfo property)
        {
            Type targetPropType = property.PropertyType;
            // String is allowed even though it is a reference type; any other class, interface or
            // array property throws.
            if (targetPropType != typeof(string) && !targetPropType.IsValueType)
            {
                throw new NotImplementedException("Storing of value types is supported");
            }
        }

        /// <inheritdoc/>
        public bool TryLoad(object instance, PropertyInfo property, out object? value)
        {
            ValidatePropType(property);
            string key = GetKey(instance, property);
            var oldValue = property.GetValue(instance);
            var hasValue = Values.TryGetValue(key, out value);
            if (hasValue)
            {
                property.SetValue(instance, value);
            }
            return hasValue;
        }

        private static string GetKey(object instance, PropertyInfo property)
        {
            Type objType = instance.GetType();
            // The key ignores which instance is passed, so all objects of one runtime type share
            // one slot per property. For example, two objects of type Foo storing Name both write
            // "Foo.Name", and the later call wins.
            string key = $"{objType}.{property.Name}";

            return key;
        }
    }
}
