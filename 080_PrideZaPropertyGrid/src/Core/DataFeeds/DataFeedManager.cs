/*
 * Keeps one feed per DataFeed key, stored untyped and checked against the requested element type
 * when it is retrieved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.PropertyGrid.DataFeeds;

namespace PrideZa.PropertyGrid.Core.DataFeeds;

internal class DataFeedManager
{
    private readonly Dictionary<DataFeed, object> _genDataFeeds = new();

    internal void Register<T>(DataFeed dataFeed, IDataFeed<T> feed)
    {
        // Dictionary.Add throws when the key is already registered.
        _genDataFeeds.Add(dataFeed, feed);
    }

    internal IDataFeed<T> GetDataFeed<T>(DataFeed dataFeed)
    {
        // A feed registered with another type argument fails the same way as a missing one.
        if (!_genDataFeeds.TryGetValue(dataFeed, out var genFeed) || genFeed is not IDataFeed<T> feed)
        {
            throw new ArgumentException($"Data feed '{dataFeed}' not found.");
        }

        return feed;
    }
}
