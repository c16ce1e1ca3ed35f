/*
 * Filters wizard design items by the kind of design set they belong to. Personal, company and
 * predefined sets each have a toggle. Predefined is the only one on by default. An item passes
 * only if its set is known and the toggle for that set's type is on.
 */
using System.Collections.Generic;
using System.Linq;
using PrideZa.ConDesignProposer.Common;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Mvvm.Vm;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
	internal class DesignSetSelectionViewModel : BindableBase, IDesignSetSelectionViewModel, IWizardFilter
	{
		private bool isPersonalSelected;

		private bool isCompanySelected;

		private bool isPredefinedSelected = true;

		private IList<ConDesignSet> designSets = new List<ConDesignSet>();

		public bool IsPersonalSelected
		{
			get
			{
				return isPersonalSelected;
			}
			set
			{
				SetProperty(ref isPersonalSelected, value, "IsPersonalSelected");
			}
		}

		public bool IsCompanySelected
		{
			get
			{
				return isCompanySelected;
			}
			set
			{
				SetProperty(ref isCompanySelected, value, "IsCompanySelected");
			}
		}

		public bool IsPredefinedSelected
		{
			get
			{
				return isPredefinedSelected;
			}
			set
			{
				SetProperty(ref isPredefinedSelected, value, "IsPredefinedSelected");
			}
		}

		public IEnumerable<ConDesignSet> DesignSets
		{
			set
			{
				// The list is replaced only if the incoming sets include an id not already held.
				// For example, holding {A, B}, an incoming {A} is ignored, while {A, C} replaces
				// the list.
				if (!value.All((ConDesignSet s) => designSets.Any((ConDesignSet q) => q.Id == s.Id)))
				{
					designSets = value.ToList();
					RaisePropertyChanged("DesignSets");
				}
			}
		}

		public bool FilterItem(IConnectionDesignItemViewModel itemViewModel)
		{
			System.Guid designSetId = itemViewModel.ConnectionDesignItem.ConDesignSetId;
			// The item's set is found by id. An item whose set is not in the list gets no type and
			// is hidden.
			ConDesignSetType? type = designSets.FirstOrDefault((ConDesignSet s) => s.Id == designSetId)?.Type;
			if (!type.HasValue)
			{
				return false;
			}
			switch (type.GetValueOrDefault())
			{
			case ConDesignSetType.Personal:
				return IsPersonalSelected;
			case ConDesignSetType.Company:
				return IsCompanySelected;
			case ConDesignSetType.Predefined:
				return IsPredefinedSelected;
			// Standard sets, and any type not listed here, are always hidden.
			case ConDesignSetType.Standard:
				return false;
			default:
				return false;
			}
		}
	}
}
