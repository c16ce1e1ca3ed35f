/*
 * Builds the tree models behind the cost settings screen, one root collection per section: general
 * options, steel parts, fillet welds, butt welds with thick plates, bolt grades and hole drilling.
 * Each leaf is tied by reflection to an ICostSettings property, so edits can be mapped back to
 * that property. Rows marked with the "DefaultValueHeader" title carry an add command that runs
 * AddHierarchicalElement, which opens a dialog picked by the item's title and appends a removable
 * child. Removable rows carry a command that runs RemoveHierarchicalElement. Each builder reads
 * the shared costSettings and sorts its lists in place, so calling a builder also reorders the
 * settings object.
 */
using GALVENO.ApplicationSettings.Cost;
using GALVENO.Common.UnitConverters;
using GALVENO.Units;
using SyneLin.Controls;
using SyneLin.WsLibCssService;
using PrideZa.SettingsStore.BasicTypes;
using PrideZa.SettingsUI.Comparers;
using PrideZa.SettingsUI.Properties;
using PrideZa.SettingsUI.Services;
using PrideZa.SettingsUI.ViewModels;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace PrideZa.SettingsUI.Views.HierarchicalThree
{
	public class CostHierarchicalTreeFactory
	{
		/// <summary>
		/// The unit items are fetched once per factory, but SelectedUnit is read at each use, so
		/// every builder call uses whatever unit is selected at that moment.
		/// </summary>
		readonly IUnitsDataItem massUnit = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Mass);
		readonly IUnitsDataItem thicknessUnit = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Thickness);

		private CostDataProviderService costDataProviderService;
		private ICostSettings costSettings;
		private CodeType codeType;

		/// <summary>
		/// Used only by GetButtWeldsHierarchicalTree, to convert the thick plate lower limit for
		/// display.
		/// </summary>
		private ThicknessUnitConverter thc = new ThicknessUnitConverter();

		/// <summary>
		/// The factory works on the caller's costSettings instance rather than a copy, so the
		/// in-place sorts done by the builders are visible to the caller.
		/// </summary>
		public CostHierarchicalTreeFactory(CodeType codeType, ICostSettings costSettings, CostDataProviderService costDataProviderService)
		{
			this.codeType = codeType;
			this.costSettings = costSettings;
			this.costDataProviderService = costDataProviderService;
		}

		/// <summary>
		/// The general section has one root and two leaves. Both use UnitsEnum.None, so neither
		/// value is scaled by a unit.
		/// </summary>
		public ObservableCollection<IHierarchicalItem> GetCostUserPreferencesHierarchicalTree()
		{
			var costSettingsItem = new HierarchicalItem(Resources.General);

			IHierarchicalItem costSettingsSubItem1 = new CheckBoxItem();
			costSettingsSubItem1.SetParent(costSettingsItem);
			costSettingsSubItem1.SetTitle(Resources.CalculateCost);
			costSettingsSubItem1.SetContent(costSettings.CalculateCost, UnitsEnum.None);
			// GetProperty with nameof keeps the lookup in step with the interface member name, and
			// the item keeps this PropertyInfo to know which setting it edits.
			costSettingsSubItem1.SetPropertyInfo(typeof(ICostSettings).GetProperty(nameof(ICostSettings.CalculateCost)));

			var elements = new List<IHierarchicalItem>() { costSettingsSubItem1 };

			IHierarchicalItem costSettingsSubItem2 = new CurrencyTextInputItem();
			costSettingsSubItem2.SetParent(costSettingsItem);
			costSettingsSubItem2.SetTitle(Resources.CurrencyUnitSymbol);
			costSettingsSubItem2.SetContent(costSettings.Currency, UnitsEnum.None);
			costSettingsSubItem2.SetPropertyInfo(typeof(ICostSettings).GetProperty(nameof(ICostSettings.Currency)));

			elements.Add(costSettingsSubItem2);

			costSettingsItem.SubItems = new ObservableCollection<IHierarchicalItem>(elements);

			return new ObservableCollection<IHierarchicalItem>() { costSettingsItem };
		}

		public ObservableCollection<IHierarchicalItem> GetSteelPartsHierarchicalTree()
		{
			// The header shows price per mass. For example, currency "EUR" and mass sign "kg" give
			// "[EUR/kg]".
			var steelPartsItem = new HeaderWithUnit(Resources.SteelGrade, $"[{costSettings.Currency}/{massUnit.SelectedUnit.Sign}]");

			// The list must hold an entry titled "DefaultValueHeader": FirstOrDefault gives null
			// otherwise, and the next lines read defaultValue.Title.
			var defaultValue = costSettings.SteelPartsCost.FirstOrDefault(c => c.Title.Equals("DefaultValueHeader"));

			IHierarchicalItem steelPartsDefaultValueItem = new TextInputSelectorItem();

			steelPartsDefaultValueItem.SetParent(steelPartsItem);
			// The second argument is the selected mass unit's conversion of 1.0. The same factor
			// is passed to every price row in this file.
			steelPartsDefaultValueItem.SetTitle(defaultValue.Title, massUnit.SelectedUnit.Convert(1.0));
			steelPartsDefaultValueItem.SetContent(defaultValue.Value, UnitsEnum.Mass, "F1");
			steelPartsDefaultValueItem.SetPropertyInfo(typeof(ICostSettings).GetProperty(nameof(ICostSettings.SteelPartsCost)));

			(steelPartsDefaultValueItem as TextInputSelectorItem).SetCommand((item) => AddHierarchicalElement(item));

			var elements = new List<IHierarchicalItem>() { steelPartsDefaultValueItem };

			// Sorting changes the order of costSettings.SteelPartsCost itself, not only the order
			// on screen. The default row stays first anyway, because it is added before the loop
			// and filtered out of it.
			costSettings.SteelPartsCost.Sort(new CostItemsComparer());

			// The filter skips the default entry so it is not listed twice.
			foreach (var steel in costSettings.SteelPartsCost.Where(c => !c.Title.Equals("DefaultValueHeader")))
			{
				IHierarchicalItem steelPartsSettingsSubItem = new RemovableTextInputItem();
				steelPartsSettingsSubItem.SetParent(steelPartsItem);
				steelPartsSettingsSubItem.SetTitle(steel.Title, massUnit.SelectedUnit.Convert(1.0));
				steelPartsSettingsSubItem.SetContent((double)steel.Value, UnitsEnum.Mass, "F1");
				// Every row points at the same list property, so an edit on any row maps back to
				// SteelPartsCost as a whole.
				steelPartsSettingsSubItem.SetPropertyInfo(typeof(ICostSettings).GetProperty("SteelPartsCost"));
				(steelPartsSettingsSubItem as RemovableTextInputItem).SetCommand((item) => RemoveHierarchicalElement(item));

				elements.Add(steelPartsSettingsSubItem);
			}

			steelPartsItem.SubItems = new ObservableCollection<IHierarchicalItem>(elements);

			return new ObservableCollection<IHierarchicalItem>() { steelPartsItem };
		}

		public ObservableCollection<IHierarchicalItem> GetFilletWeldsHierarchicalTree()
		{
			// The header title comes from the service. AddHierarchicalElement only handles an item
			// here if its title equals Resources.ThroatThickness or Resources.LegSize.
			var filletWeldsItem = new HeaderWithUnit(costDataProviderService.GetWeldSizeHeader(), $"[{costSettings.Currency}/{massUnit.SelectedUnit.Sign}]");

			// As with steel parts, the default entry must exist, or the next lines dereference
			// null.
			var defaultValue = costSettings.FilletWeldsCost.FirstOrDefault(c => c.Title.Equals("DefaultValueHeader"));

			IHierarchicalItem filletWeldDefaultValueItem = new TextInputSelectorItem();

			filletWeldDefaultValueItem.SetParent(filletWeldsItem);
			filletWeldDefaultValueItem.SetTitle(defaultValue.Title, massUnit.SelectedUnit.Convert(1.0));
			filletWeldDefaultValueItem.SetContent(defaultValue.Value, UnitsEnum.Mass, "F1");
			filletWeldDefaultValueItem.SetPropertyInfo(typeof(ICostSettings).GetProperty(nameof(ICostSettings.FilletWeldsCost)));

			(filletWeldDefaultValueItem as TextInputSelectorItem).SetCommand((item) => AddHierarchicalElement(item));

			var elements = new List<IHierarchicalItem>() { filletWeldDefaultValueItem };

			// Sorts FilletWeldsCost in place, before the loop reads it.
			costSettings.FilletWeldsCost.Sort(new CostItemsComparer());

			foreach (var filletWeld in costSettings.FilletWeldsCost.Where(c => !c.Title.Equals("DefaultValueHeader")))
			{
				IHierarchicalItem filletWeldsSettingsSubItem = new RemovableTextInputItem();
				filletWeldsSettingsSubItem.SetParent(filletWeldsItem);
                double weldSize = Convert.ToDouble(filletWeld.Title) * thicknessUnit.SelectedUnit.Convert(1.0);
                // A format of "F16" is shown as "F3", and any other format is used as given. For
                // example, title "5", factor 1 and format "F16" give "≥ 5.000 [sign]".
                filletWeldsSettingsSubItem.SetTitle($"≥ {weldSize.ToString(thicknessUnit.FormatExpresion == "F16" ? "F3" : thicknessUnit.FormatExpresion)} [{thicknessUnit.SelectedUnit.Sign}]", massUnit.SelectedUnit.Convert(1.0));
                // The super title keeps the unscaled stored title and its thickness factor, while
                // Title holds the scaled text shown to the user.
                filletWeldsSettingsSubItem.SetSuperTitle(filletWeld.Title, thicknessUnit.SelectedUnit.Convert(1.0));
                filletWeldsSettingsSubItem.SetContent(filletWeld.Value, UnitsEnum.Mass, "F1");
				filletWeldsSettingsSubItem.SetPropertyInfo(typeof(ICostSettings).GetProperty("FilletWeldsCost"));
				(filletWeldsSettingsSubItem as RemovableTextInputItem).SetCommand((item) => RemoveHierarchicalElement(item));

				elements.Add(filletWeldsSettingsSubItem);
			}

			filletWeldsItem.SubItems = new ObservableCollection<IHierarchicalItem>(elements);

			return new ObservableCollection<IHierarchicalItem>() { filletWeldsItem };
		}

		/// <summary>
		/// Returns two roots: the butt weld price list and a separate thick plates section.
		/// </summary>
		public ObservableCollection<IHierarchicalItem> GetButtWeldsHierarchicalTree()
		{
			var buttWeldsItem = new HeaderWithUnit(Resources.WeldedPlateThickness, $"[{costSettings.Currency}/{massUnit.SelectedUnit.Sign}]");

			// Requires an entry titled "DefaultValueHeader", like the other price lists.
			var defaultValue = costSettings.ButtWeldsCost.FirstOrDefault(c => c.Title.Equals("DefaultValueHeader"));

			IHierarchicalItem buttWeldsDefaultValueItem = new TextInputSelectorItem();

			buttWeldsDefaultValueItem.SetParent(buttWeldsItem);
			buttWeldsDefaultValueItem.SetTitle(defaultValue.Title, massUnit.SelectedUnit.Convert(1.0));
			buttWeldsDefaultValueItem.SetContent(defaultValue.Value, UnitsEnum.Mass, "F1");
			buttWeldsDefaultValueItem.SetPropertyInfo(typeof(ICostSettings).GetProperty(nameof(ICostSettings.ButtWeldsCost)));

			(buttWeldsDefaultValueItem as TextInputSelectorItem).SetCommand((item) => AddHierarchicalElement(item));

			var elements = new List<IHierarchicalItem>() { buttWeldsDefaultValueItem };

			costSettings.ButtWeldsCost.Sort(new CostItemsComparer());

			foreach (var buttWeld in costSettings.ButtWeldsCost.Where(c => !c.Title.Equals("DefaultValueHeader")))
			{
				IHierarchicalItem buttWeldsSettingsSubItem = new RemovableTextInputItem();
				buttWeldsSettingsSubItem.SetParent(buttWeldsItem);
                // Same parsing and scaling as the fillet weld rows, using the plate thickness
                // stored in the title.
                double throatSize = Convert.ToDouble(buttWeld.Title) * thicknessUnit.SelectedUnit.Convert(1.0);
                buttWeldsSettingsSubItem.SetTitle($"≥ {throatSize.ToString(thicknessUnit.FormatExpresion == "F16" ? "F3" : thicknessUnit.FormatExpresion)} [{thicknessUnit.SelectedUnit.Sign}]", massUnit.SelectedUnit.Convert(1.0));
                buttWeldsSettingsSubItem.SetSuperTitle(buttWeld.Title, thicknessUnit.SelectedUnit.Convert(1.0));
                buttWeldsSettingsSubItem.SetContent((double)buttWeld.Value, UnitsEnum.Mass, "F1");
				buttWeldsSettingsSubItem.SetPropertyInfo(typeof(ICostSettings).GetProperty("ButtWeldsCost"));
				(buttWeldsSettingsSubItem as RemovableTextInputItem).SetCommand((item) => RemoveHierarchicalElement(item));

				elements.Add(buttWeldsSettingsSubItem);
			}

			// Built as a collection rather than a single root because two headers follow.
			var itemsCollection = new ObservableCollection<IHierarchicalItem>();

			buttWeldsItem.SubItems = new ObservableCollection<IHierarchicalItem>(elements);
			itemsCollection.Add(buttWeldsItem);

			// The thick plates header shows only the thickness unit sign, since its values are
			// thicknesses rather than prices.
			var thickPlates = new HeaderWithUnit(Resources.ThickPlatesSettings, "[" + thicknessUnit.SelectedUnit.Sign + "]");

			var assumeDoubleBevelWelds = costSettings.AssumeDoubleBevelWeldsForThickPlates;

			IHierarchicalItem thickPlatesSubItem1 = new CheckBoxItem();
			thickPlatesSubItem1.SetParent(thickPlates);
			thickPlatesSubItem1.SetTitle(Resources.AssumeDoubleBevelWeld);
			thickPlatesSubItem1.SetContent(assumeDoubleBevelWelds, UnitsEnum.None);
			thickPlatesSubItem1.SetPropertyInfo(typeof(ICostSettings).GetProperty(nameof(ICostSettings.AssumeDoubleBevelWeldsForThickPlates)));

			var thickPlatesElements = new List<IHierarchicalItem>() { thickPlatesSubItem1 };

			var assumeDoubleBevelWeldsFromThickness = costSettings.ButtWeldPlateThicknessLowerLimit;
			IHierarchicalItem thickPlatesSubItem2 = new CostTextInputItem();

			thickPlatesSubItem2.SetParent(thickPlates);
			// The factor here is the inverse of the thickness conversion. For example, if
			// Convert(1.0) returns 2, the factor is 0.5.
			thickPlatesSubItem2.SetTitle(Resources.ThicknessLowerLimit, 1 / thicknessUnit.SelectedUnit.Convert(1.0));
			// The stored lower limit is converted here by ThicknessUnitConverter and then passed
			// with UnitsEnum.None, so this is the only conversion the value gets.
			var test = this.thc.Convert(assumeDoubleBevelWeldsFromThickness, typeof(double), null, null);
			thickPlatesSubItem2.SetContent(test, UnitsEnum.None);
			thickPlatesSubItem2.SetPropertyInfo(typeof(ICostSettings).GetProperty(nameof(ICostSettings.ButtWeldPlateThicknessLowerLimit)));

			thickPlatesElements.Add(thickPlatesSubItem2);

			thickPlates.SubItems = new ObservableCollection<IHierarchicalItem>(thickPlatesElements);
			itemsCollection.Add(thickPlates);

			return itemsCollection;
		}

		public ObservableCollection<IHierarchicalItem> GetBoltAssemblyHierarchicalTree()
		{
			// The default grade's cost rows are read from BoltGradesCost.FirstOrDefault(), so this
			// sort decides which set supplies them.
			costSettings.BoltGradesCost.Sort(new CostSetsComparer());

			IHierarchicalItem boltAssemblyItem = new HeaderWithUnit(Resources.BoltGrade, $"[{costSettings.Currency}/{massUnit.SelectedUnit.Sign}]", true);

			var boltAssemblyDefaultValue = costSettings.BoltGradesCost.FirstOrDefault(c => c.HeaderItem.Equals("DefaultValueHeader"));
			IHierarchicalItem boltAssemblyDefaultItemGrade = new SelectorItem();
			boltAssemblyDefaultItemGrade.SetParent(boltAssemblyItem);
			// A factor of 1.0 is used because a grade name carries no unit.
			boltAssemblyDefaultItemGrade.SetTitle(boltAssemblyDefaultValue.HeaderItem, 1.0);
			boltAssemblyDefaultItemGrade.SetPropertyInfo(typeof(ICostSettings).GetProperty(nameof(ICostSettings.BoltGradesCost)));

			(boltAssemblyDefaultItemGrade as SelectorItem).SetCommand((item) => AddHierarchicalElement(item));

			// A "Bolt diameter" node sits between a grade and its price rows.
			// AddHierarchicalElement adds diameters under a node with this title.
			IHierarchicalItem boltAssemblyDefaultItemDiameter = new HierarchicalItem();
			boltAssemblyDefaultItemDiameter.SetTitle(Resources.BoltDiameter, 1.0);
			boltAssemblyDefaultItemDiameter.SetParent(boltAssemblyDefaultItemGrade);

			var defaultCostItems = costSettings.BoltGradesCost.FirstOrDefault().CostItems.FirstOrDefault(c => c.Title.Equals("DefaultValueHeader"));
			IHierarchicalItem boltAssemblyDefaultTextItemCost = new TextInputSelectorItem();
			boltAssemblyDefaultTextItemCost.SetTitle(defaultCostItems.Title, massUnit.SelectedUnit.Convert(1.0));
            // The price is divided by the mass factor and formatted here, then passed with
            // UnitsEnum.None. For example, a value of 2.0 with Convert(1) = 0.5 shows as 4.0.
            var defValue1 = HierarchicalThreeFactoryUtil.FormatDouble(defaultCostItems.Value / massUnit.SelectedUnit.Convert(1), UnitsEnum.Mass);
			boltAssemblyDefaultTextItemCost.SetContent(defValue1, UnitsEnum.None, "F1");
			boltAssemblyDefaultTextItemCost.SetParent(boltAssemblyDefaultItemDiameter);
			boltAssemblyDefaultTextItemCost.SetPropertyInfo(typeof(ICostSettings).GetProperty(nameof(ICostSettings.BoltGradesCost)));

			(boltAssemblyDefaultTextItemCost as TextInputSelectorItem).SetCommand((item) => AddHierarchicalElement(item));

			var defaultListCostItems = new List<IHierarchicalItem>() { boltAssemblyDefaultTextItemCost };

			// Sorts the first set's cost items in place before listing them.
			costSettings.BoltGradesCost.FirstOrDefault().CostItems.Sort(new CostItemsComparer());

			// Lists the first set's non-default diameters under the default grade, with the same
			// scaling as its default row.
			foreach (var costItem in costSettings.BoltGradesCost.FirstOrDefault().CostItems.Where(c => !c.Title.Equals("DefaultValueHeader")))
			{
				IHierarchicalItem costItemForTextSelectorItem = new RemovableTextInputItem();
				costItemForTextSelectorItem.SetTitle(costItem.Title, massUnit.SelectedUnit.Convert(1.0));
                var defVal2 = HierarchicalThreeFactoryUtil.FormatDouble(costItem.Value / massUnit.SelectedUnit.Convert(1), UnitsEnum.Mass);
                costItemForTextSelectorItem.SetContent(defVal2, UnitsEnum.None, "F1");
				costItemForTextSelectorItem.SetParent(boltAssemblyDefaultItemDiameter);
				costItemForTextSelectorItem.SetPropertyInfo(typeof(ICostSettings).GetProperty(nameof(ICostSettings.BoltGradesCost)));
				(costItemForTextSelectorItem as RemovableTextInputItem).SetCommand(item => RemoveHierarchicalElement(item));

				defaultListCostItems.Add(costItemForTextSelectorItem);
			}

			boltAssemblyDefaultItemDiameter.SubItems = new ObservableCollection<IHierarchicalItem>(defaultListCostItems);

			boltAssemblyDefaultItemGrade.SubItems = new ObservableCollection<IHierarchicalItem>
			{
				boltAssemblyDefaultItemDiameter
			};

			var boltAssemblyElements = new List<IHierarchicalItem>() { boltAssemblyDefaultItemGrade };

			// Each further grade becomes a removable row. Sets whose CostItems are null or empty
			// are skipped, so such a grade does not appear at all.
			foreach (var costSet in costSettings.BoltGradesCost.Where(c => !c.HeaderItem.Equals("DefaultValueHeader")))
			{
				if (costSet.CostItems != null && costSet.CostItems.Count != 0)
				{
					IHierarchicalItem boltAssemblySettingsItem = new RemovableSelectorItem();
					boltAssemblySettingsItem.SetParent(boltAssemblyItem);
					boltAssemblySettingsItem.SetTitle(costSet.HeaderItem, 1.0);
					boltAssemblySettingsItem.SetPropertyInfo(typeof(ICostSettings).GetProperty(nameof(ICostSettings.BoltGradesCost)));
					(boltAssemblySettingsItem as RemovableSelectorItem).SetCommand(item => RemoveHierarchicalElement(item));

					IHierarchicalItem boltDiameterItem = new HierarchicalItem();
					boltDiameterItem.SetTitle(Resources.BoltDiameter, 1.0);
					boltDiameterItem.SetParent(boltAssemblySettingsItem);

					var defaultCostItem = costSet.CostItems.FirstOrDefault(c => c.Title.Equals("DefaultValueHeader"));
					IHierarchicalItem boltAssemblyDefaultTextItem = new TextInputSelectorItem();
					boltAssemblyDefaultTextItem.SetTitle(defaultCostItem.Title, massUnit.SelectedUnit.Convert(1.0));
                    var defVal3 = HierarchicalThreeFactoryUtil.FormatDouble(defaultCostItem.Value / massUnit.SelectedUnit.Convert(1),UnitsEnum.Mass);
                    boltAssemblyDefaultTextItem.SetContent(defVal3, UnitsEnum.None, "F1");
					boltAssemblyDefaultTextItem.SetParent(boltDiameterItem);
					boltAssemblyDefaultTextItem.SetPropertyInfo(typeof(ICostSettings).GetProperty(nameof(ICostSettings.BoltGradesCost)));

					(boltAssemblyDefaultTextItem as TextInputSelectorItem).SetCommand((item) => AddHierarchicalElement(item));

					var costItemsCollection = new List<IHierarchicalItem>() { boltAssemblyDefaultTextItem };

					// Sorts each set's cost items in place before building its diameter rows.
					costSet.CostItems.Sort(new CostItemsComparer());

					foreach (var costItem in costSet.CostItems.Where(c => !c.Title.Equals("DefaultValueHeader")))
					{
						IHierarchicalItem costItemForTextSelectorItem = new RemovableTextInputItem();
						costItemForTextSelectorItem.SetTitle(costItem.Title, massUnit.SelectedUnit.Convert(1.0));
                        var defVal4 = HierarchicalThreeFactoryUtil.FormatDouble(costItem.Value / massUnit.SelectedUnit.Convert(1),UnitsEnum.Mass);
                        costItemForTextSelectorItem.SetContent(defVal4, UnitsEnum.None, "F1");
                        costItemForTextSelectorItem.SetParent(boltDiameterItem);
						costItemForTextSelectorItem.SetPropertyInfo(typeof(ICostSettings).GetProperty(nameof(ICostSettings.BoltGradesCost)));
						(costItemForTextSelectorItem as RemovableTextInputItem).SetCommand(item => RemoveHierarchicalElement(item));

						costItemsCollection.Add(costItemForTextSelectorItem);
					}

					boltDiameterItem.SubItems = new ObservableCollection<IHierarchicalItem>(costItemsCollection);

					// A grade always gets exactly one child, its diameter node.
					boltAssemblySettingsItem.SubItems = new ObservableCollection<IHierarchicalItem>();
					boltAssemblySettingsItem.SubItems.Add(boltDiameterItem);

					boltAssemblyElements.Add(boltAssemblySettingsItem);
				}
			}

			boltAssemblyItem.SubItems = new ObservableCollection<IHierarchicalItem>(boltAssemblyElements);

			return new ObservableCollection<IHierarchicalItem>() { boltAssemblyItem };
		}

		public ObservableCollection<IHierarchicalItem> GetHoleDrillingHierarchicalTree()
		{
			// A single section with one editable percentage.
			var holeDrillingItem = new HierarchicalItem(Resources.EstimatedCost);

			IHierarchicalItem holeDrillingSubItem1 = new CostTextInputItem();
			holeDrillingSubItem1.SetParent(holeDrillingItem);
			// Title factor 0.01 matches the display, which multiplies the stored fraction by 100.
			holeDrillingSubItem1.SetTitle(Resources.PercOfBoltAssemblyPrice, 0.01);
            double tmpValue = HierarchicalThreeFactoryUtil.FormatDouble(costSettings.HoleDrillCostEstimationPercentage, UnitsEnum.None);
            // For example, a stored 0.15 is shown as 15.
            holeDrillingSubItem1.SetContent(tmpValue * 100, UnitsEnum.None);
			holeDrillingSubItem1.SetPropertyInfo(typeof(ICostSettings).GetProperty(nameof(ICostSettings.HoleDrillCostEstimationPercentage)));
			// Caps the input at 100 percent.
			holeDrillingSubItem1.UpperLimit = 100;

			var holeDrillingElements = new List<IHierarchicalItem>() { holeDrillingSubItem1 };

			holeDrillingItem.SubItems = new ObservableCollection<IHierarchicalItem>(holeDrillingElements);

			return new ObservableCollection<IHierarchicalItem>() { holeDrillingItem };
		}

		/// <summary>
		/// The passed item's Title picks the default cost, the list of choices, the target property
		/// and the dialog. Only these five titles are handled; dialog is used without a null check
		/// after the chain, so the caller must pass one of them.
		/// </summary>
		void AddHierarchicalElement(IHierarchicalItem hierarchicalItem)
		{
			CostSettings newCostSettings = new CostSettings();
			string updatedHeader = string.Empty;
			
			double defaultCostValue = 0;
			IList<string> itemsToDisplay = new List<string>();
			IList<double> metaDataValueExtra = new List<double>();
			PropertyInfo prop = null;
			Window dialog = null;

			// The titles compared here are the header titles the builders give their roots and
			// diameter nodes.
			if (hierarchicalItem.Title == Resources.SteelGrade)
			{
				updatedHeader = Resources.Material;
				defaultCostValue = costDataProviderService.GetDefaultSteelMaterialCost();
				itemsToDisplay = costDataProviderService.GetSteelMaterials();
				prop = typeof(ICostSettings).GetProperty(nameof(ICostSettings.SteelPartsCost));

				dialog = new SimpleDialog(updatedHeader, itemsToDisplay);
			}
			else if (hierarchicalItem.Title == Resources.ThroatThickness || hierarchicalItem.Title == Resources.LegSize)
			{
				// The dialog header adds the thickness unit sign to the title, and the fillet weld
				// default cost is used.
				updatedHeader = hierarchicalItem.Title + " [" + thicknessUnit.SelectedUnit.Sign + "]";
				defaultCostValue = CostDataProviderService.GetDefaultFilletWeldCost();
				itemsToDisplay = costDataProviderService.GetWeldThicknesses();
				prop = typeof(ICostSettings).GetProperty(nameof(ICostSettings.FilletWeldsCost));

				dialog = new ThicknessDialog(updatedHeader);
			}
			else if (hierarchicalItem.Title == Resources.WeldedPlateThickness)
			{
				updatedHeader = Resources.Thickness + " [" + thicknessUnit.SelectedUnit.Sign + "]";
				// Butt weld rows start from the same default cost as fillet weld rows.
				defaultCostValue = CostDataProviderService.GetDefaultFilletWeldCost();
				itemsToDisplay = costDataProviderService.GetWeldThicknesses();
				prop = typeof(ICostSettings).GetProperty(nameof(ICostSettings.ButtWeldsCost));

				dialog = new ThicknessDialog(updatedHeader);
			}
			else if (hierarchicalItem.Title == Resources.BoltGrade)
			{
				updatedHeader = Resources.BoltGrade;
				defaultCostValue = costDataProviderService.GetDefaultBoltGradeCost();
				itemsToDisplay = costDataProviderService.GetBoltGrades();
				prop = typeof(ICostSettings).GetProperty(nameof(ICostSettings.BoltGradesCost));

				dialog = new SimpleDialog(updatedHeader, itemsToDisplay);
			}
			else if (hierarchicalItem.Title == Resources.BoltDiameter)
			{
				updatedHeader = Resources.BoltDiameter;
				defaultCostValue = costDataProviderService.GetDefaultBoltDiameterCost();
				var items = costDataProviderService.GetBoltDiameters();
				itemsToDisplay = items.Keys.ToList();
				metaDataValueExtra = items.Values.ToList();
				prop = typeof(ICostSettings).GetProperty(nameof(ICostSettings.BoltGradesCost));

				dialog = new SimpleDialog(updatedHeader, itemsToDisplay);
			}

			// The first open SettingsView becomes the owner of the modal dialog. If none is open,
			// the owner is null.
			dialog.Owner = System.Windows.Application.Current.Windows.OfType<SettingsView>().FirstOrDefault();

			// ShowDialog returns a nullable bool. A null or false result counts as a cancel and
			// nothing is added.
			if (dialog.ShowDialog().GetValueOrDefault())
			{
				// The branch is chosen by updatedHeader, which was set above from the item's
				// title.
				if (updatedHeader == Resources.BoltGrade)
				{
					var label = (dialog.DataContext as SimpleDialogViewModel).SelectedElement;
					// A new grade is built as a removable row under the clicked item. A title
					// already present is rejected with an error before any children are built.
					var defaultItem = new RemovableSelectorItem(label, hierarchicalItem, null, prop, (item) => RemoveHierarchicalElement(item));

					if (!hierarchicalItem.SubItems.Any(i => i.Title == defaultItem.Title))
					{
						hierarchicalItem.SubItems.Add(defaultItem);

						hierarchicalItem.HierarchicalItemAdded(defaultItem);
					}
					else
					{
						MessageDialog.Error(Resources.UnitCostDefinedMsg);
						return;
					}

					// Gives the new grade the same shape the builder gives loaded grades: a
					// diameter node holding a default price row.
					var diameterItem = new HierarchicalItem(Resources.BoltDiameter, defaultItem);
					var diameter = costDataProviderService.GetDefaultBoltDiameterCost();
					// The default cost is scaled by the mass factor, the same way loaded prices
					// are.
					var defaultValue = defaultCostValue / massUnit.SelectedUnit.Convert(1.0);
					// Uses the "DefaultValueHeader" title, the same marker the builders use to
					// find default rows.
					IHierarchicalItem priceItem = new TextInputSelectorItem("DefaultValueHeader", defaultValue.ToString(), diameterItem, null, (i) => AddHierarchicalElement(i), prop);
                    priceItem.TitleConversionFactor = massUnit.SelectedUnit.Convert(1.0);

					var elements = new List<IHierarchicalItem>() { priceItem };
					diameterItem.SubItems = new ObservableCollection<IHierarchicalItem>(elements);
					defaultItem.SubItems = new ObservableCollection<IHierarchicalItem>();
					defaultItem.SubItems.Add(diameterItem);

					// A second notification is raised for the price row, after it is attached
					// below the new grade.
					hierarchicalItem.HierarchicalItemAdded(priceItem);
					return;
				}
				else if (updatedHeader == Resources.BoltDiameter)
				{
					var label = (dialog.DataContext as SimpleDialogViewModel).SelectedElement;
					var value = ((double)defaultCostValue) / massUnit.SelectedUnit.Convert(1.0);
					// The "≥ " prefix is part of Title, so the duplicate check below compares the
					// prefixed text.
					var newItem = new RemovableTextInputItem("≥ " + label, value.ToString("F1"), hierarchicalItem, null, (item) => RemoveHierarchicalElement(item), parentPropertyInfo: prop);
                    newItem.TitleConversionFactor = massUnit.SelectedUnit.Convert(1.0);
					// MetaData is the value paired with the chosen label, looked up at the label's
					// index in itemsToDisplay.
					newItem.MetaData = metaDataValueExtra[itemsToDisplay.IndexOf(label)];


					if (!hierarchicalItem.SubItems.Any(i => i.Title == newItem.Title))
					{
						hierarchicalItem.SubItems.Add(newItem);

						hierarchicalItem.HierarchicalItemAdded(newItem);
					}
					else
					{
						MessageDialog.Error(Resources.UnitCostDefinedMsg);
					}

					return;
				}
				else if (dialog is ThicknessDialog td)
				{
					var size = (td.DataContext as ThicknessDialogViewModel).Size;
					var unitSize = size * thicknessUnit.SelectedUnit.Convert(1.0);
					var value = ((double)defaultCostValue) / massUnit.SelectedUnit.Convert(1.0);
					var newItem = new RemovableTextInputItem($"≥ {unitSize.ToString(thicknessUnit.FormatExpresion == "F16" ? "F3" : thicknessUnit.FormatExpresion)} [{thicknessUnit.SelectedUnit.Sign}]", value.ToString("F1"), hierarchicalItem, null, (item) => RemoveHierarchicalElement(item), parentPropertyInfo: prop);
                    newItem.TitleConversionFactor = massUnit.SelectedUnit.Convert(1.0);
                    newItem.SuperTitle = size.ToString();
					newItem.SuperTitleConversionFactor = thicknessUnit.SelectedUnit.Convert(1.0);
					// Duplicates are checked on the displayed title, so two sizes that format to
					// the same text count as the same row.
					if (!hierarchicalItem.SubItems.Any(i => i.Title == newItem.Title))
					{
						hierarchicalItem.SubItems.Add(newItem);

						hierarchicalItem.HierarchicalItemAdded(newItem);
					}
					else
					{
						MessageDialog.Error(Resources.UnitCostDefinedMsg);
					}

					return;
				}
				else 
				{
					// The remaining case is steel materials chosen from a SimpleDialog. The new
					// row's title is the material name.
					var label = (dialog.DataContext as SimpleDialogViewModel).SelectedElement;
					var value = ((double)defaultCostValue) / massUnit.SelectedUnit.Convert(1.0);
					var newItem = new RemovableTextInputItem(label, value.ToString("F1"), hierarchicalItem, null, (item) => RemoveHierarchicalElement(item), parentPropertyInfo: prop);
                    newItem.TitleConversionFactor = massUnit.SelectedUnit.Convert(1.0);
                    if (!hierarchicalItem.SubItems.Any(i => i.Title == newItem.Title))
					{
						hierarchicalItem.SubItems.Add(newItem);

						hierarchicalItem.HierarchicalItemAdded(newItem);
					}
					else
					{
						MessageDialog.Error(Resources.UnitCostDefinedMsg);
					}
				}
			}
		}

		/// <summary>
		/// Detaches the row from its parent's SubItems and then raises the removal notification.
		/// Parent must have been set, which every removable row built in this file has.
		/// </summary>
		void RemoveHierarchicalElement(IHierarchicalItem hierarchicalItem)
		{
			hierarchicalItem.Parent.SubItems.Remove(hierarchicalItem);
			hierarchicalItem.HierarchicalItemRemoved(hierarchicalItem);
		}
	}
}
