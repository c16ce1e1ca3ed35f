using GALVENO.UI.Common.Controls.Tree.Helpers;
using GALVENO.UI.Common.Controls.Tree.Services;
using GALVENO.UI.Common.Controls.Tree.ViewModels;
using GALVENO.UI.Common.Controls.Tree.ViewModels.TreeItems;
using PrideZa.Diagnostics;
using PrideZa.Mvvm.Command;
using Redux;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;

namespace GALVENO.UI.Common.Mvvm;

/// <summary>
/// A mvvm driven treeview base
/// </summary>
/// <typeparam name="TState">A state type</typeparam>
public class ReduxMainTreeViewModelBase<TState> : MainTreeViewModelBase, IReduxSubscribable
{
	/// <summary>
	/// Contains a Redux store
	/// </summary>
	protected readonly IStore<TState> _store;

	private static readonly IIdeaLogger _ideaLogger = IdeaDiagnostics.GetLogger("common.gui.mvvm.reduxtreebase");
	private IDisposable _storeChangedUnsubscriber;

	/// <summary>
	/// It will be executed when tree is loaded
	/// </summary>
	/// <devdoc>
	/// The handler has to be defined in the client
	/// </devdoc>
	public virtual ICommand LoadedCommand { get; } = new DelegateCommand(() => { });

	/// <summary>
	/// It will be executed when tree is unloaded
	/// </summary>
	/// <devdoc>
	/// The handler has to be defined in the client
	/// </devdoc>
	public virtual ICommand UnloadedCommand { get; } = new DelegateCommand(() => { });

	/// <summary>
	/// Initializes a new instance of the <see cref="ReduxMainTreeViewModelBase{TState}"/> class.
	/// Default constructor for Xaml binding
	/// </summary>
	public ReduxMainTreeViewModelBase()
		: base(null, false, SelectionMode.Single)
	{
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="ReduxMainTreeViewModelBase{TState}"/> class.
	/// </summary>
	/// <param name="store">Redux store</param>
	/// <param name="contextMenuService">A context menu service</param>
	/// <param name="isDragAndDropEnabled">true for allwing drag and drop</param>
	/// <param name="selectionMode">A selection mode</param>
	public ReduxMainTreeViewModelBase(
		IStore<TState> store,
		ITreeContextMenuService contextMenuService,
		bool isDragAndDropEnabled,
		SelectionMode selectionMode)
		: base(contextMenuService, isDragAndDropEnabled, selectionMode)
	{
		// Stays null when the parameterless XAML constructor is used, and that null is what
		// SubscribeStoreChangesInternal then receives.
		_store = store;
	}

	/// <summary>
	/// Defines a subscription in a derived class
	/// </summary>
	/// <param name="store">A redux store</param>
	/// <returns>An unsubscriber</returns>
	protected virtual IDisposable SubscribeStoreChangesInternal(IStore<TState> store)
	{
		// Null means no subscription. Derived classes override this to attach their own store
		// listeners and return the handle that detaches them.
		return null;
	}

	/// <summary>
	/// Method subscribe ReduxTreeBase to Store tree nodes changed event 
	/// </summary>
	public virtual void SubsribeStoreChanges()
	{
		// Only the first call subscribes, and later calls return until UnsubsribeStoreChanges
		// clears the unsubscriber. If the override returns null, as the base one does, this guard
		// never trips and each call subscribes again.
		if (_storeChangedUnsubscriber != null)
		{
			return;
		}

		_ideaLogger.LogTrace($"{nameof(SubsribeStoreChanges)}: subscribed for type {{Type}}", GetType().Name);
		_storeChangedUnsubscriber = SubscribeStoreChangesInternal(_store);
	}

	/// <summary>
	/// Method unsubscribe ReduxTreeBase to Store tree nodes changed event 
	/// </summary>
	public virtual void UnsubsribeStoreChanges()
	{
		_ideaLogger.LogTrace($"{nameof(UnsubsribeStoreChanges)}: " + (_storeChangedUnsubscriber == null ? "unsubscriber is null" : "unsubscribed") + " for type {Type}", GetType().Name);
		// The unsubscriber is disposed and then cleared, so calling this twice is harmless and a
		// later SubsribeStoreChanges can subscribe again.
		_storeChangedUnsubscriber?.Dispose();
		_storeChangedUnsubscriber = null;
	}

	/// <summary>
	/// Synchronize tree items with new items
	/// </summary>
	/// <param name="nodes">A new nodes</param>
	protected void Sync(IEnumerable<ITreeItemViewModel> nodes)
	{
		// The previous value is saved rather than reset to false, so a caller that had already
		// disabled selection keeps it disabled afterwards.
		var prevSelectionDisabled = SelectionDisabled;
		// fix to prevent SelectedItemChanged while creating new nodes with a selected check (example LC items with selected State as bool)
		SelectionDisabled = true;
		try
		{
			TreeHelper.SyncTwoTreeCollection(Nodes, nodes);

			// aplly user order after SyncTwoTreeCollection as there can be deleted nodes
			if (isUserOrdered)
			{
				ApplyUserOrder(Nodes);
			}
		}
		finally
		{
			// This runs in finally so a throwing sync cannot leave selection events switched off
			// for good.
			SelectionDisabled = prevSelectionDisabled;
		}
	}
}
