/*
 * Relays the part of the global state that belongs to one group, taking its starting value at
 * construction and forwarding later values only when they change.
 */
using System;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Core.Groups;

internal class GroupStore : RelayStore<State, GroupState>, IGroupStore, IObservable<GroupState>
{
    public IGroupActions Actions
    {
        get;
    }

    private readonly Group _group;

    internal GroupStore(Store store, Group group)
        : base(store)
    {
        InitState(store, group);

        _group = group;
        Actions = new GroupActions(store, this, group);
    }

    private void InitState(Store store, Group group)
    {
        // The group must already exist in the store's state; otherwise construction fails.
        if (!store.State.Groups.TryGetValue(group, out var state))
        {
            throw new InvalidOperationException();
        }

        this.State = state;
    }

    protected override void OnReceived(State state)
    {
        // A group that has been removed from the state closes this store instead of broadcasting.
        if (!state.Groups.TryGetValue(_group, out var groupState))
        {
            Close();
            return;
        }

        if (State == groupState)
        {
            return;
        }

        Broadcast(groupState);
    }
}
