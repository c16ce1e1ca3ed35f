using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.Mvvm.Messenger
{
	/// <summary>
	/// An event of the application that parts publish and others subscribe to, with a payload of
	/// type T. Subscribers are called in the order they subscribed, on the publishing thread.
	/// </summary>
	public class PubSubEvent<T>
	{
		private readonly List<Action<T>> subscribers = new List<Action<T>>();

		/// <summary>Subscribes; disposing the result unsubscribes.</summary>
		public IDisposable Subscribe(Action<T> action)
		{
			lock (subscribers)
			{
				subscribers.Add(action);
			}
			return new Subscription(() => Unsubscribe(action));
		}

		public void Unsubscribe(Action<T> action)
		{
			lock (subscribers)
			{
				subscribers.Remove(action);
			}
		}

		public void Publish(T payload)
		{
			Action<T>[] present;
			lock (subscribers)
			{
				present = subscribers.ToArray();
			}
			foreach (Action<T> action in present)
			{
				action(payload);
			}
		}

		private sealed class Subscription : IDisposable
		{
			private Action unsubscribe;

			public Subscription(Action unsubscribe)
			{
				this.unsubscribe = unsubscribe;
			}

			public void Dispose()
			{
				System.Threading.Interlocked.Exchange(ref unsubscribe, null)?.Invoke();
			}
		}
	}
}
