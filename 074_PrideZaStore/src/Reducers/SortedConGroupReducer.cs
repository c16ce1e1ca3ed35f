/*
 * Produces the grouped and sorted connection tree state. Every action receives a clone of the
 * current grouping state, and only SetConnectionGroupingAction rebuilds the tree through the sort
 * service.
 */
using PrideZa.Store.Actions;
using PrideZa.Store.ProjectItemsGrouping;
using PrideZa.Store.Services;
using PrideZa.Store.States;
using Redux;

namespace PrideZa.Store.Reducers
{
    public class SortedConGroupReducer
    {
        
        private readonly IConGroupSortService _conGroupSortService;
        public SortedConGroupReducer(IConGroupSortService conGroupSortService)
        {
            _conGroupSortService = conGroupSortService;
        }
        public SortedConGroupsState Invoke(IAction action, State state)
        {
            var newGroupState = state.SortedConGroupsState.Clone();
            

            if (action is SetConnectionGroupingAction setGroupAction)
            { 
                // Update grouping 
                newGroupState.ConnectionGrouping = setGroupAction.GroupingSetting ?? state.SortedConGroupsState.ConnectionGrouping;
                newGroupState.ConnectionSorting = setGroupAction.SortingSetting ?? state.SortedConGroupsState.ConnectionSorting;
                // A null setting in the action keeps the current one, so grouping or sorting can
                // be changed alone. The service builds groups from the whole state with the
                // resulting pair, and only its main group is stored.
                var result = _conGroupSortService.CreateSortedGroups(state, newGroupState.ConnectionGrouping, newGroupState.ConnectionSorting);

                newGroupState.MainConnectionGroup = result.MainConnectionGroup;
            }

            return newGroupState;
        }
    }
}
