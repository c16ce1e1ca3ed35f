/*
 * Builds the tree items that display and edit concrete fire design settings in two groups, fire
 * curve and material degradation, each returned as a new ObservableCollection. Every item gets a
 * title, the current value read from the settings given to the constructor, choices where it is a
 * combo box, and the PropertyInfo of the IConcreteFireDesignSettings member it stands for. Numeric
 * values pass through unit converters into the selected units, whose sign appears in the title.
 * Values are read when each method runs, so each call reflects the settings as they are then.
 */
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.Common.UnitConverters;
using GALVENO.StructModel.Structure.FireExposure;
using GALVENO.Units;
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using PrideZa.SettingsUI.ViewModels.Tables;
using PrideZa.SettingsUI.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TranslationResources = PrideZa.Translation.Resources;

namespace PrideZa.SettingsUI.Views.HierarchicalThree.FireDesign;

public class ConcreteFireDesignHierarchicalTreeFactory
{
	/// <summary>
	/// Read by both methods at call time; a null value here surfaces as a NullReferenceException on
	/// the first property read.
	/// </summary>
	private IConcreteFireDesignSettings frdSettings;
	/// <summary>
	/// Converter instances kept for the factory's lifetime and reused by each call.
	/// </summary>
	private HeatTransferCoefficientConverter htc = new HeatTransferCoefficientConverter();
	private CoeffConverter coeffConverter = new CoeffConverter();

	public ConcreteFireDesignHierarchicalTreeFactory(IConcreteFireDesignSettings frdSettings)
	{
		this.frdSettings = frdSettings;
	}

	public ObservableCollection<IHierarchicalItem> GetFireCurveHierarchicalTree()
	{
		// Dictionary keys are the enum values written to the setting; values are the labels
		// offered in the combo box, here the class names R15 to R240.
		IHierarchicalItem hierarchicalItem = new ComboBoxItemDict();
		hierarchicalItem.SetTitle(TranslationResources.FireResistanceClass);
		hierarchicalItem.SetContent(frdSettings.FireResistanceClass);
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
		// GetProperty looks the member up by name string, so renaming the interface property
		// yields null here without a compile error.
		hierarchicalItem.SetPropertyInfo(typeof(IConcreteFireDesignSettings).GetProperty("FireResistanceClass"));
		IHierarchicalItem hierarchicalItem2 = new ComboBoxItemDict();
		hierarchicalItem2.SetTitle(Resources.FireCurveType);
		hierarchicalItem2.SetContent(frdSettings.FireCurve);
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
		hierarchicalItem2.SetPropertyInfo(typeof(IConcreteFireDesignSettings).GetProperty("FireCurve"));
		// Unit data for heat transfer supplies the sign of the currently selected unit, placed in
		// brackets after the αc symbol.
		IUnitsDataItem unitsDataItem = UnitDataControler.Instance.UnitDataObject(UnitsEnum.HeatTransfer);
		IHierarchicalItem hierarchicalItem3 = new TextInputItem();
		hierarchicalItem3.UpperLimit = double.NaN;
		hierarchicalItem3.LowerLimit = double.NaN;
		hierarchicalItem3.SetTitle("αc [" + unitsDataItem.SelectedUnit.Sign + "]");
		// αc is converted into the selected heat transfer unit and stored as a double, whereas the
		// two emissivities below are stored as the strings their converter returns.
		hierarchicalItem3.SetContent((double)((HeatTransferConverter)htc).Convert(frdSettings.AlphaC, typeof(double), "double", null));
		hierarchicalItem3.SetPropertyInfo(typeof(IConcreteFireDesignSettings).GetProperty("AlphaC"));
		IHierarchicalItem hierarchicalItem4 = new TextInputItem();
		hierarchicalItem4.UpperLimit = double.NaN;
		hierarchicalItem4.LowerLimit = double.NaN;
		hierarchicalItem4.SetTitle("εm");
		hierarchicalItem4.SetContent((string)((StraightConverter)coeffConverter).Convert(frdSettings.EpsM, typeof(double), null, null));
		hierarchicalItem4.SetPropertyInfo(typeof(IConcreteFireDesignSettings).GetProperty("EpsM"));
		IHierarchicalItem hierarchicalItem5 = new TextInputItem();
		hierarchicalItem5.UpperLimit = double.NaN;
		hierarchicalItem5.LowerLimit = double.NaN;
		hierarchicalItem5.SetTitle("εf");
		hierarchicalItem5.SetContent((string)((StraightConverter)coeffConverter).Convert(frdSettings.EpsF, typeof(double), null, null));
		hierarchicalItem5.SetPropertyInfo(typeof(IConcreteFireDesignSettings).GetProperty("EpsF"));
		// Items come back in a fixed order: resistance class, fire curve, αc, εm, εf.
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
		// One dictionary instance is handed to both combo boxes, so the concrete and reinforcement
		// items share the same choices.
		Dictionary<MaterialDegradationType, string> items = new Dictionary<MaterialDegradationType, string>
		{
			{
				MaterialDegradationType.EN1992_1_2,
				"EN 1992-1-2"
			},
			{
				MaterialDegradationType.UserDefined,
				Resources.UserDefined
			}
		};
		// A single template selector serves both table editor items.
		TableEditorSelector templateSelector = new TableEditorSelector();
		// SelectedItem on this item reads and writes DegradationTableType of ConcreteDegradation
		// against the content, so the content set next must be a ConcreteDegradation; any other
		// object makes GetValue and SetValue throw.
		IHierarchicalItem hierarchicalItem = new ComboBoxWithTableEditorItem(templateSelector, typeof(ConcreteDegradation).GetProperty("DegradationTableType"));
		hierarchicalItem.SetTitle(Resources.Concrete);
		hierarchicalItem.SetContent(frdSettings.MaterialDegradationConcrete);
		((ComboBoxWithTableEditorItem)hierarchicalItem).SetItems(items);
		hierarchicalItem.SetPropertyInfo(typeof(IConcreteFireDesignSettings).GetProperty("MaterialDegradationConcrete"));
		// Same arrangement for reinforcement, using the DegradationTableType property of
		// ReinforcementDegradation.
		IHierarchicalItem hierarchicalItem2 = new ComboBoxWithTableEditorItem(templateSelector, typeof(ReinforcementDegradation).GetProperty("DegradationTableType"));
		hierarchicalItem2.SetTitle(Resources.Reinforcement);
		hierarchicalItem2.SetContent(frdSettings.MaterialDegradationReinforcement);
		((ComboBoxWithTableEditorItem)hierarchicalItem2).SetItems(items);
		hierarchicalItem2.SetPropertyInfo(typeof(IConcreteFireDesignSettings).GetProperty("MaterialDegradationReinforcement"));
		return new ObservableCollection<IHierarchicalItem>
		{
			hierarchicalItem,
			hierarchicalItem2
		};
	}
}
