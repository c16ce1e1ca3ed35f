/*
 * Base class for data access over instances of TType. Subclasses supply the property list, typed
 * getters and setters, and value convertors. The base adapts them to the object-typed
 * IDataAccessConvertor contract. Get and Set look up the typed accessor once per property and
 * return a wrapper that type-checks the instance on each call.
 */
using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.DataAccess;

public abstract class AbstractDataAccess<TType> : IDataAccessConvertor
{
    public bool CanHandle(DataType type)
    {
        if (type is not TypedDataType typedDataType)
        {
            return false;
        }

        // Example: with TType = Stream, a TypedDataType for MemoryStream matches, but one for
        // string does not. Any DataType other than TypedDataType is refused.
        return typeof(TType).IsAssignableFrom(typedDataType.Type);
    }

    public IReadOnlyCollection<Property> List(IDataAccessContext context, DataType type)
    {
        // The type argument is ignored, so the list depends only on the context.
        return GetProperties(context);
    }

    public Func<IDataAccessContext, object, object> Get(Property property)
    {
        // GetGetter runs once, when the wrapper is built, not on every read.
        var getter = GetGetter(property);
        return (context, instance) =>
        {
            if (instance is TType ft)
            {
                return getter(context, ft);
            }

            // A null instance fails the type test too, so it throws here rather than reaching the
            // getter.
            throw new ArgumentException($"Instance is not of type {typeof(TType)}");
        };
    }

    public Func<IDataAccessContext, object, object, SetResult> Set(Property property)
    {
        var setter = GetSetter(property);
        return (context, instance, value) =>
        {
            if (instance is TType ft)
            {
                return setter(context, ft, value);
            }

            throw new ArgumentException($"Instance is not of type {typeof(TType)}");
        };
    }

    public Func<object, object> GetGetterConvertor(Property property)
    {
        return GetValueConvertorToGet(property);
    }

    public Func<object, object> GetSetterConvertor(Property property)
    {
        return GetValueConvertorToSet(property);
    }

    public abstract IReadOnlyCollection<Property> GetProperties(IDataAccessContext context);
    public abstract Func<IDataAccessContext, TType, object> GetGetter(Property property);
    public abstract Func<IDataAccessContext, TType, object, SetResult> GetSetter(Property property);
    public abstract Func<object, object> GetValueConvertorToGet(Property property);
    public abstract Func<object, object> GetValueConvertorToSet(Property property);
}
