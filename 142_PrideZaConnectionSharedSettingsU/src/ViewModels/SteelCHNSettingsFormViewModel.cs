/*
 * Sets up the settings form for the SteelCHN settings tree. It passes injected settings sources, a
 * property grid, and file and JSON providers to FormBaseViewModel. It also supplies two lookup
 * tables keyed by the same seven category names. One maps each category to a function that exports
 * that part of the tree as a string. The other maps each category to a function that resets that
 * part of a given tree and returns the affected keys. Both tables are built fresh on each call,
 * and their functions do no work until invoked.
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
	public class SteelCHNSettingsFormViewModel : FormBaseViewModel<SteelCHN>
	{
		/// <summary>
		/// The working settings are read through the four providers listed on the first parameter,
		/// while the metric and imperial factory settings each come from one factory provider. The
		/// property grid is the service registered under the key "SteelCHN", and all nine arguments
		/// go to the base constructor unchanged.
		/// </summary>
		public SteelCHNSettingsFormViewModel(
            [UseProviders(typeof(WindowUnsavedChangesProvider),
			typeof(InMemoryProvider),
			typeof(WindowsUserProvider),
            typeof(SteelCHNFactoryProvider))]
			ISettings<SteelCHN> settings,
			[UseProviders(typeof(SteelCHNMetricFactoryProvider))]
			ISettings<SteelCHN> metricFactorySettings,
			[UseProviders(typeof(SteelCHNImperialFactoryProvider))]
			ISettings<SteelCHN> imperialFactorySettings,
			[FromKeyedServices("SteelCHN")] IPropertyGrid propertyGrid,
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
            // A collection initializer throws ArgumentException when two entries share a key, so
            // each category name may appear only once. A category added here also needs a matching
            // entry in ResetCategoryActions, which uses the same seven names.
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

        protected override Dictionary<string, Func<SortedSet<Key>>> ResetCategoryActions(SteelCHN tree, bool useMetricDefaults)
        {
            // Each lambda captures tree and pairs one of its subtrees with a selector that finds
            // the same subtree on another root. ResetCategory runs only when a category's function
            // is invoked.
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
                        // The Calculation category spans two subtrees, so both are reset and their
                        // key sets merged. Union drops keys found in both and the SortedSet puts
                        // them in order, so {a, b} and {b, c} give {a, b, c}.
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
            // Each single-subtree export passes the subtree's type and a selector for it, and the
            // other five exports follow the same form.
            return ExportSpecificSettingsSubtree<Project>(root => root.Project);
        }

        private string ExportSpecificCalculation()
        {
            // Calculation is the only category exported from two subtrees, Calculation and
            // CalculationCommon, through the overload that takes two type arguments and two
            // selectors.
            return ExportSpecificSettingsSubtree<CalculationCHN, Calculation>(root => root.Calculation, root => root.CalculationCommon);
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
