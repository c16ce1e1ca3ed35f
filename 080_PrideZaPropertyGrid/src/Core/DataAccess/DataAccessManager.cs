/*
 * Maps each data type to the properties exposed for it and routes reads and writes of a property
 * to the cached wrapper that listed it. List must run for an instance's data type before Get or
 * Set on it, because only BuildProperties fills the wrapper lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Core.DataAccess;

internal class DataAccessManager
{
    private readonly DataTypeConverterManager _dataTypeConverter;

    private readonly DataAccessSelectorDispatcher _selectorDispatcher;

    private readonly Dictionary<DataType, List<Property>> _properties = new();

    private readonly Dictionary<(DataType Type, Property Property), CachedDataWrapper> _targetWrappers = new();

    internal DataAccessManager(DataAccessSelectorDispatcher selectorDispatcher, DataTypeConverterManager dataTypeConverter)
    {
        _selectorDispatcher = selectorDispatcher;
        _dataTypeConverter = dataTypeConverter;
    }

    internal IReadOnlyCollection<Property> List(IDataAccessContext context, DataType type)
    {
        return GetOrBuildProperties(context, type);
    }

    internal object? Get(IDataAccessContext context, object instance, Property property)
    {
        return GetWrapper(instance, property).Get(context, instance, property);
    }

    internal SetResult Set(IDataAccessContext context, object instance, Property property, object? value)
    {
        return GetWrapper(instance, property).Set(context, instance, property, value);
    }

    /// <summary>
    /// Resolves the instance's DataType through the converter and throws ArgumentException when
    /// that pair was never registered, for example a property not listed for the type or a type
    /// never passed to List.
    /// </summary>
    private CachedDataWrapper GetWrapper(object obj, Property property)
    {
        var type = _dataTypeConverter.Convert(obj);

        if (!_targetWrappers.TryGetValue((type, property), out var wrapper))
        {
            throw new ArgumentException($"No data access set up for the property. Property: {property}");
        }

        return wrapper;
    }

    private List<Property> GetOrBuildProperties(IDataAccessContext context, DataType type)
    {
        if (_properties.TryGetValue(type, out var properties))
        {
            return properties;
        }

        return BuildProperties(context, type);
    }

    /// <summary>
    /// Every listed property is appended, duplicates included, but the first wrapper to list a
    /// property owns it: if A lists X and Y, then B lists Y and Z, the list is X, Y, Y, Z and Y
    /// goes through A.
    /// </summary>
    private List<Property> BuildProperties(IDataAccessContext context, DataType type)
    {
        var properties = new List<Property>();

        foreach (var wrapper in _selectorDispatcher.Get(type))
        {
            var selected = wrapper.List(context, type);
            properties.AddRange(selected);

            foreach (var property in selected)
            {
                if (!_targetWrappers.ContainsKey((type, property)))
                {
                    _targetWrappers.Add((type, property), wrapper);
                }
            }
        }

        // Cached even when empty, so the selectors are queried only once per type.
        _properties.Add(type, properties);

        return properties;
    }
}
