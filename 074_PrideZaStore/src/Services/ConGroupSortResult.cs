/*
 * Holds the root group produced by sorting and grouping connections.
 */
using PrideZa.Store.ProjectItemsGrouping;

namespace PrideZa.Store.Services;

public class ConGroupSortResult
{
    public SortedConGroup MainConnectionGroup { get; set; }
}
