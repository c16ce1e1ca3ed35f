/*
 * Computes the next issue list from the current list and an action, returning a new immutable list
 * rather than changing the old one.
 */
using System.Collections.Immutable;
using System.Linq;
using GALVENO.Common.Store.Actions;
using GALVENO.Services.NonConformity;
using Redux;

namespace GALVENO.Common.Store.Reducers;

public static class NonConformityReducer
{
	public static ImmutableList<INonConformityIssue> Invoke(ImmutableList<INonConformityIssue> state, IAction action) =>
		action switch
		{
			AddNonConformityAction nc				=> state.AddRange(nc.NonConformities),
			IReinforcementAction or IChangeModelAction
				=> state.Where(n => n is IScopedLifetimeNonConformityIssue).ToImmutableList(),
			ClearNonConformityAction				=> state.Clear(),
			ReplaceNonConformityAction r		=> r.NonConformities.ToImmutableList(),
			_ => state,
		};
}
