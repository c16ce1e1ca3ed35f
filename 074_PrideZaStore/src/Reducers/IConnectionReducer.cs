/*
 * Computes the connections part of State from an action and the current and previous states.
 */
using Redux;
using PrideZa.Store.States;

namespace PrideZa.Store.Reducers
{
    public interface IConnectionReducer
    {
        ConnectionsState Invoke(IAction action, State state, State previousState);
        ConnectionsState SetAllNotDirtyState(ConnectionsState connections);
    }
}
