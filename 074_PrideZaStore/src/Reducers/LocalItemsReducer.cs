/*
 * Replaces the local connection list with an immutable list built from the opened project's
 * connections. Every other action returns the list unchanged.
 */
using Redux;
using System.Collections.Immutable;

namespace PrideZa.Store.Reducers
{
    internal static class LocalItemsReducer
    {

        public static ImmutableList<States.NotContaineredItem> InvokeConnections(ImmutableList<States.NotContaineredItem> state, IAction action)
        {
            switch (action)
            {
                case Actions.OpenProjectAction conProjAction:
                    return ImmutableList.CreateRange(conProjAction.LocalConnections);
            }

            return state;
        }
    }
}
