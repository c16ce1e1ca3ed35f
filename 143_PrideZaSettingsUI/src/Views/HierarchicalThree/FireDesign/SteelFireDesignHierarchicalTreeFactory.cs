/*
 * Builds the tree items that display and edit steel fire design settings in three groups, fire
 * curve, material degradation and fire protection, each returned as a new ObservableCollection.
 * Every item gets a title, the current value read from the settings passed to the constructor,
 * choices where it is a combo box, and the PropertyInfo of the ISteelFireDesignSettings member it
 * edits. Most numeric values pass through unit converters, and titles carry unit signs taken from
 * the shared unit data controller. Fire protection details join their group only while protection
 * is switched on.
 */
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.Common.UnitConverters;
using GALVENO.StructModel.Structure.FireExposure;
using GALVENO.Units;
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using PrideZa.SettingsUI.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TranslationResources = PrideZa.Translation.Resources;

namespace PrideZa.SettingsUI.Views.HierarchicalThree.FireDesign;

public class SteelFireDesignHierarchicalTreeFactory
{
	/// <summary>
	/// Settings source read anew by every method call; nothing is cached from it.
	/// </summary>
	private readonly ISteelFireDesignSettings steelFireSettings;
	/// <summary>
	/// Converter instances reused by every call; each is applied to one kind of stored value before
	/// it goes into an item.
	/// </summary>
	private readonly HeatTransferCoefficientConverter heatTransferConverter = new HeatTransferCoefficientConverter();
	private readonly ThermalConductivityConverter thermalConductivityConverter = new ThermalConductivityConverter();
	private readonly ThicknessUnitConverter thicknessConverter = new ThicknessUnitConverter();
	private readonly MassToVolumeConverter massToVolumeConverter = new MassToVolumeConverter();
	private readonly CoeffConverter coeffConverter = new CoeffConverter();
	/// <summary>
	/// Thickness unit data fetched once when the factory is built; it feeds only the scale factor
	/// passed with the fire protection thickness title.
	/// </summary>
	private readonly IUnitsDataItem thicknessUnit = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Thickness);

	public SteelFireDesignHierarchicalTreeFactory(ISteelFireDesignSettings steelFireSettings)
	{
		this.steelFireSettings = steelFireSettings;
	}

	public ObservableCollection<IHierarchicalItem> GetFireCurveHierarchicalTree()
	{
		// Same fire resistance class combo as the concrete factory builds: enum keys stored on the
		// setting, labels R15 to R240 shown.
		IHierarchicalItem hierarchicalItem = new ComboBoxItemDict();
		hierarchicalItem.SetTitle(TranslationResources.FireResistanceClass);
		hierarchicalItem.SetContent(steelFireSettings.FireResistanceClass);
		Dictionary<FireResistanceClassType, string> items = new Dictionary<FireResistanceClassType, string>
		{
			{
				FireResistanceClassType.R15,
				"R15"
			},
			{
				FireResistanceClassType.R30,
				"R30"
			},
			{
				FireResistanceClassType.R60,
				"R60"
			},
			{
				FireResistanceClassType.R90,
				"R90"
			},
			{
				FireResistanceClassType.R120,
				"R120"
			},
			{
				FireResistanceClassType.R180,
				"R180"
			},
			{
				FireResistanceClassType.R240,
				"R240"
			}
		};
		((ComboBoxItemDict)hierarchicalItem).SetItems(items);
		// Property is looked up by name, so a renamed interface member leaves null here rather
		// than failing at compile time.
		hierarchicalItem.SetPropertyInfo(typeof(ISteelFireDesignSettings).GetProperty("FireResistanceClass"));
		IHierarchicalItem hierarchicalItem2 = new ComboBoxItemDict();
		// Fire curve combo lists four curve types with localised labels from the UI resources.
		hierarchicalItem2.SetTitle(Resources.FireCurveType);
		hierarchicalItem2.SetContent(steelFireSettings.FireCurve);
		Dictionary<FireCurveType, string> items2 = new Dictionary<FireCurveType, string>
		{
			{
				FireCurveType.Standard,
				Resources.FCT_Standard
			},
			{
				FireCurveType.External,
				Resources.FCT_External
			},
			{
				FireCurveType.Hydrocarbon,
				Resources.FCT_Hydrocarbon
			},
			{
				FireCurveType.AISC,
				Resources.FCT_AISC
			}
		};
		((ComboBoxItemDict)hierarchicalItem2).SetItems(items2);
		hierarchicalItem2.SetPropertyInfo(typeof(ISteelFireDesignSettings).GetProperty("FireCurve"));
		IUnitsDataItem unitsDataItem = UnitDataControler.Instance.UnitDataObject(UnitsEnum.HeatTransfer);
		// αc, εm and εf use CostTextInputItem, set no limits and keep the converter result as an
		// object; each also gets a tooltip through SetTitleTooltip pairing the symbol with a
		// resource text.
		IHierarchicalItem hierarchicalItem3 = new CostTextInputItem();
		hierarchicalItem3.SetTitle("αc [" + unitsDataItem.SelectedUnit.Sign + "]");
		// αc is converted into the selected heat transfer unit so the value matches the sign in
		// the title.
		hierarchicalItem3.SetContent(((HeatTransferConverter)heatTransferConverter).Convert(steelFireSettings.AlphaC, typeof(double), null, null));
		hierarchicalItem3.SetPropertyInfo(typeof(ISteelFireDesignSettings).GetProperty("AlphaC"));
		hierarchicalItem3.SetTitleTooltip("αc", Resources.AlphaCTT);
		IHierarchicalItem hierarchicalItem4 = new CostTextInputItem();
		hierarchicalItem4.SetTitle("εm");
		hierarchicalItem4.SetContent(((StraightConverter)coeffConverter).Convert(steelFireSettings.EpsM, typeof(double), null, null));
		hierarchicalItem4.SetPropertyInfo(typeof(ISteelFireDesignSettings).GetProperty("EpsM"));
		hierarchicalItem4.SetTitleTooltip("εm", Resources.EpsilonMTT);
		IHierarchicalItem hierarchicalItem5 = new CostTextInputItem();
		hierarchicalItem5.SetTitle("εf");
		hierarchicalItem5.SetContent(((StraightConverter)coeffConverter).Convert(steelFireSettings.EpsF, typeof(double), null, null));
		hierarchicalItem5.SetPropertyInfo(typeof(ISteelFireDesignSettings).GetProperty("EpsF"));
		hierarchicalItem5.SetTitleTooltip("εf", Resources.EpsilonFTT);
		return new ObservableCollection<IHierarchicalItem>
		{
			hierarchicalItem,
			hierarchicalItem2,
			hierarchicalItem3,
			hierarchicalItem4,
			hierarchicalItem5
		};
	}

	public ObservableCollection<IHierarchicalItem> GetMaterialDegradationHierarchicalTree()
	{
		// Plates and bolts share this one dictionary instance and so offer the same three
		// standards.
		Dictionary<SteelMaterialDegradationType, string> items = new Dictionary<SteelMaterialDegradationType, string>
		{
			{
				SteelMaterialDegradationType.EN1993_1_2,
				"EN 1993-1-2"
			},
			{
				SteelMaterialDegradationType.AISC_360_16,
				"AISC 360-16"
			},
			{
				SteelMaterialDegradationType.CSA_S16_14,
				"CSA S16-14"
			}
		};
		IHierarchicalItem hierarchicalItem = new ComboBoxItemDict();
		hierarchicalItem.SetTitle(Resources.SteelPlates);
		hierarchicalItem.SetContent(steelFireSettings.MaterialDegradationSteelPlates);
		((ComboBoxItemDict)hierarchicalItem).SetItems(items);
		hierarchicalItem.SetPropertyInfo(typeof(ISteelFireDesignSettings).GetProperty("MaterialDegradationSteelPlates"));
		IHierarchicalItem hierarchicalItem2 = new ComboBoxItemDict();
		hierarchicalItem2.SetTitle(Resources.Bolts);
		hierarchicalItem2.SetContent(steelFireSettings.MaterialDegradationBolts);
		((ComboBoxItemDict)hierarchicalItem2).SetItems(items);
		hierarchicalItem2.SetPropertyInfo(typeof(ISteelFireDesignSettings).GetProperty("MaterialDegradationBolts"));
		// Welds get their own dictionary with only EN 1993-1-2 on offer.
		Dictionary<SteelMaterialDegradationType, string> items2 = new Dictionary<SteelMaterialDegradationType, string>
		{
			{
				SteelMaterialDegradationType.EN1993_1_2,
				"EN 1993-1-2"
			}
		};
		IHierarchicalItem hierarchicalItem3 = new ComboBoxItemDict();
		hierarchicalItem3.SetTitle(Resources.Welds);
		hierarchicalItem3.SetContent(steelFireSettings.MaterialDegradationWelds);
		((ComboBoxItemDict)hierarchicalItem3).SetItems(items2);
		hierarchicalItem3.SetPropertyInfo(typeof(ISteelFireDesignSettings).GetProperty("MaterialDegradationWelds"));
		// Returned in order plates, bolts, welds.
		return new ObservableCollection<IHierarchicalItem>
		{
			hierarchicalItem,
			hierarchicalItem2,
			hierarchicalItem3
		};
	}

	public ObservableCollection<IHierarchicalItem> GetFireProtectionHierarchicalTree()
	{
		// Filled step by step: the checkbox is added at once, the remaining items only further
		// down.
		ObservableCollection<IHierarchicalItem> observableCollection = new ObservableCollection<IHierarchicalItem>();
		IHierarchicalItem hierarchicalItem = new CheckBoxItem();
		hierarchicalItem.SetTitle(TranslationResources.FireProtection);
		hierarchicalItem.SetContent(steelFireSettings.IsFireProtection);
		hierarchicalItem.SetPropertyInfo(typeof(ISteelFireDesignSettings).GetProperty("IsFireProtection"));
		observableCollection.Add(hierarchicalItem);
		Dictionary<FireProtectionEncasementType, string> items = new Dictionary<FireProtectionEncasementType, string>
		{
			{
				FireProtectionEncasementType.Contour,
				TranslationResources.FireProtectionContour
			},
			{
				FireProtectionEncasementType.Hollow,
				TranslationResources.FireProtectionHollow
			}
		};
		IHierarchicalItem hierarchicalItem2 = new ComboBoxItemDict();
		hierarchicalItem2.SetTitle(TranslationResources.FireProtectionEncasement);
		hierarchicalItem2.SetContent(steelFireSettings.FireProtectionEncasement);
		((ComboBoxItemDict)hierarchicalItem2).SetItems(items);
		hierarchicalItem2.SetPropertyInfo(typeof(ISteelFireDesignSettings).GetProperty("FireProtectionEncasement"));
		// The specific heat title shows the sign of the first available unit, not the selected
		// one, and Cp is passed in without a converter.
		IUnitsDataItem unitsDataItem = UnitDataControler.Instance.UnitDataObject(UnitsEnum.DensityOfSpecificHeat);
		IHierarchicalItem hierarchicalItem3 = new CostTextInputItem();
		hierarchicalItem3.SetTitle($"{TranslationResources.FireProtectionSpecificHeat} [{unitsDataItem.AvailableUnits[0].Sign}]");
		hierarchicalItem3.SetContent(steelFireSettings.Cp);
		hierarchicalItem3.SetPropertyInfo(typeof(ISteelFireDesignSettings).GetProperty("Cp"));
		IHierarchicalItem hierarchicalItem4 = new CostTextInputItem();
		IUnitsDataItem unitsDataItem2 = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Thickness);
		// The second SetTitle argument is the reciprocal of one unit converted by the selected
		// thickness unit: if Convert(1.0) returns 1000, the factor passed is 0.001. Dp itself is
		// converted on the next line.
		hierarchicalItem4.SetTitle($"{TranslationResources.FireProtectionThickness} [{unitsDataItem2.SelectedUnit.Sign}]", 1.0 / thicknessUnit.SelectedUnit.Convert(1.0));
		hierarchicalItem4.SetContent(((StraightConverter)thicknessConverter).Convert(steelFireSettings.Dp, typeof(double), null, null));
		hierarchicalItem4.SetPropertyInfo(typeof(ISteelFireDesignSettings).GetProperty("Dp"));
		IUnitsDataItem unitsDataItem3 = UnitDataControler.Instance.UnitDataObject(UnitsEnum.ThermalConductivity);
		IHierarchicalItem hierarchicalItem5 = new CostTextInputItem();
		hierarchicalItem5.SetTitle($"{TranslationResources.FireProtectionThermalConductivity} [{unitsDataItem3.SelectedUnit.Sign}]");
		// λp and ρp follow the pattern of thickness: converted value in, selected unit sign in the
		// title.
		hierarchicalItem5.SetContent(((StraightConverter)thermalConductivityConverter).Convert(steelFireSettings.LambdaP, typeof(double), null, null));
		hierarchicalItem5.SetPropertyInfo(typeof(ISteelFireDesignSettings).GetProperty("LambdaP"));
		IUnitsDataItem unitsDataItem4 = UnitDataControler.Instance.UnitDataObject(UnitsEnum.DensityOfMass);
		IHierarchicalItem hierarchicalItem6 = new CostTextInputItem();
		hierarchicalItem6.SetTitle($"{TranslationResources.FireProtectionUnitMass} [{unitsDataItem4.SelectedUnit.Sign}]");
		hierarchicalItem6.SetContent(massToVolumeConverter.Convert(steelFireSettings.RhoP, typeof(double), null, null));
		hierarchicalItem6.SetPropertyInfo(typeof(ISteelFireDesignSettings).GetProperty("RhoP"));
		// All six items are built regardless, but the five detail items join the collection only
		// when IsFireProtection is true at call time; otherwise the result holds just the
		// checkbox.
		if (steelFireSettings.IsFireProtection)
		{
			observableCollection.Add(hierarchicalItem2);
			observableCollection.Add(hierarchicalItem3);
			observableCollection.Add(hierarchicalItem4);
			observableCollection.Add(hierarchicalItem5);
			observableCollection.Add(hierarchicalItem6);
		}
		// Returned order when protection is on: checkbox, encasement, specific heat, thickness,
		// thermal conductivity, unit mass.
		return observableCollection;
	}
}
