/*
 * Key-value bag scoped to one property change. Every accessor rejects an empty key through
 * Ensure.NotEmpty, and Set overwrites any value already stored under a key.
 */
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Core;

internal class PropertyChangeScope : IPropertyChangeScope
{
    private readonly Dictionary<string, object> _values = new();

    public object Get(string key, object defaultValue = null)
    {
        Ensure.NotEmpty(key, nameof(key));

        if (_values.TryGetValue(key, out var value))
        {
            return value;
        }

        // A missing key returns the caller's default, which is null if none is given. A stored
        // null is returned as null, not swapped for the default.
        return defaultValue;
    }

    public bool TryGet(string key, out object value)
    {
        Ensure.NotEmpty(key, nameof(key));
        return _values.TryGetValue(key, out value);
    }

    public void Set(string key, object value)
    {
        Ensure.NotEmpty(key, nameof(key));
        _values[key] = value;
    }
}
