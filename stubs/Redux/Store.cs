// Stands in for the Redux-style store library (namespace Redux): actions, reducers, middlewares
// and a store that dispatches actions through its middlewares to the reducer and pushes each new
// state to its subscribers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Redux
{
	/// <summary>Marker of the actions dispatched to a store.</summary>
	public interface IAction
	{
	}

	/// <summary>Gives the next state from the present one and an action.</summary>
	public delegate TState Reducer<TState>(TState previousState, IAction action);

	/// <summary>Passes an action on (to the next middleware or to the reducer).</summary>
	public delegate IAction Dispatcher(IAction action);

	/// <summary>Wraps the dispatcher that follows it.</summary>
	public delegate Func<Dispatcher, Dispatcher> Middleware<TState>(IStore<TState> store);

	/// <summary>Dispatches any number of actions to the store, possibly after awaiting work.</summary>
	public delegate Task AsyncActionsCreator<TState>(IStore<TState> store);

	/// <summary>
	/// Holds the state; a subscriber gets the present state at once and every new state after.
	/// </summary>
	public interface IStore<TState> : IObservable<TState>
	{
		IAction Dispatch(IAction action);

		TState GetState();
	}

	public class Store<TState> : IStore<TState>
	{
		private readonly object syncRoot = new object();
		private readonly Dispatcher dispatcher;
		private readonly Reducer<TState> reducer;
		private readonly List<IObserver<TState>> observers = new List<IObserver<TState>>();
		private TState lastState;

		public Store(Reducer<TState> reducer, TState initialState = default(TState), params Middleware<TState>[] middlewares)
		{
			this.reducer = reducer;
			lastState = initialState;
			Dispatcher dispatch = InnerDispatch;
			foreach (Middleware<TState> middleware in (middlewares ?? new Middleware<TState>[0]).Reverse())
			{
				dispatch = middleware(this)(dispatch);
			}

			dispatcher = dispatch;
		}

		public IAction Dispatch(IAction action)
		{
			return dispatcher(action);
		}

		public TState GetState()
		{
			return lastState;
		}

		public IDisposable Subscribe(IObserver<TState> observer)
		{
			lock (syncRoot)
			{
				observers.Add(observer);
			}

			observer.OnNext(lastState);
			return new Unsubscriber(this, observer);
		}

		private IAction InnerDispatch(IAction action)
		{
			IObserver<TState>[] toNotify;
			lock (syncRoot)
			{
				lastState = reducer(lastState, action);
				toNotify = observers.ToArray();
			}

			foreach (IObserver<TState> observer in toNotify)
			{
				observer.OnNext(lastState);
			}

			return action;
		}

		private sealed class Unsubscriber : IDisposable
		{
			private readonly Store<TState> store;
			private readonly IObserver<TState> observer;

			public Unsubscriber(Store<TState> store, IObserver<TState> observer)
			{
				this.store = store;
				this.observer = observer;
			}

			public void Dispose()
			{
				lock (store.syncRoot)
				{
					store.observers.Remove(observer);
				}
			}
		}
	}
}
