/*
 * Holds the view models for all design items in a collection and exposes a filtered, sorted view
 * of them. CreateItemsViewModelsAsync adds view models only for item ids not yet present.
 * FilterItems creates the view on first use, stores the filters, refreshes the view and then fixes
 * up the selection. The view's predicate shows an item only if every non-null filter accepts it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using PrideZa.ConDesignProposer.Common;
using PrideZa.Connections.PresentationLogic.Factories;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.Mvvm.Vm;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
	public class DesignItemCollectionViewModel : BindableBase, IDesignItemCollectionViewModel
	{
		private readonly ICollectionViewService collectionViewService;

		private readonly IConnectionDesignItemViewModelFactory itemViewModelFactory;

		private readonly ObservableCollection<IConnectionDesignItemViewModel> source = new ObservableCollection<IConnectionDesignItemViewModel>();

		private IWizardFilter[] filters;

		private IConnectionDesignItemViewModel selectedItem;

		public ICollectionView CollectionView { get; private set; }

		public IConnectionDesignItemViewModel SelectedItem
		{
			get
			{
				return selectedItem;
			}
			set
			{
				SetProperty(ref selectedItem, value, "SelectedItem");
			}
		}

		public DesignItemCollectionViewModel(ICollectionViewService collectionViewService, IConnectionDesignItemViewModelFactory itemViewModelFactory)
		{
			this.collectionViewService = collectionViewService;
			this.itemViewModelFactory = itemViewModelFactory;
		}

		public void FilterItems(IWizardFilter[] filters)
		{
			// The view is built lazily, so CollectionView stays null until the first call.
			if (CollectionView == null)
			{
				SetupCollectionView();
			}
			this.filters = filters;
			CollectionView.Refresh();
			// Keeps the current selection if it is still visible after the refresh. Otherwise it
			// selects the first visible item, or null when nothing is visible.
			SelectedItem = ((CollectionView.OfType<IConnectionDesignItemViewModel>().Contains(SelectedItem) ? SelectedItem : CollectionView.OfType<IConnectionDesignItemViewModel>().FirstOrDefault()) ?? null);
		}

		public async Task CreateItemsViewModelsAsync(IEnumerable<ConDesignItem> items)
		{
			// Items whose ConDesignItemId already appears in source are skipped, so repeated loads
			// add only new ids.
			IEnumerable<ConDesignItem> newItems = items.Where((ConDesignItem i) => !source.Any((IConnectionDesignItemViewModel vm) => vm.Id == i.ConDesignItemId));
			// The factory calls run together on the thread pool. WhenAll returns results in input
			// order, and source changes only after all of them finish.
			IConnectionDesignItemViewModel[] array = await Task.Run(async () => await Task.WhenAll(newItems.Select<ConDesignItem, Task<IConnectionDesignItemViewModel>>(itemViewModelFactory.CreateAsync)));
			source.AddRange(array);
		}

		private void SetupCollectionView()
		{
			CollectionView = collectionViewService.GetDefaultView(source);
			// FilterItem is appended to any filter the default view already carries.
			CollectionView.Filter = (Predicate<object>)Delegate.Combine(CollectionView.Filter, new Predicate<object>(FilterItem));
			// Sorting IsParametric in descending order puts parametric items (true) before the
			// others.
			CollectionView.SortDescriptions.Add(new SortDescription("IsParametric", ListSortDirection.Descending));
			RaisePropertyChanged("CollectionView");
		}

		private bool FilterItem(object o)
		{
			if (!(o is ConnectionDesignItemViewModel itemViewModel))
			{
				return false;
			}
			// When no filters are stored, every item is hidden. An empty array shows every item,
			// because All over no elements is true.
			if (filters == null)
			{
				return false;
			}
			return filters.Where((IWizardFilter f) => f != null).All((IWizardFilter f) => f.FilterItem(itemViewModel));
		}
	}
}
