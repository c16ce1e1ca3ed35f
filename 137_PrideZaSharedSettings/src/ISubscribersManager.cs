using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.SharedSettings
{
	/// <summary>
	/// Keeps the actions to run when settings under given keys are written.
	/// </summary>
	public interface ISubscribersManager
	{
		void Subscribe<TRoot, T>(Expression<Func<TRoot, T>> callChain, Action action, object subscriptionId = null)
			where TRoot : IRoot, new();

		void Unsubscribe(object subscriptionId);

		/// <summary>
		/// Runs the actions of the subscribers to any of the written keys.
		/// </summary>
		void Trigger(ICollection<Key> keys, IWriteOnlyProvider provider);
	}
}
