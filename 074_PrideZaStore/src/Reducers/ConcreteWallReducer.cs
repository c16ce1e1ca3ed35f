/*
 * Keeps per-wall state flags, keyed by wall id, in step with the concrete walls in storage.
 * Opening or creating a project and adding walls register ids, and deletions drop them. A
 * modification marks the entry dirty and configured.
 */
using GALVENO.StructModel.Structure;
using PrideZa.Store.Actions;
using PrideZa.Store.States;
using Redux;
using System.Collections.Immutable;
using System.Linq;

namespace PrideZa.Store.Reducers
{
	internal static class ConcreteWallReducer
	{
		internal static ConcreteWallStates Invoke(IAction action, State state)
		{
			var e = state.ConcreteWalls;
			var newItems = e.Items;
			switch (action)
			{
				case OpenProjectAction _:
				case CreateProjectAction _:
					newItems = AddItems(state, newItems);
					break;

				case AddConcreteWallAction:
					// Registers only ids missing from the dictionary, so walls already tracked
					// keep their flags.
					newItems = AddNewItems(state, newItems);
					break;

				case DeleteConcreteWallAction a:
					newItems = RemoveItems(newItems, a);
					break;

				case ConcreteWallModifiedAction a:
					var id = a.Item.Id;
					// The indexer throws if the modified wall's id was never registered.
					var old = e.Items[id];
					newItems = newItems.SetItem(id, old.WithIsDirty(true).WithConfigured(true));
					break;
			}

			return e.WithItems(newItems);
		}

		private static ImmutableDictionary<int, ConcreteWallState> RemoveItems(ImmutableDictionary<int, ConcreteWallState> newItems, DeleteConcreteWallAction deleteConcreteWallAction)
		{
			foreach (var selectedItem in deleteConcreteWallAction.ConcreteWallId)
			{
				// Removing an id that is not present leaves the dictionary unchanged.
				newItems = newItems.Remove(selectedItem);
			}

			return newItems;
		}

		private static ImmutableDictionary<int, ConcreteWallState> AddItems(State state, ImmutableDictionary<int, ConcreteWallState> newItems)
		{
			// With no walls in storage the dictionary is returned as is.
			if (state.Storage.ConcreteWalls == null)
			{
				return newItems;
			}

			var ids = state.Storage.ConcreteWalls.Select(x => x.Value.Id).ToArray();
			foreach (var id in ids)
			{
				// ImmutableDictionary.Add throws for an id already held with a different value, so
				// this path expects no prior entries for storage ids.
				newItems = newItems.Add(id, new ConcreteWallState(false, false));
			}

			return newItems;
		}

		private static ImmutableDictionary<int, ConcreteWallState> AddNewItems(State state, ImmutableDictionary<int, ConcreteWallState> newItems)
		{
			var ids = state.Storage.ConcreteWalls.Select(x => x.Value.Id).ToArray();
			foreach (var id in ids)
			{
				if (!newItems.ContainsKey(id))
				{
					newItems = newItems.Add(id, new ConcreteWallState(false, false));
				}
			}

			return newItems;
		}

		internal static ConcreteWallStates SetAllNotDirty(ConcreteWallStates state)
		{
			var newItems = state.Items;
			foreach (var item in state.Items)
			{
				// Each entry is rewritten through WithIsDirty(false). Enumerating state.Items
				// while reassigning newItems works because both are immutable.
				newItems = newItems.SetItem(item.Key, item.Value.WithIsDirty(false));
			}
            return state.WithItems(newItems);
		}
	}
}
