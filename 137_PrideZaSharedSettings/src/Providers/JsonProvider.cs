/*
 * Keeps all settings as a single JSON string in JsonContent and leaves the format to the
 * serializer service. Write replaces the whole string with the serialized items, so keys absent
 * from a later write disappear. Every fetch deserializes the current string again. The async
 * methods wrap the synchronous ones and complete immediately.
 */
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PrideZa.SharedSettings.Providers;

public class JsonProvider : IProvider
{
    private readonly ISerializerService serializerService;

    /// <summary>
    /// The provider's only state: Write replaces it and every fetch reads it.
    /// </summary>
    public string JsonContent { get; set; }

    public JsonProvider(ISerializerService serializerService)
    {
        this.serializerService = serializerService;
    }

    public List<object> Fetch(SortedSet<KeyWithType> keys)
    {
        // The selector returns each value unchanged and ignores its key, so how keys are matched
        // and what comes back for a missing key is decided by the serializer service.
        return serializerService.Deserialize<object>(JsonContent, keys, (key, value) => value).ToList();
    }

    public Task<List<object>> FetchAsync(SortedSet<KeyWithType> keys, CancellationToken cancellationToken = default)
    {
        return Task.FromResult(Fetch(keys));
    }

    public SortedDictionary<Key, object> FetchAll()
    {
        // Pairs each deserialized key with its value, so the sorted dictionary holds everything
        // present in the JSON.
        var keyValues = serializerService.Deserialize<KeyValuePair<Key, object>>(JsonContent, (key, value) => new KeyValuePair<Key, object>(key, value));

        return keyValues.ToSortedDictionary();
    }

    public Task<SortedDictionary<Key, object>> FetchAllAsync(CancellationToken cancellationToken = default)
    {
        return Task.FromResult(FetchAll());
    }

    public void Write(SortedDictionary<Key, object> items)
    {
        JsonContent = serializerService.Serialize(items);
    }

    public Task WriteAsync(SortedDictionary<Key, object> items, CancellationToken cancellationToken = default)
    {
        Write(items);
        return Task.CompletedTask;
    }
}
