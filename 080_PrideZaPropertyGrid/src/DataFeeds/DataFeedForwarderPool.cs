/*
 * Caches one DataFeedForwarder per DataFeed key, each built on the manager's typed feed, and
 * destroys them all together.
 */
using System.Collections.Generic;
using System.Linq;
using PrideZa.PropertyGrid.Core.DataFeeds;

namespace PrideZa.PropertyGrid.DataFeeds;

internal class DataFeedForwarderPool
{
    private readonly DataFeedManager _dataFeedManager;
    private readonly Dictionary<DataFeed, object> _genDataFeeds = new();

    public DataFeedForwarderPool(DataFeedManager dataFeedManager)
    {
        _dataFeedManager = dataFeedManager;
    }

    internal void Destroy()
    {
        // GetDataFeed stores only DataFeedForwarder instances, so every cached value can be cast
        // to IDestroyable.
        foreach (var destroyable in _genDataFeeds.Values.Cast<IDestroyable>())
        {
            destroyable.Destroy();
        }

        _genDataFeeds.Clear();
    }

    internal IDataFeed<T> GetDataFeed<T>(DataFeed dataFeed)
    {
        // A cached forwarder is reused only if its element type is T. Otherwise a new one replaces
        // it in the map, and the replaced one is not destroyed.
        if (!_genDataFeeds.TryGetValue(dataFeed, out var dataFeedObj) || dataFeedObj is not DataFeedForwarder<T>
                dataFeedForwarder)
        {
            dataFeedForwarder = new DataFeedForwarder<T>(_dataFeedManager.GetDataFeed<T>(dataFeed));
            _genDataFeeds[dataFeed] = dataFeedForwarder;
        }

        return dataFeedForwarder;
    }
}
