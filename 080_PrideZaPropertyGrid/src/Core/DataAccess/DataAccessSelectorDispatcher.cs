/*
 * Collects data accesses from the registered selectors in registration order and wraps each one in
 * a CachedDataWrapper shared by every request for that same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Core.DataAccess;

internal class DataAccessSelectorDispatcher
{
    private readonly List<IDataAccessSelector> _selectors = new();

    private readonly ConditionalWeakTable<IDataAccess, CachedDataWrapper> _wrappers = new();

    internal void Register(IDataAccessSelector selector)
    {
        _selectors.Add(selector);
    }

    internal IEnumerable<CachedDataWrapper> Get(DataType type)
    {
        // Deferred: the selectors are queried only when the result is enumerated.
        return _selectors.SelectMany(x => x.Get(type)).Select(GetCachedWrapper);
    }

    private CachedDataWrapper GetCachedWrapper(IDataAccess dataAccess)
    {
        // ConditionalWeakTable keys by reference and holds keys weakly, so a wrapper lives only as
        // long as its data access.
        return _wrappers.GetValue(dataAccess, x => new CachedDataWrapper(x));
    }
}
