/*
 * Filters wizard items by a case-insensitive substring match of FullText against the item name.
 * Empty or null text accepts every item, and an item whose name is null is rejected.
 */
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Mvvm.Vm;
using System;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
	internal class SearchBoxViewModel : BindableBase, ISearchBoxViewModel, IWizardFilter
	{
		private string fullText;

		public string FullText
		{
			get
			{
				return fullText;
			}
			set { SetProperty(ref fullText, value); }
		}

		public bool FilterItem(IConnectionDesignItemViewModel itemViewModel)
		{
			if (string.IsNullOrEmpty(FullText))
			{
				return true;
			}

			return itemViewModel.ConnectionDesignItem.Name?.IndexOf(FullText, StringComparison.InvariantCultureIgnoreCase) >= 0;
		}
	}
}
