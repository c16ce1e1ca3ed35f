/*
 * Serves a fixed default settings tree, supplied by a subclass through TreeData, as read-only
 * key/value data. FetchAll builds the keys for TRoot, flattens the tree into values and pairs them
 * by position. Fetch runs FetchAll on every call and picks the requested keys out of the result,
 * returning null for unknown keys. The async forms complete immediately.
 */
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.SharedSettings.Providers;

public abstract class UnitSystemFactoryProvider<TRoot> : IReadOnlyProvider
    where TRoot : IRoot, new()
{
    private readonly IKeyBuilder keyBuilder;
    private readonly IValuesToObjectTreeConverter valuesToObjectTreeConverter;

    protected UnitSystemFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
    {
        this.keyBuilder = keyBuilder;
        this.valuesToObjectTreeConverter = valuesToObjectTreeConverter;
    }

    protected abstract TRoot TreeData { get; }

    public List<object> Fetch(SortedSet<KeyWithType> keys)
    {
        // The whole tree is rebuilt and flattened on each Fetch, even when only one key is
        // requested.
        SortedDictionary<Key, object> allItems = FetchAll();
        // Keeps one entry per requested key, in the set's order; only key.Key is compared, and the
        // type part plays no role.
        return keys.Select(key => !allItems.ContainsKey(key.Key) ? null : allItems[key.Key])
            .ToList();
    }

    public Task<List<object>> FetchAsync(SortedSet<KeyWithType> keys, CancellationToken cancellationToken = default)
    {
        return Task.FromResult(Fetch(keys));
    }

    public SortedDictionary<Key, object> FetchAll()
    {
        SortedSet<Key> keys = keyBuilder.BuildKeys<TRoot, TRoot>(root => root);
        IEnumerable<object> valuesTree = valuesToObjectTreeConverter.ConvertBack(TreeData);
        // Zip pairs keys and values by position and stops at the shorter sequence. If the builder
        // and converter disagree on order or count, values land on the wrong keys or are dropped,
        // with no error.
        return keys.Zip(valuesTree, (key, value) => new KeyValuePair<Key, object>(key, value)).ToSortedDictionary();
    }

    public Task<SortedDictionary<Key, object>> FetchAllAsync(CancellationToken cancellationToken = default)
    {
        return Task.FromResult(FetchAll());
    }
}
