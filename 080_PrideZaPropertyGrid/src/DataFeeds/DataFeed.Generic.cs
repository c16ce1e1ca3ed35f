/*
 * Typed shorthand for a feed descriptor whose DataType is taken from TData.
 */
namespace PrideZa.PropertyGrid.DataFeeds;

public record DataFeed<TData>(string Name) : DataFeed(Name, typeof(TData));
