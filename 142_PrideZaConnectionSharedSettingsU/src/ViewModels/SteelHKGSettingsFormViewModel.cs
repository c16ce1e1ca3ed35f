/*
 * Adapts the shared settings form to the SteelHKG settings tree. The constructor selects its
 * settings sources through provider attributes and a keyed property grid, then hands everything to
 * the base form. The two overrides map the same seven category names to deferred actions: export
 * actions produce a string from one or two subtrees, and reset actions reset those same subtrees
 * and return a set of keys. Calculation is the only category that spans two subtrees.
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
/// The generic argument fixes the tree type that every root selector below receives.
/// </summary>
public class SteelHKGSettingsFormViewModel : FormBaseViewModel<SteelHKG>
{
	/// <summary>
	/// The three ISettings&lt;SteelHKG&gt; parameters share one type and differ only in their
	/// UseProviders lists: the working settings list four providers, while the metric and imperial
	/// sets each name a single factory provider. The grid is the service keyed "SteelHKG", and
	/// every argument passes to the base unchanged.
	/// </summary>
	public SteelHKGSettingsFormViewModel(
		[UseProvidersAttribute(
			typeof(WindowUnsavedChangesProvider),
			typeof(InMemoryProvider),
			typeof(WindowsUserProvider),
			typeof(SteelHKGFactoryProvider)
		)] ISettings<SteelHKG> settings,
		[UseProvidersAttribute(
			typeof(SteelHKGMetricFactoryProvider)
		)] ISettings<SteelHKG> metricFactorySettings,
		[UseProvidersAttribute(
			typeof(SteelHKGImperialFactoryProvider)
		)] ISettings<SteelHKG> imperialFactorySettings,
		[FromKeyedServices("SteelHKG")] IPropertyGrid propertyGrid,
		IKeyBuilder keyBuilder,
		IValuesToObjectTreeConverter converter,
		WindowUnsavedChangesProvider unsavedChangesProvider,
		FileProvider fileProvider,
		JsonProvider jsonProvider)
		: base(settings, metricFactorySettings, imperialFactorySettings, propertyGrid, keyBuilder, converter, unsavedChangesProvider, fileProvider, jsonProvider) {}

	/// <summary>
	/// Each value is a lambda, so building the dictionary exports nothing; a subtree is exported
	/// only when the entry for its category is invoked.
	/// </summary>
	protected override Dictionary<string, Func<string>> ExportCategory() => new ()
	{
		{ ProjectSettingsItems.CategoryProject, () => { return ExportSpecificSettingsSubtree<Project>(root => root.Project); } },
		{ ProjectSettingsItems.CategoryCalculation, () => { return ExportSpecificSettingsSubtree<CalculationHKG, Calculation>(root => root.Calculation, root => root.CalculationCommon); } },
		{ ProjectSettingsItems.CategoryCost, () => { return ExportSpecificSettingsSubtree<Cost>(root => root.Cost); } },
		{ ProjectSettingsItems.CategoryDesign, () => { return ExportSpecificSettingsSubtree<Design>(root => root.Design); } },
		{ ProjectSettingsItems.CategoryMaterials, () => { return ExportSpecificSettingsSubtree<Materials>(root => root.Materials); } },
		{ ProjectSettingsItems.CategoryLoads, () => { return ExportSpecificSettingsSubtree<Loads>(root => root.Loads); } },
		{ ProjectSettingsItems.CategoryOutputs, () => { return ExportSpecificSettingsSubtree<Outputs>(root => root.Outputs); } }
	};

	protected override Dictionary<string, Func<SortedSet<Key>>> ResetCategoryActions(SteelHKG tree, bool useMetricDefaults) => new ()
	{
		{ ProjectSettingsItems.CategoryProject, () => { return ResetCategory(tree.Project, root => root.Project); } },
		{ ProjectSettingsItems.CategoryCalculation, () => {
				// The Calculation category resets both the code-specific and the common subtree,
				// so a maintainer adding a subtree here must also add it to the matching export
				// entry.
				var calculationHKG = ResetCategory(tree.Calculation, root => root.Calculation);
				var calculationCommon = ResetCategory(tree.CalculationCommon, root => root.CalculationCommon);
				// Merging the two key sets removes duplicates, and SortedSet orders the result, so
				// {a,b} and {b,c} give {a,b,c}.
				return new SortedSet<Key>(calculationHKG.Union(calculationCommon)); } },
		{ ProjectSettingsItems.CategoryCost, () => { return ResetCategory(tree.Cost, root => root.Cost); } },
		{ ProjectSettingsItems.CategoryDesign, () => { return ResetCategory(tree.Design, root => root.Design); } },
		{ ProjectSettingsItems.CategoryMaterials, () => { return ResetCategory(tree.Materials, root => root.Materials); } },
		{ ProjectSettingsItems.CategoryLoads, () => { return ResetCategory(tree.Loads, root => root.Loads); } },
		{ ProjectSettingsItems.CategoryOutputs, () => { return ResetCategory(tree.Outputs, root => root.Outputs); } }
	};
}
