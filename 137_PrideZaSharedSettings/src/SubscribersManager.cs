/*
 * Keeps a thread-safe registry of callbacks, each stored under a subscription id with the keys
 * built from its call chain. Subscribe and Unsubscribe add and remove entries, and a duplicate or
 * unknown id throws InvalidOperationException. Trigger runs every callback whose keys overlap the
 * written keys, except when the writer is a WindowUnsavedChangesProvider.
 */
using PrideZa.SharedSettings.Providers;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace PrideZa.SharedSettings
{
	public class SubscribersManager : ISubscribersManager
	{
		private readonly IKeyBuilder keyBuilder;
		private readonly ConcurrentDictionary<object, Subscriber> subscribers = new ConcurrentDictionary<object, Subscriber>();

		public SubscribersManager(IKeyBuilder keyBuilder)
		{
			this.keyBuilder = keyBuilder;
		}

		public void Subscribe<TRoot, T>(Expression<Func<TRoot, T>> callChain, Action action, object subscriptionId = null)
			where TRoot : Models.IRoot, new()
		{
			var keys = keyBuilder.BuildKeys(callChain);

			if (subscriptionId == null)
			{
				// A new Guid is unique, so subscriptions made without an id do not collide in
				// TryAdd.
				subscriptionId = Guid.NewGuid();
			}

			var added = subscribers.TryAdd(subscriptionId, new Subscriber()
			{
				Keys = keys,
				Action = action
			});

			if (!added)
			{
				throw new InvalidOperationException("This subscribe ID has already been registered");
			}
		}

		public void Unsubscribe(object subscriptionId)
		{
			var removed = subscribers.TryRemove(subscriptionId, out Subscriber _);
			if (!removed)
			{
				throw new InvalidOperationException("The subscribe ID cannot be unregistered because it was not registered");
			}
		}

        /// <inheritdoc cref="ISubscribersManager.Trigger" />
        public void Trigger(ICollection<Models.Key> keys, IWriteOnlyProvider provider)
        {
            // ConcurrentDictionary.Values is a snapshot, so callbacks may subscribe or unsubscribe
            // without disturbing this loop.
            foreach (var subscriber in subscribers.Values)
            {
                // If the subscriber has keys {A,B} and the written keys are {B,C}, they share B,
                // so the action runs once.
                if (subscriber.Keys.Intersect(keys).Any() && provider.GetType() != typeof(Providers.WindowUnsavedChangesProvider))
                {
                    subscriber.Action.Invoke();
                }
            }
        }

        private class Subscriber
		{
			public SortedSet<Models.Key> Keys { get; set; }

			public Action Action { get; set; }
		}
	}
}
