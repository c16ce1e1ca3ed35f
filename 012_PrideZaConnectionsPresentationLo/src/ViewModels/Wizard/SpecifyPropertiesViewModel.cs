/*
 * Backs the properties panel for a new connection. It holds one AddConnectionProperties object,
 * seeded with the initial steel code and with material defaults for each supported code type, and
 * exposes its name, description, code type and the defaults for the current code. The code type is
 * worked out from the design code on every read, so changing the code in the grid changes which
 * defaults are returned.
 */
using GALVENO.Common;
using SyneLin.WsLibCssService;
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionChecks.Extensions;
using PrideZa.Mvvm.Vm;
using PrideZa.PropertyGrid;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using System.Linq.Expressions;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard
{
	public class SpecifyPropertiesViewModel : BindableBase, ISpecifyPropertiesViewModel
	{
		private readonly ISharedSettingsProvider sharedSettingsProvider;
		private readonly IPropertyGrid propertyGrid;
		private readonly AddConnectionProperties addConnectionProperties;

		public SpecifyPropertiesViewModel(IPropertyGrid propertyGrid, ISharedSettingsProvider sharedSettingsProvider, InitialSettings initialSettings)
		{
			this.sharedSettingsProvider = sharedSettingsProvider;
			this.propertyGrid = propertyGrid;

			addConnectionProperties = new AddConnectionProperties()
			{
				DesignCode = initialSettings.SteelCode,
				DesignSubcode = initialSettings.SteelSubcode,
			};

			// All eight code types are filled at construction, so switching the design code later
			// needs no further settings lookup.
			SetDefaultMaterialsAllCodes();
		}

		public string NewItemName
		{
			get { return addConnectionProperties.ItemName; }
		}

		public string NewItemDescription
		{
			get { return addConnectionProperties.ItemDescription; }
		}

		public CodeType NewItemDesignCode
		{
			get { return GetSteelCodeType(); }
		}

		public IPropertyGrid PropertyGrid
		{
			get { return propertyGrid; }
		}

		public MaterialDefaults NewItemMaterialDefaults
		{
			get
			{
				return GetMaterialDefaults();
			}
		}

		public void SelectDesignItem(IConDesignItem connectionDesignItem)
		{
			// The grid is always bound to the same shared properties object, so values the user
			// has entered stay when another item is picked.
			propertyGrid.SetObjects(addConnectionProperties);
		}

		private MaterialDefaults GetMaterialDefaults()
		{
			switch (GetSteelCodeType())
			{
				case CodeType.EN:
					return addConnectionProperties.EN;
				case CodeType.AISC:
					return addConnectionProperties.AISC;
				case CodeType.CSA:
					return addConnectionProperties.CSA;
				case CodeType.AS:
					return addConnectionProperties.AS;
				case CodeType.SP:
					return addConnectionProperties.SP;
				case CodeType.GB:
					return addConnectionProperties.GB;
				case CodeType.IS:
					return addConnectionProperties.IS;
				case CodeType.HKG:
					return addConnectionProperties.HKG;
				// A code type without a stored entry returns a new, empty MaterialDefaults rather
				// than null.
				default:
					return new MaterialDefaults();
			}
		}

		private void SetDefaultMaterialsAllCodes()
		{
			addConnectionProperties.EN = sharedSettingsProvider.GetSteelMaterailDefaultsSettings(CodeType.EN);
			addConnectionProperties.AISC = sharedSettingsProvider.GetSteelMaterailDefaultsSettings(CodeType.AISC);
			addConnectionProperties.CSA = sharedSettingsProvider.GetSteelMaterailDefaultsSettings(CodeType.CSA);
			addConnectionProperties.AS = sharedSettingsProvider.GetSteelMaterailDefaultsSettings(CodeType.AS);
			addConnectionProperties.SP = sharedSettingsProvider.GetSteelMaterailDefaultsSettings(CodeType.SP);
			addConnectionProperties.GB = sharedSettingsProvider.GetSteelMaterailDefaultsSettings(CodeType.GB);
			addConnectionProperties.IS = sharedSettingsProvider.GetSteelMaterailDefaultsSettings(CodeType.IS);
			addConnectionProperties.HKG = sharedSettingsProvider.GetSteelMaterailDefaultsSettings(CodeType.HKG);
		}

		private CodeType GetSteelCodeType()
		{
			// Goes from design code to country code to code type; for example, a design code whose
			// country maps to CodeType.AISC makes GetMaterialDefaults return the AISC entry.
			return CountryCodeExtensions.GetCodeType(CodesExtensions.GetCountryCode(addConnectionProperties.DesignCode));
		}
	}
}
