/*
 * Lazily caches, per property, the getter, setter and value convertors that one IDataAccess hands
 * out, so each is fetched once and then reused. Get runs the cached getter and passes its result
 * through the get convertor. Set passes the incoming value through the set convertor before
 * calling the cached setter. Convertors come from the data access only when it also implements
 * IDataAccessConvertor; otherwise an identity function is cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Core.DataAccess;

internal class CachedDataWrapper
{
    private readonly IDataAccess _dataAccess;

    private readonly Dictionary<Property, Func<IDataAccessContext, object, object?>> _getters = new();

    private readonly Dictionary<Property, Func<IDataAccessContext, object, object, SetResult>> _setters = new();

    private readonly Dictionary<Property, Func<object?, object?>> _valueConvertorsToGet = new();

    private readonly Dictionary<Property, Func<object?, object?>> _valueConvertorsToSet = new();

    internal CachedDataWrapper(IDataAccess dataAccess)
    {
        _dataAccess = dataAccess;
    }

    public IReadOnlyCollection<Property> List(IDataAccessContext context, DataType type) => _dataAccess.List(context, type);

    public object? Get(IDataAccessContext context, object instance, Property property)
    {
        // The convertor is cached before the getter is fetched, so if _dataAccess.Get throws, only
        // the convertor stays cached and the getter is requested again on the next call.
        if (!_valueConvertorsToGet.TryGetValue(property, out var convertorToGet))
        {
            convertorToGet = obj => obj;

            if (_dataAccess is IDataAccessConvertor convertor)
            {
                convertorToGet = convertor.GetGetterConvertor(property);
            }

            _valueConvertorsToGet.Add(property, convertorToGet);
        }

        if (!_getters.TryGetValue(property, out var getter))
        {
            getter = _dataAccess.Get(property);
            _getters.Add(property, getter);
        }

        return convertorToGet(getter(context, instance));
    }

    /// <summary>
    /// Mirrors Get, but conversion happens on the way in: the value is converted first and the
    /// setter's SetResult is returned as is.
    /// </summary>
    public SetResult Set(IDataAccessContext context, object instance, Property property, object? value)
    {
        if (!_valueConvertorsToSet.TryGetValue(property, out var convertorToSet))
        {
            convertorToSet = obj => obj;

            if (_dataAccess is IDataAccessConvertor convertor)
            {
                convertorToSet = convertor.GetSetterConvertor(property);
            }

            _valueConvertorsToSet.Add(property, convertorToSet);
        }

        if (!_setters.TryGetValue(property, out var setter))
        {
            setter = _dataAccess.Set(property);
            _setters.Add(property, setter);
        }

        return setter(context, instance, convertorToSet(value));
    }
}
