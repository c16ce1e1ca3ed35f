/*
 * Record naming a data feed and its value type; equality compares both.
 */
using System;

namespace PrideZa.PropertyGrid.DataFeeds;

public record DataFeed(string Name, Type DataType);
