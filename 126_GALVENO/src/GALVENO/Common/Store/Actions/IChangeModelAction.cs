using Redux;

namespace GALVENO.Common.Store.Actions
{
	/// <summary>
	/// Marks an action that changes the structural model; the non-conformities found for the old
	/// model are dropped when it is dispatched (see NonConformityReducer).
	/// </summary>
	public interface IChangeModelAction : IAction
	{
	}

	/// <summary>
	/// Marks an action that changes the reinforcement; handled like a model change by
	/// NonConformityReducer.
	/// </summary>
	public interface IReinforcementAction : IAction
	{
	}
}
