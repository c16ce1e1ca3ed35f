using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using PrideZa.SettingsStore;
using PrideZa.SettingsStore.States;
using PrideZa.SettingsStore.Actions;
using Telerik.Windows.Controls;

namespace PrideZa.SettingsUI.ViewModels.ViewModelBase
{
	/// <summary>
	/// Base view model for all Redux view models
	/// </summary>
	public class ReduxViewModelBase : Mvvm.Vm.BindableBase
	{
		/// <summary>
		/// Stays null when the parameterless constructor is used.
		/// </summary>
		protected readonly ISettingsStore<ISettingsState> store;

		private IDisposable storeChangedUnsubscriber;

		/// <summary>
		/// Non generic view model base
		/// </summary>
        public ReduxViewModelBase() {}

		/// <summary>
		/// Non generic view model base with injected store
		/// </summary>
        public ReduxViewModelBase(ISettingsStore<ISettingsState> store)
		{
			this.store = store;
		}

		/// <summary>
		/// Subscribe changes from the store
		/// </summary>
		public void SubsribeStoreChanges()
		{
			if (storeChangedUnsubscriber != null)
			{
				// Repeat calls do nothing, so at most one subscription handle is held.
				return; //already subscribed
			}

			// The base implementation returns null, so unless it is overridden the guard above
			// never trips and every call subscribes again.
			storeChangedUnsubscriber = this.SubsribeStoreChangesInternal(this.store);
		}

		/// <summary>
		/// Unsubscribe changes from the store
		/// </summary>
		public void UnsubsribeStoreChanges()
		{
			storeChangedUnsubscriber?.Dispose();
			// Cleared so a later subscribe call can run again; calling this twice does nothing
			// more.
			storeChangedUnsubscriber = null;
		}

		/// <summary>
		/// Implements store change subscription
		/// </summary>
		/// <param name="store">The store<see cref="ISettingsStore{ISettingsState}"/></param>
		/// <returns>The <see cref="IDisposable"/></returns>
		protected virtual IDisposable SubsribeStoreChangesInternal(ISettingsStore<ISettingsState> store)
		{
			// Derived classes return a handle here; UnsubsribeStoreChanges disposes it.
			return null;
		}
	}
}
