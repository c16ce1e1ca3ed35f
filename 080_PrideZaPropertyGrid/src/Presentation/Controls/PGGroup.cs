namespace PrideZa.PropertyGrid.Presentation.Controls
{
	using System;
	using System.Collections.Generic;
	using PrideZa.PropertyGrid.Presentation.Groups;
	using PrideZa.PropertyGrid.Utils;

	/// <summary>
	/// Base of group presenters: follows the group's store and shows the controls the group holds.
	/// </summary>
	public abstract class PGGroup : PGContainerItem, IGroupPresenter
	{
		private IDisposable? _subscription;

		public PGContainerItem Control => this;

		protected GroupPresenterStore Store { get; private set; }

		public void SetStore(GroupPresenterStore store)
		{
			Store = Ensure.NotNull(store, nameof(store));

			_subscription?.Dispose();
			_subscription = store.Subscribe(OnStateChanged);
			OnStateChanged(store.State);
		}

		void IGroupPresenter.SetChildren(IEnumerable<PGContainerItem> items)
		{
			SetChildren(items);
		}

		public void Destroy()
		{
			_subscription?.Dispose();
			_subscription = null;
		}

		protected abstract void SetChildren(IEnumerable<PGContainerItem> items);

		protected abstract void OnStateChanged(GroupPresenterState state);
	}
}
