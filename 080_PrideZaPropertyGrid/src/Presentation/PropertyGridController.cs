/*
 * Rebuilds the grid layout each time the container reports a new set of properties. It stores the
 * result as CurrentLayout and pushes it to every live subscriber. Subscribers are held in a plain
 * list. Disposing a subscription only clears its observer, and the entry is removed during the
 * next notification.
 */
namespace PrideZa.PropertyGrid.Presentation
{
	using System;
	using System.Collections.Generic;
	using PrideZa.PropertyGrid.Common;
	using PrideZa.PropertyGrid.Core;
	using PrideZa.PropertyGrid.Core.Properties;
	using PrideZa.PropertyGrid.Presentation.Layout;
	using PrideZa.PropertyGrid.Utils;

	internal class PropertyGridController : IPropertyGridController, IObservable<LayoutRoot>
	{
		private readonly IConnector _connector;

		private readonly List<Subscription> _subscriptions = new List<Subscription>();

		internal PropertyGridController(
			IPropertyContainer container,
			IConnector connector,
			IPresenterBuilder presenterBuilder)
		{
			Ensure.NotNull(container, nameof(container));
			Ensure.NotNull(connector, nameof(connector));
			Ensure.NotNull(presenterBuilder, nameof(presenterBuilder));

			_connector = connector;

			// Subscribes before PresenterFactory is assigned, but OnPropertiesChanged only uses
			// _connector, which is already set at this point.
			container.Subscribe(OnPropertiesChanged);

			this.PresenterFactory = new PresenterFactory(connector, presenterBuilder);
		}

		public LayoutRoot? CurrentLayout { get; private set; }
		public IPresenterFactory PresenterFactory { get; }

		/// <summary>
		/// A new subscriber does not receive CurrentLayout. It sees only layouts built after it
		/// subscribed.
		/// </summary>
		public IDisposable Subscribe(IObserver<LayoutRoot> observer)
		{
			Ensure.NotNull(observer, nameof(observer));

			var subscription = new Subscription(observer);
			_subscriptions.Add(subscription);

			return subscription;
		}

		private void OnPropertiesChanged(IReadOnlyCollection<Property> properties)
		{
			var layout = LayoutBuilder.Build(_connector, properties);
			this.CurrentLayout = layout;
			this.Notify(layout);
		}

		/// <summary>
		/// Decrementing i after RemoveAt keeps the loop on the element that shifted into the
		/// removed slot. For example, with three subscriptions and the second one disposed, i goes
		/// 0, 1 (removed, back to 0), 1, so the third is still notified.
		/// </summary>
		private void Notify(LayoutRoot layout)
		{
			for (var i = 0; i < _subscriptions.Count; i++)
			{
				if (!_subscriptions[i].TryNotify(layout))
				{
					_subscriptions.RemoveAt(i--);
				}
			}
		}

		/// <summary>
		/// Disposing never calls OnCompleted. It only stops future notifications.
		/// </summary>
		private sealed class Subscription : IDisposable
		{
			private IObserver<LayoutRoot>? _observer;

			public Subscription(IObserver<LayoutRoot> observer)
			{
				_observer = observer;
			}

			public void Dispose()
			{
				_observer = null;
			}

			public bool TryNotify(LayoutRoot state)
			{
				if (_observer is not null)
				{
					_observer.OnNext(state);
					return true;
				}

				return false;
			}
		}
	}
}
