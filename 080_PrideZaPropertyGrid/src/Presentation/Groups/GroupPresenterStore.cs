namespace PrideZa.PropertyGrid.Presentation.Groups
{
	using System;
	using System.Collections.Generic;
	using System.Reactive.Linq;
	using PrideZa.PropertyGrid.Common;
	using PrideZa.PropertyGrid.Core.Groups;
	using PrideZa.PropertyGrid.Presentation.Controls;
	using PrideZa.PropertyGrid.Utils;

	/// <summary>
	/// The presenter of a group: it gets the group's store and the controls of what the group holds.
	/// </summary>
	public interface IGroupPresenter : IDestroyablePresenter
	{
		void SetStore(GroupPresenterStore store);

		void SetChildren(IEnumerable<PGContainerItem> items);
	}

	/// <summary>
	/// A group as its presenter shows it.
	/// </summary>
	public sealed class GroupPresenterState
	{
		public GroupPresenterState(string displayName, bool isCollapsed, bool isVisible, string automationId)
		{
			DisplayName = displayName;
			IsCollapsed = isCollapsed;
			IsVisible = isVisible;
			AutomationId = automationId;
		}

		public string DisplayName { get; }

		public bool IsCollapsed { get; }

		public bool IsVisible { get; }

		public string AutomationId { get; }
	}

	/// <summary>
	/// Asks to collapse an expanded group or to expand a collapsed one.
	/// </summary>
	public sealed class GroupToggleCollapsedAction
	{
	}

	/// <summary>
	/// Relays one group's state to its presenter and turns the presenter's actions into group
	/// actions.
	/// </summary>
	public sealed class GroupPresenterStore : IObservable<GroupPresenterState>
	{
		private readonly IGroupStore _store;

		internal GroupPresenterStore(IGroupStore store)
		{
			_store = Ensure.NotNull(store, nameof(store));
		}

		public GroupPresenterState State => Convert(_store.State);

		public void Dispatch(object action)
		{
			Ensure.NotNull(action, nameof(action));

			if (action is GroupToggleCollapsedAction)
			{
				_store.Actions.SetCollapsed(!_store.State.IsCollapsed);
			}
		}

		public IDisposable Subscribe(IObserver<GroupPresenterState> observer)
		{
			return _store.Select(Convert).Subscribe(observer);
		}

		private static GroupPresenterState Convert(GroupState state)
		{
			return new GroupPresenterState(state.Metainfo.DisplayName, state.IsCollapsed, state.Metainfo.IsVisible, state.AutomationId);
		}
	}
}
