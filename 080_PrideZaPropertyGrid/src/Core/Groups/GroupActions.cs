/*
 * Turns collapse requests for one group into store actions, dispatching only when the requested
 * value differs from the group's current state, so repeated calls add no actions.
 */
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Core.Groups;

internal class GroupActions : IGroupActions
{
    private readonly Store _store;
    private readonly GroupStore _groupStore;
    private readonly Group _group;

    public GroupActions(Store store, GroupStore groupStore, Group group)
    {
        _store = store;
        _groupStore = groupStore;
        _group = group;
    }

    public void SetCollapsed(bool isCollapsed)
    {
        if (_groupStore.State.IsCollapsed == isCollapsed)
        {
            return;
        }

        _store.Dispatch(new GroupCollapsedChangedAction(_group, isCollapsed));
    }
}
