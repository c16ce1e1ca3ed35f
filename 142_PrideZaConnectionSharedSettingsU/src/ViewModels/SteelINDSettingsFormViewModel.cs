/*
 * Adapts the shared settings form to the SteelIND settings tree. Provider attributes tell apart
 * three settings sources of the same type, and a keyed property grid is injected; all of these are
 * passed straight to the base form. The export and reset maps cover the same seven categories.
 * Each entry defers its work until it is called, and Calculation combines the code-specific
 * subtree with the common one in both maps.
 */
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
// the settings' Materials subtree (PrideZa.SharedSettings.Models names the codes' material kind alike)
using Materials = PrideZa.ConnectionBasicTypes.SharedSettings.Models.Materials;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;
using PrideZa.ConnectionSharedSettings.UI.Helpers;
using PrideZa.PropertyGrid;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.UI.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionSharedSettings.UI.ViewModels;

/// <summary>
/// Every root lambda below receives a SteelIND tree, which is the type fixed by this generic
/// argument.
/// </summary>
public class SteelINDSettingsFormViewModel : FormBaseViewModel<SteelIND>
{
	/// <summary>
	/// Only the attribute lists separate the working settings (four providers) from the metric and
	/// imperial factory sets (one provider each). The property grid is the service keyed
	/// "SteelIND", and the base constructor receives each argument as it arrives.
	/// </summary>
	public SteelINDSettingsFormViewModel(
		[UseProvidersAttribute(
			typeof(WindowUnsavedChangesProvider),
			typeof(InMemoryProvider),
			typeof(WindowsUserProvider),
			typeof(SteelINDFactoryProvider)
		)] ISettings<SteelIND> settings,
		[UseProvidersAttribute(
			typeof(SteelINDMetricFactoryProvider)
		)] ISettings<SteelIND> metricFactorySettings,
		[UseProvidersAttribute(
			typeof(SteelINDImperialFactoryProvider)
		)] ISettings<SteelIND> imperialFactorySettings,
		[FromKeyedServices("SteelIND")] IPropertyGrid propertyGrid,
		IKeyBuilder keyBuilder,
		IValuesToObjectTreeConverter converter,
		WindowUnsavedChangesProvider unsavedChangesProvider,
		FileProvider fileProvider,
		JsonProvider jsonProvider)
		: base(settings, metricFactorySettings, imperialFactorySettings, propertyGrid, keyBuilder, converter, unsavedChangesProvider, fileProvider, jsonProvider) {}

	/// <summary>
	/// The dictionary holds delegates rather than strings; the export for a category runs each time
	/// its entry is invoked.
	/// </summary>
	protected override Dictionary<string, Func<string>> ExportCategory() => new ()
	{
		{ ProjectSettingsItems.CategoryProject, () => { return ExportSpecificSettingsSubtree<Project>(root => root.Project); } },
		{ ProjectSettingsItems.CategoryCalculation, () => { return ExportSpecificSettingsSubtree<CalculationIND, Calculation>(root => root.Calculation, root => root.CalculationCommon); } },
		{ ProjectSettingsItems.CategoryCost, () => { return ExportSpecificSettingsSubtree<Cost>(root => root.Cost); } },
		{ ProjectSettingsItems.CategoryDesign, () => { return ExportSpecificSettingsSubtree<Design>(root => root.Design); } },
		{ ProjectSettingsItems.CategoryMaterials, () => { return ExportSpecificSettingsSubtree<Materials>(root => root.Materials); } },
		{ ProjectSettingsItems.CategoryLoads, () => { return ExportSpecificSettingsSubtree<Loads>(root => root.Loads); } },
		{ ProjectSettingsItems.CategoryOutputs, () => { return ExportSpecificSettingsSubtree<Outputs>(root => root.Outputs); } }
	};

	protected override Dictionary<string, Func<SortedSet<Key>>> ResetCategoryActions(SteelIND tree, bool useMetricDefaults) => new ()
	{
		{ ProjectSettingsItems.CategoryProject, () => { return ResetCategory(tree.Project, root => root.Project); } },
		{ ProjectSettingsItems.CategoryCalculation, () => {
				// Reset Calculation and CalculationCommon together, so that the category matches
				// its two-subtree export above.
				var calculationIND = ResetCategory(tree.Calculation, root => root.Calculation);
				var calculationCommon = ResetCategory(tree.CalculationCommon, root => root.CalculationCommon);
				// Union drops keys that both resets return, and the SortedSet keeps the merged
				// keys ordered, so {x,y} and {y,z} become {x,y,z}.
				return new SortedSet<Key>(calculationIND.Union(calculationCommon)); } },
		{ ProjectSettingsItems.CategoryCost, () => { return ResetCategory(tree.Cost, root => root.Cost); } },
		{ ProjectSettingsItems.CategoryDesign, () => { return ResetCategory(tree.Design, root => root.Design); } },
		{ ProjectSettingsItems.CategoryMaterials, () => { return ResetCategory(tree.Materials, root => root.Materials); } },
		{ ProjectSettingsItems.CategoryLoads, () => { return ResetCategory(tree.Loads, root => root.Loads); } },
		{ ProjectSettingsItems.CategoryOutputs, () => { return ResetCategory(tree.Outputs, root => root.Outputs); } }
	};
}
