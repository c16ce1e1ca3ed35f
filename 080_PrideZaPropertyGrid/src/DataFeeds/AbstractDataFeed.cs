/*
 * Base for observable data feeds. Subscribers are kept in a shared list, and NotifyObservers
 * pushes a value to each one in subscription order. A disposed subscription stays in the list
 * until the next notification finds it and removes it.
 */
using System;
using System.Collections.Generic;

namespace PrideZa.PropertyGrid.DataFeeds;

public abstract class AbstractDataFeed<T> : IDataFeed<T>, IObservable<T>
{
	protected List<Subscription> Subscriptions { get; } = new List<Subscription>();

	public abstract T? GetValue();

	public IDisposable Subscribe(IObserver<T> observer)
	{
		Subscription subscription = new Subscription(observer);
		Subscriptions.Add(subscription);
		return subscription;
	}

	protected void NotifyObservers(T message)
	{
		for (int i = 0; i < Subscriptions.Count; i++)
		{
			// A false result means the subscription was disposed, so it is dropped here.
			// Decrementing i makes the loop look again at the entry that shifted into this index.
			if (!Subscriptions[i].TryNotify(message))
			{
				Subscriptions.RemoveAt(i);
				i--;
			}
		}
	}

	protected sealed class Subscription : IDisposable
	{
		private IObserver<T>? _observer;

		public Subscription(IObserver<T> observer)
		{
			_observer = observer;
		}

		public void Dispose()
		{
			_observer = null;
		}

		public bool TryNotify(T state)
		{
			if (_observer != null)
			{
				_observer.OnNext(state);
				return true;
			}
			return false;
		}
	}
}
