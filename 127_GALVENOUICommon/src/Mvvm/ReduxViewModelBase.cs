using System.Collections.ObjectModel;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Diagnostics;
using Prism.Services.Dialogs;
using Redux;
using IIdeaLogger = PrideZa.Diagnostics.IIdeaLogger;

namespace GALVENO.UI.Common.Mvvm
{
	/// <summary>
	/// Abstract base class for Redux view model classes.
	/// </summary>
	/// <typeparam name="TState">Represented state type of the application.</typeparam>
	public class ReduxViewModelBase<TState> : ViewModelBase, IReduxSubscribable
	{
		protected readonly IStore<TState> _store;
		private IDisposable? _storeChangedUnsubscriber;

		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("common.gui.mvvm.redux.vmbase");

		/// <summary>
		/// Leaves _store null, so SubscribeStoreChangesInternal then receives null.
		/// </summary>
		public ReduxViewModelBase()
			: base()
		{ }

		public ReduxViewModelBase(IStore<TState> store, IErrorHandler? errorHandler = null, IDialogService? dialogService = null)
			: base(errorHandler, dialogService)
		{
			_store = store;
		}

		public virtual void SubsribeStoreChanges()
		{
			// If the override returns null, nothing is stored here, so this guard never trips and
			// every call runs SubscribeStoreChangesInternal again.
			if (_storeChangedUnsubscriber != null)
			{
				// do not subscribe when already subscribed
				return;
			}
			ideaLogger.LogTrace("SubsribeStoreChanges: subscribed for type {Type}", GetType().Name);
			_storeChangedUnsubscriber = SubscribeStoreChangesInternal(_store);
		}

		public virtual void UnsubsribeStoreChanges()
		{
			ideaLogger.LogTrace("UnsubsribeStoreChanges: " + (_storeChangedUnsubscriber == null ? "unsubscriber is null" : "unsubscribed") + " for type {Type}", GetType().Name);
			// Clearing the field lets a later SubsribeStoreChanges subscribe again, and makes a
			// second unsubscribe a no-op.
			_storeChangedUnsubscriber?.Dispose();
			_storeChangedUnsubscriber = null;
		}

		#region Protected

		/// <summary>
		/// Refresh collection methods
		/// </summary>
		/// <param name="oldModel">old collection</param>
		/// <param name="newModel">new collection</param>
		/// <param name="viewModel">colllection which will be binded to view</param>
		/// <param name="viewModelSelector">creator/converter of TViewModel items</param>
		/// <returns>If all items are removed, then return -1, if new items are added, return 1. Otherwise 0</returns>
		protected static int RefreshCollection<TModel, TViewModel>(IList<TModel> oldModel, IList<TModel> newModel, Collection<TViewModel> viewModel, Func<TModel, TViewModel> viewModelSelector, out IList<TViewModel> removedItems)
		{
			if (oldModel != null)
			{
				var diff = CollectionComparisonHelper.Compare(oldModel, newModel);
				return CollectionComparisonHelper.ApplyDiffs(viewModel, newModel, viewModelSelector, null, diff, out removedItems);
			}
			else
			{
				// Unlike the other overload, items already in viewModel are kept and the new ones
				// are appended.
				viewModel.AddRange(newModel.Select(viewModelSelector));
				removedItems = Array.Empty<TViewModel>();
				// Returns 0 when any item is present and -1 when empty; this path never returns 1.
				return viewModel.Count > 0 ? 0 : -1;
			}
		}

		protected static int RefreshCollection<TModel, TViewModel>(IList<TModel> oldModel, IList<TModel> newModel, Collection<TViewModel> viewModel, Func<TModel, TViewModel> viewModelSelector, Action<TViewModel, TModel>? viewModelUpdater = null)
		{
			if (oldModel != null)
			{
				var diff = CollectionComparisonHelper.Compare(oldModel, newModel);
				return CollectionComparisonHelper.ApplyDiffs(viewModel, newModel, viewModelSelector, viewModelUpdater, diff);
			}
			else
			{
				viewModel.Clear();
				viewModel.AddRange(newModel.Select(viewModelSelector));
				return viewModel.Count > 0 ? 0 : -1;
			}
		}

		/// <summary>
		/// Override to subscribe to the store and return the subscription, so
		/// UnsubsribeStoreChanges can dispose it.
		/// </summary>
		protected virtual IDisposable? SubscribeStoreChangesInternal(IStore<TState> store)
		{
			return null;
		}
		#endregion
	}
}
