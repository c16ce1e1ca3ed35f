namespace GALVENO.Common.Store.History
{
	/// <summary>
	/// The undo/redo history of a store's states: the root reducer adds each state worth going back
	/// to, and reads the last one added as the previous state.
	/// </summary>
	public interface IStateHistory<TState>
	{
		/// <summary>
		/// Number of states kept.
		/// </summary>
		int NumberOfHistoricalSteps { get; }

		/// <summary>
		/// Adds the state as the newest step.
		/// </summary>
		void Add(TState state);

		/// <summary>
		/// The step at the index, the oldest first.
		/// </summary>
		TState GetStepByIndex(int index);

		/// <summary>
		/// Forgets the steps before the newest: it becomes the only one to undo to.
		/// </summary>
		void ResetUndoRedo();
	}
}
