/*
 * Builds the trees of settings nodes that a settings view shows: each public Get...Tree method
 * returns top-level group nodes whose SubItems are editor items such as text inputs, combo boxes
 * and a list selector. Each editor is seeded with the current value read from the IPDSettings
 * object given to the constructor, and is tied by reflection to the property of the same name
 * through SetPropertyInfo. The cleat library selector shows a name looked up through the data
 * provider service, and its command, SelectElement, opens a modal list dialog and writes the
 * chosen entry's Guid back into the node. Every call builds new nodes; nothing is cached between
 * calls.
 */
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.Common.UnitConverters;
using GALVENO.Units;
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsUI.Properties;
using PrideZa.SettingsUI.Services;
using PrideZa.SettingsUI.ViewModels;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace PrideZa.SettingsUI.Views.HierarchicalThree
{

	/// <summary>
	/// Each tree method builds a group with new HierarchicalItem(title), then for each child calls
	/// SetParent, SetTitle and SetContent, and SetPropertyInfo, plus SetItems or SetCommand for
	/// list-type editors, before assigning SubItems.
	/// </summary>
	public class PDHierarchicalTreeFactory
	{
		/// <summary>
		/// Settings values are read only when a tree is built, so a tree shows the values as they
		/// were at that call.
		/// </summary>
		private IPDSettings pDSettings;

		/// <summary>
		/// Supplies the Guid-to-name map of cleat sections used both to show the current library
		/// and to fill the selection dialog.
		/// </summary>
		private PDDataProviderService pdDataProviderService;

		private readonly IUnitsDataItem lengthUnit = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Length);

		private readonly IUnitsDataItem thicknessUnit = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Thickness);

		private ThicknessUnitConverter thc = new ThicknessUnitConverter();

		public PDHierarchicalTreeFactory(IPDSettings pDSettings, PDDataProviderService pdDataProviderService)
		{
			this.pDSettings = pDSettings;
			this.pdDataProviderService = pdDataProviderService;
		}

		public ObservableCollection<IHierarchicalItem> GetGeneralHierarchicalTree()
		{
			HierarchicalItem hierarchicalItem = new HierarchicalItem(Resources.WeldSizeSettings);
			ComboBoxItemDict comboBoxItemDict = new ComboBoxItemDict();
			comboBoxItemDict.SetParent(hierarchicalItem);
			comboBoxItemDict.SetTitle(Resources.WeldSpecification, 1.0);
			// Only these two weld size kinds are offered, even if the enum has more members.
			List<WeldSizeType> list = new List<WeldSizeType>
			{
				WeldSizeType.EnfilletLeg,
				WeldSizeType.Throat
			};
			IDictionary<WeldSizeType, string> dictionary = new Dictionary<WeldSizeType, string>();
			foreach (WeldSizeType item in list)
			{
				// Display text comes from resources keyed by the enum member's name;
				// ResourceManager.GetString returns null when no entry with that name exists.
				dictionary.Add(item, Resources.ResourceManager.GetString(item.ToString()));
			}
			comboBoxItemDict.SetContent(pDSettings.WeldSizeType, UnitsEnum.NonPhysical, "");
			// The string must match the property name exactly, because GetProperty returns null
			// for an unknown name.
			comboBoxItemDict.SetPropertyInfo(typeof(IPDSettings).GetProperty("WeldSizeType"));
			((ComboBoxItemDict)comboBoxItemDict).SetItems(dictionary);
            hierarchicalItem.SubItems = new ObservableCollection<IHierarchicalItem>(new List<IHierarchicalItem> { comboBoxItemDict });
			ObservableCollection<IHierarchicalItem> observableCollection = new ObservableCollection<IHierarchicalItem> { hierarchicalItem };
			HierarchicalItem hierarchicalItem2 = new HierarchicalItem(Resources.LoadLevel);
			IHierarchicalItem hierarchicalItem3 = new CostTextInputItem();
			hierarchicalItem3.SetParent(hierarchicalItem2);
			hierarchicalItem3.SetTitle(Resources.BeamResistancePercentage, 0.01);
			// The stored fraction is shown as a percentage: a stored 0.75 is formatted, then
			// multiplied by 100 to show 75, which UpperLimit caps at 100. SetTitle here gets 0.01
			// instead of the 1.0 used elsewhere, matching this scaled display.
			hierarchicalItem3.SetContent(HierarchicalThreeFactoryUtil.FormatDouble(pDSettings.ResistancePercentage, UnitsEnum.NonPhysical) * 100.0, UnitsEnum.NonPhysical, "");
			hierarchicalItem3.SetPropertyInfo(typeof(IPDSettings).GetProperty("ResistancePercentage"));
			hierarchicalItem3.UpperLimit = 100.0;
			hierarchicalItem2.SubItems = new ObservableCollection<IHierarchicalItem>(new List<IHierarchicalItem> { hierarchicalItem3 });
			observableCollection.Add(hierarchicalItem2);
			return observableCollection;
		}

		public ObservableCollection<IHierarchicalItem> GetBoltAssembliesOptimizationHierarchicalTree()
		{
			HierarchicalItem hierarchicalItem = new HierarchicalItem(Resources.DetailingBoltDiameterMultiple);
			IHierarchicalItem hierarchicalItem2 = new CostTextInputItem();
			hierarchicalItem2.SetParent(hierarchicalItem);
			hierarchicalItem2.SetTitle(Resources.EndDistance, 1.0);
			// "F2" formats the multiplier to two decimals, so 2.5 shows as 2.50; the same format
			// is used for the other three bolt multipliers.
			hierarchicalItem2.SetContent(pDSettings.BoltsEndDistanceMultiplier, UnitsEnum.NonPhysical, "F2");
			hierarchicalItem2.SetPropertyInfo(typeof(IPDSettings).GetProperty("BoltsEndDistanceMultiplier"));
			List<IHierarchicalItem> list = new List<IHierarchicalItem> { hierarchicalItem2 };
			IHierarchicalItem hierarchicalItem3 = new CostTextInputItem();
			hierarchicalItem3.SetParent(hierarchicalItem);
			hierarchicalItem3.SetTitle(Resources.EdgeDistance, 1.0);
			hierarchicalItem3.SetContent(pDSettings.BoltsEdgeDistanceMultiplier, UnitsEnum.NonPhysical, "F2");
			hierarchicalItem3.SetPropertyInfo(typeof(IPDSettings).GetProperty("BoltsEdgeDistanceMultiplier"));
			list.Add(hierarchicalItem3);
			IHierarchicalItem hierarchicalItem4 = new CostTextInputItem();
			hierarchicalItem4.SetParent(hierarchicalItem);
			hierarchicalItem4.SetTitle(Resources.Spacing, 1.0);
			hierarchicalItem4.SetContent(pDSettings.BoltsSpacingMultiplier, UnitsEnum.NonPhysical, "F2");
			hierarchicalItem4.SetPropertyInfo(typeof(IPDSettings).GetProperty("BoltsSpacingMultiplier"));
			list.Add(hierarchicalItem4);
			IHierarchicalItem hierarchicalItem5 = new CostTextInputItem();
			hierarchicalItem5.SetParent(hierarchicalItem);
			hierarchicalItem5.SetTitle(Resources.WallDistance, 1.0);
			hierarchicalItem5.SetContent(pDSettings.BoltsWallMultiplier, UnitsEnum.NonPhysical, "F2");
			hierarchicalItem5.SetPropertyInfo(typeof(IPDSettings).GetProperty("BoltsWallMultiplier"));
			list.Add(hierarchicalItem5);
			hierarchicalItem.SubItems = new ObservableCollection<IHierarchicalItem>(list);
			return new ObservableCollection<IHierarchicalItem> { hierarchicalItem };
		}

		public ObservableCollection<IHierarchicalItem> GetOperationsHierarchicalTree()
		{
			HierarchicalItem hierarchicalItem = new HierarchicalItem(Resources.Common);
			IHierarchicalItem hierarchicalItem2 = new ComboBoxItemDict();
			hierarchicalItem2.SetParent(hierarchicalItem);
			hierarchicalItem2.SetTitle(Resources.ManufacturingPreference, 1.0);
			// Unlike the weld size list, every member of ManufacturingPreference becomes a choice,
			// in the order Enum.GetValues returns them.
			List<ManufacturingPreference> list = Enum.GetValues(typeof(ManufacturingPreference)).Cast<ManufacturingPreference>().ToList();
			IDictionary<ManufacturingPreference, string> dictionary = new Dictionary<ManufacturingPreference, string>();
			foreach (ManufacturingPreference item in list)
			{
				dictionary.Add(item, Resources.ResourceManager.GetString(item.ToString()));
			}
			hierarchicalItem2.SetContent(pDSettings.ManufacturingPreference, UnitsEnum.NonPhysical, "");
			((ComboBoxItemDict)hierarchicalItem2).SetItems(dictionary);
			hierarchicalItem2.SetPropertyInfo(typeof(IPDSettings).GetProperty("ManufacturingPreference"));
			List<IHierarchicalItem> list2 = new List<IHierarchicalItem> { hierarchicalItem2 };
			hierarchicalItem.SubItems = new ObservableCollection<IHierarchicalItem>(list2);
			ObservableCollection<IHierarchicalItem> observableCollection = new ObservableCollection<IHierarchicalItem> { hierarchicalItem };
			HierarchicalItem hierarchicalItem3 = new HierarchicalItem(Resources.OperationSpecificOptions);
			IHierarchicalItem hierarchicalItem4 = new ComboBoxItem();
			hierarchicalItem4.SetParent(hierarchicalItem3);
			hierarchicalItem4.SetTitle(Resources.MaxNumberOfFinplateBoltRows, 1.0);
			hierarchicalItem4.SetContent(pDSettings.MaxNumberOfFinPlateBoltRows, UnitsEnum.NonPhysical, "");
			// The fin plate bolt row limit is restricted to the fixed choices 1, 2 and 3.
			List<int> list3 = new List<int> { 1, 2, 3 };
			((ComboBoxItem)hierarchicalItem4).SetItems(list3);
			hierarchicalItem4.SetPropertyInfo(typeof(IPDSettings).GetProperty("MaxNumberOfFinPlateBoltRows"));
			list2 = new List<IHierarchicalItem> { hierarchicalItem4 };
			IHierarchicalItem hierarchicalItem5 = new ListSelectorItem();
			hierarchicalItem5.SetParent(hierarchicalItem3);
			hierarchicalItem5.SetTitle(Resources.CleatSectionLibrary, 1.0);
			// The initial empty string is always overwritten, because TryGetValue must assign its
			// out parameter; when the stored library id is not in the map, the shown content is
			// whatever TryGetValue assigns on failure.
			string value = string.Empty;
			pdDataProviderService.GetCleatSections().TryGetValue(pDSettings.WebCleatLibraryId, out value);
			hierarchicalItem5.SetContent(value, UnitsEnum.NonPhysical, "");
			hierarchicalItem5.SetPropertyInfo(typeof(IPDSettings).GetProperty("WebCleatLibraryId"));
			((ListSelectorItem)hierarchicalItem5).SetCommand(new Action<IHierarchicalItem>(SelectElement));
			list2.Add(hierarchicalItem5);
			hierarchicalItem3.SubItems = new ObservableCollection<IHierarchicalItem>(list2);
			observableCollection.Add(hierarchicalItem3);
			return observableCollection;
		}

		public ObservableCollection<IHierarchicalItem> GetAutodesignHierarchicalTree()
		{
			HierarchicalItem hierarchicalItem = new HierarchicalItem(Resources.WeldSizing);
			IHierarchicalItem hierarchicalItem2 = new CostTextInputItem();
			hierarchicalItem2.SetParent(hierarchicalItem);
			hierarchicalItem2.SetTitle(Resources.OverstrengthFactor, 1.0);
			hierarchicalItem2.SetContent(pDSettings.OverstrengthFactor, UnitsEnum.NonPhysical, "F2");
			hierarchicalItem2.SetPropertyInfo(typeof(IPDSettings).GetProperty("OverstrengthFactor"));
			List<IHierarchicalItem> list = new List<IHierarchicalItem> { hierarchicalItem2 };
			IHierarchicalItem hierarchicalItem3 = new CostTextInputItem();
			hierarchicalItem3.SetParent(hierarchicalItem);
			hierarchicalItem3.SetTitle(Resources.TargetUtilization, 1.0);
			hierarchicalItem3.SetContent(pDSettings.TargetUtilizationWeld, UnitsEnum.NonPhysical, "F2");
			hierarchicalItem3.SetPropertyInfo(typeof(IPDSettings).GetProperty("TargetUtilizationWeld"));
			// The same two-entry tooltip, the title and its explanation text, is attached to both
			// target utilization inputs.
			hierarchicalItem3.SetTitleTooltip(new string[2]
			{
				Resources.TargetUtilization,
				Resources.TargetUtilizationTempTT
			});
			list.Add(hierarchicalItem3);
			hierarchicalItem.SubItems = new ObservableCollection<IHierarchicalItem>(list);
			ObservableCollection<IHierarchicalItem> observableCollection = new ObservableCollection<IHierarchicalItem>();
			observableCollection.Add(hierarchicalItem);
			// Weld and bolt target utilization are separate settings under separate groups,
			// although both use the TargetUtilization title.
			HierarchicalItem hierarchicalItem4 = new HierarchicalItem(Resources.AutodesignOfBolts);
			IHierarchicalItem hierarchicalItem5 = new CostTextInputItem();
			hierarchicalItem5.SetParent(hierarchicalItem4);
			hierarchicalItem5.SetTitle(Resources.TargetUtilization, 1.0);
			hierarchicalItem5.SetContent(pDSettings.TargetUtilizationBolt, UnitsEnum.NonPhysical, "F2");
			hierarchicalItem5.SetPropertyInfo(typeof(IPDSettings).GetProperty("TargetUtilizationBolt"));
			hierarchicalItem5.SetTitleTooltip(new string[2]
			{
				Resources.TargetUtilization,
				Resources.TargetUtilizationTempTT
			});
			list = new List<IHierarchicalItem> { hierarchicalItem5 };
			hierarchicalItem4.SubItems = new ObservableCollection<IHierarchicalItem>(list);
			observableCollection.Add(hierarchicalItem4);
			return observableCollection;
		}

		/// <summary>
		/// Opens a modal dialog listing the names for the item's category and, on confirmation,
		/// stores the Guid of the chosen name as the Content of the matching child item.
		/// </summary>
		private void SelectElement(IHierarchicalItem hierarchicalItem)
		{
			_ = new PDSettings();
			string title = string.Empty;
			IList<string> values = new List<string>();
			IDictionary<Guid, string> initValues = new Dictionary<Guid, string>();
			Window window = null;
			// Only a node titled OperationSpecificOptions gets a dialog; the cleat section map is
			// kept in initValues so the chosen name can be mapped back to its Guid.
			if (hierarchicalItem.Title == Resources.OperationSpecificOptions)
			{
				title = Resources.CleatSectionLibrary;
				initValues = pdDataProviderService.GetCleatSections();
				// A null map from the service gives an empty list, so the dialog opens with no
				// entries.
				values = initValues?.Values.ToList() ?? new List<string>();
				window = new SimpleDialog(title, values);
			}
			// The dialog is owned by the first open SettingsView window, or has no owner if none
			// is open.
			window.Owner = Application.Current.Windows.OfType<SettingsView>().FirstOrDefault();
			// GetValueOrDefault treats a null dialog result as false, so only an explicit
			// confirmation applies a change.
			if (window.ShowDialog().GetValueOrDefault() && title == Resources.CleatSectionLibrary)
			{
				// The selected name is read from the dialog's view model.
				string newElem = (((FrameworkElement)window).DataContext as SimpleDialogViewModel).SelectedElement;
				// The target is the child whose title is CleatSectionLibrary; without such a child
				// nothing is written.
				IHierarchicalItem hierarchicalItem6 = hierarchicalItem.SubItems.FirstOrDefault((IHierarchicalItem h) => h.Title == Resources.CleatSectionLibrary);
				if (hierarchicalItem6 != null)
				{
					// The name is mapped back to its key: if two entries share a name, the first
					// match's Guid is used, and if none matches, the default pair gives
					// Guid.Empty.
					hierarchicalItem6.Content = initValues.FirstOrDefault((KeyValuePair<Guid, string> c) => c.Value.Equals(newElem)).Key;
				}
			}
		}
	}
}
