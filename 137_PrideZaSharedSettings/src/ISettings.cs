using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.SharedSettings
{
	/// <summary>
	/// Typed access to one settings tree: reads a part of it (given by a call chain from the root)
	/// through the accessor's providers, writes it to a provider and tells subscribers.
	/// </summary>
	public interface ISettings<TRoot>
		where TRoot : IRoot, new()
	{
		T Fetch<T>(Expression<Func<TRoot, T>> callChain);

		Task<T> FetchAsync<T>(Expression<Func<TRoot, T>> callChain, CancellationToken cancellationToken = default);

		Task<bool> ExistsAsync<T>(Expression<Func<TRoot, T>> callChain, CancellationToken cancellationToken = default);

		void Write<T>(Expression<Func<TRoot, T>> callChain, T objectToSave, IWriteOnlyProvider provider);

		void Write<T>(SortedSet<Key> keys, object toSave, IWriteOnlyProvider provider);

		Task WriteAsync<T>(Expression<Func<TRoot, T>> callChain, T objectToSave, IWriteOnlyProvider provider, CancellationToken cancellationToken = default);

		Task WriteAsync(SortedSet<Key> keys, object toSave, IWriteOnlyProvider provider, CancellationToken cancellationToken = default);

		void Subscribe<T>(Expression<Func<TRoot, T>> callChain, Action action, object subscriptionId = null);

		void Unsubscribe(object subscriptionId);

		TProvider GetProvider<TProvider>()
			where TProvider : IReadOnlyProvider;
	}
}
