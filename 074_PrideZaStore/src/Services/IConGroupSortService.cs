/*
 * Builds sorted connection groups from State for one grouping option and one sorting option.
 */
using PrideZa.Store.ProjectItemsGrouping;
using PrideZa.Store.States;

namespace PrideZa.Store.Services
{
    public interface IConGroupSortService
    {
        ConGroupSortResult CreateSortedGroups(State state, ConnectionGroupingOptions groupingOptions, ConnectionSortingOptions sortingOptions);

    }
}
