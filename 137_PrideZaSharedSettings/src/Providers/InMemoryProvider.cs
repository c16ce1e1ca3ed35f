/*
 * Keeps settings values in a dictionary for the lifetime of the instance and serves the provider
 * reads and writes without any storage behind it. A write merges into the dictionary. A read
 * returns values in the order of the requested keys, with null for absent keys. The async methods
 * do their work synchronously and return already completed tasks.
 */
using PrideZa.Diagnostics;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.SharedSettings.Providers;

public class InMemoryProvider : IProvider
{
    private static readonly IIdeaLogger ideaLogger =
        IdeaDiagnostics.GetLogger("sharedsettings.inmemoryprovider", loggerCreationOptions: LoggerCreationOptions.Singleton);

    /// <summary>
    /// True as soon as the dictionary holds any entry, whether it came from Write or from assigning
    /// SharedSettings directly.
    /// </summary>
    public bool AnyModified => SharedSettings.Any();

    public Dictionary<Key, object> SharedSettings { get; set; } = new();

    /// <summary>
    /// Keys in items overwrite existing entries and all other entries stay. An empty items leaves
    /// both the dictionary and AnyModified unchanged.
    /// </summary>
    public void Write(SortedDictionary<Key, object> items)
    {
        foreach (var item in items)
        {
            // Indexer assignment replaces an existing value where Add would throw on a duplicate
            // key.
            SharedSettings[item.Key] = item.Value;
        }
    }

    public Task WriteAsync(SortedDictionary<Key, object> items, CancellationToken cancellationToken = default)
    {
        ideaLogger.LogDebug("{Provider} writing async settings items {Count}", nameof(InMemoryProvider), items.Count);
        Write(items);
        return Task.CompletedTask;
    }

    public List<object> Fetch(SortedSet<KeyWithType> keys)
    {
        var list = new List<object>();

        foreach (var key in keys)
        {
            // A missing key yields null instead of being skipped, so the list has exactly one
            // entry per requested key, in the set's sorted order. Only key.Key is used for the
            // lookup and the type part is ignored.
            list.Add(SharedSettings.TryGetValue(key.Key, out var value) ? value : null);
        }

        return list;
    }

    public Task<List<object>> FetchAsync(SortedSet<KeyWithType> keys, CancellationToken cancellationToken = default)
    {
        ideaLogger.LogDebug("{Provider} fetching {Count} settings items by given keys", nameof(InMemoryProvider), keys.Count);
        var items = Fetch(keys);
        ideaLogger.LogDebug("{Provider} fetched {Count} items", nameof(InMemoryProvider), keys.Count);
        return Task.FromResult(items);
    }

    public SortedDictionary<Key, object> FetchAll()
    {
        return SharedSettings.ToSortedDictionary();
    }

    public Task<SortedDictionary<Key, object>> FetchAllAsync(CancellationToken cancellationToken = default)
    {
        return Task.FromResult(FetchAll());
    }
}
