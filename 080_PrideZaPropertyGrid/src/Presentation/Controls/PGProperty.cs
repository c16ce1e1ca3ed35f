/*
 * Base WPF control that shows one property from a typed presenter store. SetStore checks the
 * store's type, subscribes to state updates and applies the current state at once. Updates that
 * arrive while the control is unloaded are ignored, and the current state is applied again on the
 * next Loaded event. Every state application reads the visibility parameter before calling the
 * subclass hooks. Commands and data feeds go through Store.Actions, and these helpers throw
 * InvalidOperationException before a store is set.
 */
using System;
using System.Windows;
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Presentation.Controls;

public abstract class PGProperty<T> : PGContainerItem, IPropertyPresenter, IDestroyablePresenter, IPresenter, IDestroyable
{
	private IDisposable? _subscription;

	/// <summary>
	/// Set by Loaded and cleared by Unloaded. It gates change updates only, not the initial state
	/// application.
	/// </summary>
	private bool _isLoaded;

	public PGContainerItem Control => this;

	protected IPropertyPresenterStore<T>? Store { get; private set; }

	protected PGProperty()
	{
		Loaded += OnLoaded;
		Unloaded += OnUnloaded;
	}

	public void SetStore<TStore>(IPropertyPresenterStore<TStore> store)
	{
		Ensure.NotNull(store, nameof(store));
		// The store must really be IPropertyPresenterStore<T>. For example, a store of string
		// passed to PGProperty<int> throws ArgumentException with a null message.
		if (store is not IPropertyPresenterStore<T> typed)
		{
			throw new ArgumentException(null, nameof(store));
		}

		Store = typed;
		Subscribe();
	}

	public void Destroy()
	{
		// Detaching first stops state updates from reaching the subclass while DestroyInternal
		// tears it down.
		Unsubscribe();
		DestroyInternal();
	}

	protected virtual void DestroyInternal()
	{
	}

	private void OnLoaded(object? sender, RoutedEventArgs e)
	{
		_isLoaded = true;
		// Updates dropped while unloaded are caught up by reapplying the store's current state.
		// Without a subscription, Subscribe creates one, or does nothing when no store is set.
		if (_subscription != null)
		{
			OnStateInitializedInternal(Store.State);
		}
		else
		{
			Subscribe();
		}
	}

	private void OnUnloaded(object? sender, RoutedEventArgs e)
	{
		_isLoaded = false;
	}

	private void Subscribe()
	{
		if (Store == null)
		{
			return;
		}

		// Dropping any previous subscription keeps a second SetStore call from leaving two
		// subscriptions attached.
		Unsubscribe();
		_subscription = ((IObservable<PropertyPresenterState<T>>)Store).Subscribe(OnStateChangedInternal);
		// The initial state is applied even when the control is not loaded.
		OnStateInitializedInternal(Store.State);
	}

	private void Unsubscribe()
	{
		_subscription?.Dispose();
		_subscription = null;
	}

	private void OnStateChangedInternal(PropertyPresenterState<T> state)
	{
		if (!_isLoaded)
		{
			return;
		}

		// When the parameter is absent, the control defaults to visible.
		PGVisibility = state.Parameters.Get(PropertyParameter.Visibility, PGVisibilityHelper.Visible);
		Visible = true;
		Visible = PGVisibilityHelper.IsVisible(PGVisibility);
		OnStateChanged(state);
	}

	private void OnStateInitializedInternal(PropertyPresenterState<T> state)
	{
		PGVisibility = state.Parameters.Get(PropertyParameter.Visibility, PGVisibilityHelper.Visible);
		Visible = true;
		Visible = PGVisibilityHelper.IsVisible(PGVisibility);
		OnStateInitialized(state);
	}

	protected abstract void OnStateChanged(PropertyPresenterState<T> state);

	protected virtual void OnStateInitialized(PropertyPresenterState<T> state)
	{
		OnStateChanged(state);
	}

	protected void InvokeCommand(Command command, object? payload = null)
	{
		if (Store == null)
		{
			throw new InvalidOperationException("Store is not set.");
		}

		// Fire-and-forget: no reply callback is passed.
		Store.Actions.InvokeCommand(command, payload, null, default);
	}

	protected void InvokeCommand<TPayload, TReply>(Command<TPayload, TReply> command, TPayload payload, Action<TReply> onReply)
	{
		if (Store == null)
		{
			throw new InvalidOperationException("Store is not set.");
		}

		Store.Actions.InvokeCommand(command, payload, delegate(CommandReply reply)
		{
			// onReply runs only for a successful reply whose Result is a TReply. Failures and
			// other result types are dropped without notice.
			if (reply.IsSuccess && reply.Result is TReply arg)
			{
				onReply(arg);
			}
		}, default);
	}

	protected IDataFeed<V> GetDataFeed<V>(DataFeed dataFeed)
	{
		if (Store == null)
		{
			throw new InvalidOperationException("Store is not set.");
		}

		return Store.Actions.GetDataFeed<V>(dataFeed);
	}

	/// <summary>
	/// Accepting a typed descriptor lets V be inferred from the descriptor.
	/// </summary>
	protected IDataFeed<V> GetDataFeed<V>(DataFeed<V> dataFeed)
	{
		if (Store == null)
		{
			throw new InvalidOperationException("Store is not set.");
		}

		return Store.Actions.GetDataFeed<V>(dataFeed);
	}

	protected V? GetDataFeedValue<V>(DataFeed dataFeed)
	{
		// Reads the feed's current value, which may be null. It throws through GetDataFeed when no
		// store is set.
		return GetDataFeed<V>(dataFeed).GetValue();
	}
}
