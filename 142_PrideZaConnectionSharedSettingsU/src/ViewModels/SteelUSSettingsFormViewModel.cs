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
	/// Represents a view model for the settings of the SteelUS connection.
	/// </summary>
	public class SteelUSSettingsFormViewModel : FormBaseViewModel<SteelUS>
	{
		#region  CTR

		/// <summary>
		/// Initializes a new instance of the SteelUSSettingsFormViewModel class.
		/// </summary>
		/// <param name="settings">The settings for SteelUS.</param>
		/// <param name="metricFactorySettings">The metric factory settings for SteelUS.</param>
		/// <param name="imperialFactorySettings">The imperial factory settings for SteelUS.</param>
		/// <param name="propertyGrid">The property grid for SteelUS.</param>
		/// <param name="keyBuilder">The key builder for SteelUS.</param>
		/// <param name="converter">The converter for values to object tree for SteelUS.</param>
		/// <param name="unsavedChangesProvider">The window unsaved changes provider for SteelUS.</param>
		/// <param name="fileProvider">The file provider for SteelUS.</param>
		/// <param name="jsonProvider">The JSON provider for SteelUS.</param>
		public SteelUSSettingsFormViewModel(
			[UseProviders(
				typeof(WindowUnsavedChangesProvider),
				typeof(InMemoryProvider),
				typeof(WindowsUserProvider),
				typeof(SteelUSFactoryProvider)
			)]
			ISettings<SteelUS> settings,
			[UseProviders(
				typeof(SteelUSMetricFactoryProvider)
			)]
			ISettings<SteelUS> metricFactorySettings,
			[UseProviders(
				typeof(SteelUSImperialFactoryProvider)
			)]
			ISettings<SteelUS> imperialFactorySettings,
			[FromKeyedServices("SteelUS")]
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
		/// Matches the Russian form entry for entry. Seismicity is exported under Design,
		/// since the Design reset below clears it, so an export of Design holds the keys that a
		/// reset of Design removes.
		/// </summary>
		protected override Dictionary<string, Func<string>> ExportCategory() => new()
		{
			{ CategoryProject, () => ExportSpecificSettingsSubtree(root => root.Project) },
			{ CategoryCalculation, () => ExportSpecificSettingsSubtree(root => root.Calculation, root => root.CalculationCommon) },
			{ CategoryCost, () => ExportSpecificSettingsSubtree(root => root.Cost) },
			{ CategoryDesign, () => ExportSpecificSettingsSubtree(root => root.Design, root => root.Seismicity) },
			{ CategoryMaterials, () => ExportSpecificSettingsSubtree(root => root.Materials) },
			{ CategoryLoads, () => ExportSpecificSettingsSubtree(root=> root.Loads) },
			{ CategoryOutputs, () => ExportSpecificSettingsSubtree(root => root.Outputs) }
		};

		/// <summary>
		/// Maps each category name to a function that resets it and returns the keys to remove, as
		/// a SortedSet so the keys are ordered and never repeated. The useMetricDefaults flag is
		/// not read by any of these functions.
		/// </summary>
		protected override Dictionary<string, Func<SortedSet<PrideZa.SharedSettings.Models.Key>>> ResetCategoryActions(SteelUS tree, bool useMetricDefaults) => new()
		{
			{
				CategoryProject, () =>
				{
					var keysToRemove = ResetCategory<Project>(tree.Project, root => root.Project);
					return keysToRemove;
				}
			},
			{
				CategoryCalculation, () =>
				{
					// The US calculation settings use the CalculationUS type, and
					// CalculationCommon is reset next so that the whole Calculation category is
					// cleared at once.
					var keysToRemove = ResetCategory<CalculationUS>(tree.Calculation, root => root.Calculation);
					var commonKeysToRemove = ResetCategory<Calculation>(tree.CalculationCommon, root => root.CalculationCommon);
					// Union drops keys that appear in both sets, and the new SortedSet restores
					// sorted order. If one reset returns nothing, the other set is returned as it
					// was.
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
					// Seismicity is only in the US tree and has no category of its own, so
					// resetting Design also resets Seismicity.
					var seismicityKeysToRemove = ResetCategory<SeismicityUS>(tree.Seismicity, root => root.Seismicity);
					// Design and Seismicity keys are merged into one set so the caller removes
					// both parts together.
					return new SortedSet<PrideZa.SharedSettings.Models.Key>(keysToRemove.Union(seismicityKeysToRemove));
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
					var keysToRemove = ResetCategory<Outputs>(tree.Outputs, root => root.Outputs);
					return keysToRemove;
				}
			}
		};
	}
}
