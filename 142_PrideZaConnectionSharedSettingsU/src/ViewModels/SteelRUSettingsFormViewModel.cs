/*
 * View model for the SteelRU settings form, which hands all of its work to FormBaseViewModel and
 * adds only the category tables. The constructor passes on three settings sources: the working
 * settings, built from the providers listed in its UseProviders attribute, and separate metric and
 * imperial factory settings. It also passes the property grid registered under the "SteelRU" key
 * and the helpers for keys, conversion, files and JSON. The two overrides map each category name
 * from ProjectSettingsItems to an export delegate and a reset delegate, so both operations cover
 * the same subtrees of the SteelRU tree.
 */
using PrideZa.SharedSettings.Attributes;
using PrideZa.ConnectionSharedSettings.UI.Helpers;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;
using PrideZa.PropertyGrid;
using PrideZa.SharedSettings.UI.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using static PrideZa.ConnectionSharedSettings.UI.Helpers.ProjectSettingsItems;

namespace PrideZa.ConnectionSharedSettings.UI.ViewModels
{
	/// <summary>
	/// Represents a view model for the settings of the SteelRU connection.
	/// </summary>
	public class SteelRUSettingsFormViewModel : FormBaseViewModel<SteelRU>
	{
		#region  CTR

		/// <summary>
		/// Initializes a new instance of the SteelRUSettingsFormViewModel class.
		/// </summary>
		/// <param name="settings">The settings for SteelRU.</param>
		/// <param name="metricFactorySettings">The metric factory settings for SteelRU.</param>
		/// <param name="imperialFactorySettings">The imperial factory settings for SteelRU.</param>
		/// <param name="propertyGrid">The property grid for SteelRU.</param>
		/// <param name="keyBuilder">The key builder for SteelRU.</param>
		/// <param name="converter">The converter for values to object tree for SteelRU.</param>
		/// <param name="unsavedChangesProvider">The window unsaved changes provider for SteelRU.</param>
		/// <param name="fileProvider">The file provider for SteelRU.</param>
		/// <param name="jsonProvider">The JSON provider for SteelRU.</param>
		public SteelRUSettingsFormViewModel(
			[UseProviders(
				typeof(WindowUnsavedChangesProvider),
				typeof(InMemoryProvider),
				typeof(WindowsUserProvider),
				typeof(SteelRUFactoryProvider)
			)]
			ISettings<SteelRU> settings,
			[UseProviders(
				typeof(SteelRUMetricFactoryProvider)
			)]
			ISettings<SteelRU> metricFactorySettings,
			[UseProviders(
				typeof(SteelRUImperialFactoryProvider)
			)]
			ISettings<SteelRU> imperialFactorySettings,
			[FromKeyedServices("SteelRU")]
			IPropertyGrid propertyGrid,
			IKeyBuilder keyBuilder,
			IValuesToObjectTreeConverter converter,
			WindowUnsavedChangesProvider unsavedChangesProvider,
			FileProvider fileProvider,
			JsonProvider jsonProvider
		) : base(
			settings,
			metricFactorySettings,
			imperialFactorySettings,
			propertyGrid,
			keyBuilder,
			converter,
			unsavedChangesProvider,
			fileProvider,
			jsonProvider
		)
		{

		}
		#endregion

		/// <summary>
		/// A new dictionary is built on each call, and its delegates run only when invoked. Each
		/// delegate exports the subtrees chosen by its selectors. Calculation passes two selectors,
		/// so one export holds both the Calculation and CalculationCommon branches.
		/// </summary>
		protected override Dictionary<string, Func<string>> ExportCategory() => new()
		{
			{ CategoryProject, () => ExportSpecificSettingsSubtree(root => root.Project) },
			{ CategoryCalculation, () => ExportSpecificSettingsSubtree(root => root.Calculation, root => root.CalculationCommon) },
			{ CategoryCost, () => ExportSpecificSettingsSubtree(root => root.Cost) },
			{ CategoryDesign, () => ExportSpecificSettingsSubtree(root => root.Design) },
			{ CategoryMaterials, () => ExportSpecificSettingsSubtree(root => root.Materials) },
			{ CategoryLoads, () => ExportSpecificSettingsSubtree(root=> root.Loads) },
			{ CategoryOutputs, () => ExportSpecificSettingsSubtree(root => root.Outputs) }
		};

		/// <summary>
		/// Each delegate resets its category's subtrees in the given tree and returns the keys that
		/// ResetCategory reports for that category. Every category name has a matching entry in the
		/// export table above.
		/// </summary>
		protected override Dictionary<string, Func<SortedSet<PrideZa.SharedSettings.Models.Key>>> ResetCategoryActions(SteelRU tree, bool useMetricDefaults) => new()
		{
			{
				CategoryProject, () =>
				{
					// The type argument must match the type of the subtree that the selector
					// picks, here Project for root.Project.
					var keysToRemove = ResetCategory<Project>(tree.Project, root => root.Project);
					return keysToRemove;
				}
			},
			{
				CategoryCalculation, () =>
				{
					// Calculation is reset in two parts, the RU-specific branch and the common
					// branch, to match the two subtrees that its export covers.
					var keysToRemove = ResetCategory<CalculationRU>(tree.Calculation, root => root.Calculation);
					var commonKeysToRemove = ResetCategory<Calculation>(tree.CalculationCommon, root => root.CalculationCommon);
					// Union drops keys that appear in both sets, and the new SortedSet reorders
					// the result. For example, {a, b} and {b, c} give {a, b, c}.
					return new SortedSet<PrideZa.SharedSettings.Models.Key>(keysToRemove.Union(commonKeysToRemove));
				}
			},
			{
				CategoryCost, () => {
					var keysToRemove = ResetCategory<Cost>(tree.Cost, root => root.Cost);
					return keysToRemove;
				}
			},
			{
				CategoryDesign, () => {
					var keysToRemove = ResetCategory<Design>(tree.Design, root => root.Design);
					return keysToRemove;
				}
			},
			{
				CategoryMaterials, () => {
					var keysToRemove = ResetCategory<Materials>(tree.Materials, root => root.Materials);
					return keysToRemove;
				}
			},
			{
				CategoryLoads, () => {
					var keysToRemove = ResetCategory<Loads>(tree.Loads, root => root.Loads);
					return keysToRemove;
				}
			},
			{
				CategoryOutputs, () => {
					// Outputs, like Project, Cost, Design, Materials and Loads, covers a single
					// subtree, so its key set is returned unchanged.
					var keysToRemove = ResetCategory<Outputs>(tree.Outputs, root => root.Outputs);
					return keysToRemove;
				}
			}
		};
	}
}
