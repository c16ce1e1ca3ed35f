/*
 * Sets up the settings form for the SteelEN settings tree. It hands injected settings sources, a
 * keyed property grid, and file and JSON providers to FormBaseViewModel. It also supplies
 * per-category export and reset tables built on the same seven category names. Each export
 * function serialises one part of the tree to a string. Each reset function restores one part of a
 * given tree and returns the keys it touched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
using MahApps.Metro.Controls;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.ConnectionSharedSettings.UI.ViewModels
{
	public class SteelENSettingsFormViewModel : FormBaseViewModel<SteelEN>
	{
		/// <summary>
		/// The first settings object is read through the four listed providers, and each factory
		/// settings object through its single metric or imperial provider. The property grid is
		/// resolved under the key "SteelEN", and every argument is forwarded to the base
		/// constructor.
		/// </summary>
		public SteelENSettingsFormViewModel(
			[UseProviders(	typeof(WindowUnsavedChangesProvider), 
							typeof(InMemoryProvider), 
							typeof(WindowsUserProvider), 
							typeof(SteelENFactoryProvider))] 
							ISettings<SteelEN> settings,
			[UseProviders(typeof(SteelENMetricFactoryProvider))]
			ISettings<SteelEN> metricFactorySettings,
			[UseProviders(typeof(SteelENImperialFactoryProvider))]
			ISettings<SteelEN> imperialFactorySettings,
			[FromKeyedServices("SteelEN")] IPropertyGrid propertyGrid,
			IKeyBuilder keyBuilder,
			IValuesToObjectTreeConverter converter,
			WindowUnsavedChangesProvider unsavedChangesProvider,
			FileProvider fileProvider,
			JsonProvider jsonProvider)
			: base(settings, metricFactorySettings, imperialFactorySettings, propertyGrid, keyBuilder, converter, unsavedChangesProvider, fileProvider, jsonProvider)
		{
		}

		protected override Dictionary<string, Func<string>> ExportCategory()
		{
			// Keys must be unique or the initializer throws ArgumentException. The names must also
			// match those in ResetCategoryActions so that every category has both an export and a
			// reset.
			return new Dictionary<string, Func<string>>
			{
				{ ProjectSettingsItems.CategoryProject, ExportSpecificProject },
				{ ProjectSettingsItems.CategoryCalculation, ExportSpecificCalculation },
				{ ProjectSettingsItems.CategoryCost, ExportSpecificCost },
				{ ProjectSettingsItems.CategoryDesign, ExportSpecificDesign },
				{ ProjectSettingsItems.CategoryMaterials, ExportSpecificMaterials },
				{ ProjectSettingsItems.CategoryLoads, ExportSpecificLoads },
				{ ProjectSettingsItems.CategoryOutputs, ExportSpecificOutputs }
			};
		}

		protected override Dictionary<string, Func<SortedSet<Key>>> ResetCategoryActions(SteelEN tree, bool useMetricDefaults)
		{
			// The lambdas capture tree and defer each ResetCategory call until the chosen
			// category's function is invoked.
			return new Dictionary<string, Func<SortedSet<Key>>>
			{
				{
					ProjectSettingsItems.CategoryProject,
					() =>ResetCategory(tree.Project, root => root.Project)
				},
				{
					ProjectSettingsItems.CategoryCalculation,
					() =>
					{
						var calculation = ResetCategory(tree.Calculation, root => root.Calculation);
						var calculationCommon = ResetCategory(tree.CalculationCommon, root => root.CalculationCommon);
						// Both Calculation subtrees are reset, and Union with a SortedSet leaves
						// each key once, in order; for example, keys {x, y} and {y} yield {x, y}.
						return new SortedSet<Key>(calculation.Union(calculationCommon));
					}
				},
				{
					ProjectSettingsItems.CategoryCost,
					() =>ResetCategory(tree.Cost, root => root.Cost)
				},
				{
					ProjectSettingsItems.CategoryDesign,
					() =>ResetCategory(tree.Design, root => root.Design)
				},
				{
					ProjectSettingsItems.CategoryMaterials,
					() =>ResetCategory(tree.Materials, root => root.Materials)
				},
				{
					ProjectSettingsItems.CategoryLoads,
					() =>ResetCategory(tree.Loads, root => root.Loads)
				},
				{
					ProjectSettingsItems.CategoryOutputs,
					() =>ResetCategory(tree.Outputs, root => root.Outputs)
				}
			};
		}

		private string ExportSpecificProject()
		{
			return ExportSpecificSettingsSubtree<Project>(root => root.Project);
		}

		private string ExportSpecificCalculation()
		{
			// Only Calculation draws on two subtrees, Calculation and CalculationCommon, so it
			// uses the overload with two type arguments and two selectors.
			return ExportSpecificSettingsSubtree<CalculationEN, Calculation>(root => root.Calculation, root => root.CalculationCommon);
		}

		private string ExportSpecificCost()
		{
			return ExportSpecificSettingsSubtree<Cost>(root => root.Cost);
		}

		private string ExportSpecificDesign()
		{
			return ExportSpecificSettingsSubtree<Design>(root => root.Design);
		}

		private string ExportSpecificMaterials()
		{
			return ExportSpecificSettingsSubtree<Materials>(root => root.Materials);
		}

		private string ExportSpecificLoads()
		{
			return ExportSpecificSettingsSubtree<Loads>(root => root.Loads);
		}

		private string ExportSpecificOutputs()
		{
			return ExportSpecificSettingsSubtree<Outputs>(root => root.Outputs);
		}
	}
}
