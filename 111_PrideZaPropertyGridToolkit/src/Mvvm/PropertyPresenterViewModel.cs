/*
 * Base view model for one property-grid editor, driven by a store that it receives through
 * SetStore. Subclasses register data-feed callbacks with SubscribeToDataFeed, but these are only
 * factories that run inside Subscribe once a store exists. Feeds registered after SetStore
 * therefore stay inactive until SetStore is called again. Subscribe attaches the feeds first, then
 * the store's state stream, and then pushes the current state through OnStateInitialized. Changes
 * go out as actions dispatched to the store or as commands, and Destroy releases the subscriptions
 * before the subclass hook runs.
 */
using PrideZa.Mvvm.Vm;
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Presentation.Properties;
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Runtime.CompilerServices;

namespace PrideZa.PropertyGrid.Toolkit.Mvvm
{
	public abstract class PropertyPresenterViewModel<T> : BindableBase, IPropertyPresenterViewModel<T>, IDestroyable
	{
		/// <summary>
		/// Starts as Visible and is reset to Visible whenever a state has no Visibility parameter.
		/// </summary>
		private PGVisibility _pGVisibility = PGVisibilityHelper.Visible;

		private IDisposable _subscription;

		private readonly List<IDisposable> _dataFeedSubscriptions = new List<IDisposable>();

		/// <summary>
		/// Deferred subscription factories, one for each SubscribeToDataFeed call. Each invocation
		/// yields a disposable that is added to _dataFeedSubscriptions.
		/// </summary>
		private readonly List<Func<IDisposable>> _dataFeedSubscribe = new List<Func<IDisposable>>();

		protected IPropertyPresenterStore<T> Store { get; private set; }

		public PGVisibility PGVisibility
		{
			get
			{
				return _pGVisibility;
			}
			set
			{
				SetProperty(ref _pGVisibility, value);
			}
		}

		public void SetStore(IPropertyPresenterStore<T> store)
		{
			// A null store is rejected with an ArgumentException before any subscription is made.
			// A second call replaces the store and subscribes again.
			Store = store ?? throw new ArgumentException(nameof(store));
			Subscribe();
		}

		public void Destroy()
		{
			// Subscriptions are disposed first, and only then does the subclass cleanup run.
			Unsubscribe();
			DestroyInternal();
		}

		protected virtual void DestroyInternal()
		{
		}

		private void Subscribe()
		{
			if (Store is null)
			{
				return;
			}

			// Disposes the earlier feed and store subscriptions so that a repeated SetStore does
			// not leave the old ones attached.
			Unsubscribe();

			foreach (var subscribeStateFunc in _dataFeedSubscribe)
			{
				_dataFeedSubscriptions.Add(subscribeStateFunc.Invoke());
			}

			// Feeds are attached before the store, so callbacks flagged callOnInitialization have
			// already run when the first state is applied.
			_subscription = Store.Subscribe(OnStateChangedInternal);
			// Applies the store's current State at once instead of waiting for a change
			// notification.
			OnStateInitialized(Store.State);
		}

		private void Unsubscribe()
		{
			foreach (IDisposable dataFeedSubscription in _dataFeedSubscriptions)
			{
				dataFeedSubscription.Dispose();
			}

			_subscription?.Dispose();
			_subscription = null;
		}

		private void OnStateChangedInternal(PropertyPresenterState<T> state)
		{
			// Visibility is read from the state's parameters, with Visible as the fallback. It is
			// set before OnStateChanged so that subclasses already see the new PGVisibility.
			PGVisibility = state.Parameters.Get(PropertyParameter.Visibility, PGVisibilityHelper.Visible);

			OnStateChanged(state);
		}

		protected void SetValue(T newValue, bool forceAnnounce = false, bool updateValue = false)
		{
			// Sends the edit to the store as a PropertyValueChangedAction, carrying both flags
			// exactly as given.
			Store.Dispatch(new PropertyValueChangedAction<T>(newValue, forceAnnounce, updateValue));
		}

		protected virtual void ValidationChanged(ValidationResult validation)
		{
			Store.Dispatch(new PropertyValidatedAction(validation));
		}

		protected abstract void OnStateChanged(PropertyPresenterState<T> state);

		protected virtual void OnStateInitialized(PropertyPresenterState<T> state)
		{
			// By default, initialization is handled like any other state change. An override that
			// skips this base call also skips the visibility update.
			OnStateChangedInternal(state);
		}

		protected void InvokeCommand(Command command, object payload = null)
		{
			if (Store is null)
			{
				throw new InvalidOperationException("Store is not set.");
			}
			Store.Actions.InvokeCommand(command, payload);
		}

		protected void InvokeCommand<V>(Command<V> command, V payload)
		{
			// Boxes the typed payload and reuses the untyped overload, so the same missing-store
			// check applies.
			InvokeCommand(command, (object)payload);
		}

		protected IDataFeed<V> GetDataFeed<V>(DataFeed dataFeed)
		{
			if (Store is null)
			{
				throw new InvalidOperationException("Store is not set.");
			}

			return Store.Actions.GetDataFeed<V>(dataFeed);
		}

		protected V GetDataFeedValue<V>(DataFeed dataFeed)
		{
			return GetDataFeed<V>(dataFeed).GetValue();
		}

		protected void SubscribeToDataFeed<V>(DataFeed dataFeed, Action<V> callback, bool callOnInitialization)
		{
			// Only records a factory here; the feed is actually subscribed in Subscribe.
			_dataFeedSubscribe.Add(CreateSubscribeFunc(dataFeed, callback, callOnInitialization));
		}

		protected void SubscribeToDataFeed<V>(DataFeed<V> dataFeed, Action<V> callback, bool callOnInitialization)
		{
			SubscribeToDataFeed((DataFeed)dataFeed, callback, callOnInitialization);
		}

		private Func<IDisposable> CreateSubscribeFunc<V>(DataFeed dataFeed, Action<V> callback, bool callOnInitialization)
		{
			if (callOnInitialization)
			{
				return () =>
				{
					// When callOnInitialization is set, the feed's current value is delivered
					// synchronously before subscribing. The callback therefore runs once when it
					// is attached and afterwards on whatever the feed publishes.
					IDataFeed<V> imageDataFeed = GetDataFeed<V>(dataFeed);
					callback(imageDataFeed.GetValue());
					return imageDataFeed.Subscribe(callback);
				};
			}
			else
			{
				return () => GetDataFeed<V>(dataFeed).Subscribe(callback);
			}
		}

		protected bool SetProperty<TProperty>(ref TProperty field, TProperty value, [CallerMemberName] string propertyName = "", Action onChangedCallback = null)
		{
			// Uses the default equality comparer. An equal value returns false without raising
			// PropertyChanged or calling onChangedCallback.
			if (EqualityComparer<TProperty>.Default.Equals(value, field))
			{
				return false;
			}

			field = value;
			RaisePropertyChanged(propertyName);

			if (onChangedCallback != null)
			{
				// Runs only after the field has been stored and PropertyChanged has been raised.
				onChangedCallback();
			}

			return true;
		}
	}
}
