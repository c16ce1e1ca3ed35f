using System;
using System.Threading.Tasks;

namespace Redux;

/// <summary>
/// Extension for Dispatch method of the IStore.
/// </summary>
public static class StoreExtensions
{
	/// <summary>
	/// Dispatch an asynchronous method.
	/// </summary>
	/// <typeparam name="TState">A type of the state.</typeparam>
	/// <param name="store">A store.</param>
	/// <param name="actionsCreator">An action creators.</param>
	public static async Task Dispatch<TState>(this IStore<TState> store, AsyncActionsCreator<TState> actionsCreator)
	{
		// The creator receives the store itself, so it may dispatch any number of actions; the
		// returned task completes only when the creator's task does.
		await actionsCreator(store);
	}
}
