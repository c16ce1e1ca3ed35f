/*
 * Filters wizard design items by the cross-section shape the user picks for the bearing member and
 * for the connected members. Each pick is stored with change notification and logged as a click
 * event. FilterItem accepts an item only when both checks pass. Timber members are exempt from the
 * shape comparison, and the Any selection matches every shape.
 */
using System.Linq;
using PrideZa.ConDesignProposer.Common;
using PrideZa.Connections.PresentationLogic.Enums;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.Mvvm.Vm;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
	public class CrossSectionsSelectionViewModel : BindableBase, ICrossSectionsSelectionViewModel, IWizardFilter
	{
		private IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("PrideZa.Connections.PresentationLogic.ViewModels.Wizard");

		private FormCodeSimplified bearingMember;

		private FormCodeSimplified connectedMember;

		public FormCodeSimplified BearingMember
		{
			get
			{
				return bearingMember;
			}
			set
			{
				SetProperty(ref bearingMember, value, "BearingMember");
				// The event text is "Bearing" followed by the enum name, for example "BearingI".
				ideaLogger.LogEventInformation(new NavigationClickEvent("Bearing" + value, "button"));
			}
		}

		public FormCodeSimplified ConnectedMember
		{
			get
			{
				return connectedMember;
			}
			set
			{
				SetProperty(ref connectedMember, value, "ConnectedMember");
				ideaLogger.LogEventInformation(new NavigationClickEvent("Connected" + value, "button"));
			}
		}

		public CrossSectionsSelectionViewModel()
		{
			// Both selections default to I. Because they go through the setters, construction logs
			// two click events.
			BearingMember = FormCodeSimplified.I;
			ConnectedMember = FormCodeSimplified.I;
		}

		public bool FilterItem(IConnectionDesignItemViewModel itemViewModel)
		{
			ConDesignData designData = itemViewModel.ConnectionDesignItem.DesignData;
			// Items without design data are always hidden.
			if (designData == null)
			{
				return false;
			}
			return FilterByBearingMember(designData.Typology.BearingMember) && FilterByConnectedMembers(designData.Typology.ConnectedMembers);
		}

		private bool FilterByBearingMember(BearingMemberData bearingMember)
		{
			// A timber bearing member passes whatever shape is selected.
			return MemberMaterialHelper.IsTimber(bearingMember) || CompareFormCode(bearingMember.CssMetaData.FormCode, BearingMember);
		}

		private bool FilterByConnectedMembers(System.Collections.Generic.List<ConnectedMemberData> connectedMembers)
		{
			// Timber connected members are dropped before the check. If no connected members are
			// left, All returns true and the item passes.
			return connectedMembers.Where(MemberMaterialHelper.IsNotTimber).All((ConnectedMemberData m) => CompareFormCode(m.CssMetaData.FormCode, ConnectedMember));
		}

		private bool CompareFormCode(FormCode formCode, FormCodeSimplified selection)
		{
			// Any matches every shape. Other selections are converted to a FormCode and must match
			// it exactly.
			if (selection == FormCodeSimplified.Any)
			{
				return true;
			}
			return formCode == FormCodeEnumsHelper.FormCodeSimplifiedToFormCode(selection);
		}
	}
}
