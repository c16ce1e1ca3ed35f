/*
 * Maintains the list of changed items. Opening, closing or creating a project empties it, saving
 * leaves it as is, and deletions append one Delete record per connection point.
 */
using PrideZa.Store.Actions;
using PrideZa.Store.States;
using Redux;
using System.Collections.Immutable;
using System.Linq;

namespace PrideZa.Store.Reducers
{
	internal static class ChangeLogReducer
	{
		public static ImmutableList<ChangedItemRecord> Invoke(ImmutableList<ChangedItemRecord> currentState, IAction action)
		{
			var newStated = currentState;
			switch (action)
			{
				case OpenProjectAction openProjectAction:
					newStated = currentState.Clear();
					break;

				case CloseProjectAction closeProjectAction:
					newStated = currentState.Clear();
					break;

				case CreateProjectAction createProjectAction:
					newStated = currentState.Clear();
					break;

				case SaveProjectAction _:
					break;

				case DeleteConnectionAction a:
					// Each id yields one record, so ids 3 and 7 append two records.
					newStated = currentState.AddRange(a.ConnectionPointId.Select(i => new ChangedItemRecord(SelectedItemType.ConnectionPoint, i, ChangeType.Delete)));
					break;

				case SetIsConfiguredAction a:
					if (!a.IsConfigured)
					{
						// Only items that are IConnectionPoint are recorded and other item types
						// are skipped. Setting IsConfigured to true adds nothing.
						var records = a.Items.OfType<GALVENO.StructModel.Structure.IConnectionPoint>().Select(i => new ChangedItemRecord(SelectedItemType.ConnectionPoint, i.Id, ChangeType.Delete));
						newStated = currentState.AddRange(records);
					}
					break;
			}
			return newStated;
		}
	}
}
