/*
 * Sets up the settings form for the SteelCAN tree, following the same shape as the Australian
 * form. The constructor passes three settings stores, a keyed property grid, key and conversion
 * services and the unsaved, file and JSON providers on to FormBaseViewModel. ExportCategory and
 * ResetCategoryActions each map the same seven category names to lambdas. Every lambda reads or
 * resets only its category's subtrees, and Calculation spans CalculationCAN and the shared
 * CalculationCommon.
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
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.ConnectionSharedSettings.UI.ViewModels;

public class SteelCANSettingsFormViewModel : FormBaseViewModel<SteelCAN>
{
    /// <summary>
    /// The main settings store layers four providers, in the order listed in its UseProviders
    /// attribute. The metric and imperial factory stores each carry one provider, which is the only
    /// thing that tells these same-typed parameters apart. The property grid is resolved under the
    /// "SteelCAN" service key.
    /// </summary>
    public SteelCANSettingsFormViewModel(
        /// <summary>
        /// While using KeyedService you can be precise about dependency.
        /// </summary>
        [UseProviders(new[]
        {
            typeof(WindowUnsavedChangesProvider), typeof(InMemoryProvider), typeof(WindowsUserProvider),
            typeof(SteelCANFactoryProvider)
        })]
        ISettings<SteelCAN> settings,
        [UseProviders(new[] { typeof(SteelCANMetricFactoryProvider) })]
        ISettings<SteelCAN> metricFactorySettings,
        [UseProviders(new[] { typeof(SteelCANImperialFactoryProvider) })]
        ISettings<SteelCAN> imperialFactorySettings,
        [FromKeyedServices("SteelCAN")]
        IPropertyGrid propertyGrid,
        IKeyBuilder keyBuilder,
        IValuesToObjectTreeConverter converter,
        WindowUnsavedChangesProvider unsavedChangesProvider,
        FileProvider fileProvider,
        JsonProvider jsonProvider)
        : base(settings, metricFactorySettings, imperialFactorySettings, propertyGrid, keyBuilder, converter,
            unsavedChangesProvider, fileProvider, jsonProvider)
    {
    }

    /// <summary>
    /// Returns a new dictionary from category name to an export function. Each function runs only
    /// when called, so building the map does no serialization.
    /// </summary>
    protected override Dictionary<string, Func<string>> ExportCategory()
    {
        // Each category name may appear only once, because the collection initializer calls Add
        // and a duplicate would throw ArgumentException.
        return new Dictionary<string, Func<string>>()
        {
            { ProjectSettingsItems.CategoryProject, () => ExportSpecificSettingsSubtree<Project>(root => root.Project) },
            {
                ProjectSettingsItems.CategoryCalculation,
                () => ExportSpecificSettingsSubtree(root => root.Calculation, root => root.CalculationCommon)
            },
            { ProjectSettingsItems.CategoryCost, () => ExportSpecificSettingsSubtree<Cost>(root => root.Cost) },
            { ProjectSettingsItems.CategoryDesign, () => ExportSpecificSettingsSubtree<Design>(root => root.Design) },
            {
                ProjectSettingsItems.CategoryMaterials,
                () => ExportSpecificSettingsSubtree<Materials>(root => root.Materials)
            },
            { ProjectSettingsItems.CategoryLoads, () => ExportSpecificSettingsSubtree<Loads>(root => root.Loads) },
            { ProjectSettingsItems.CategoryOutputs, () => ExportSpecificSettingsSubtree<Outputs>(root => root.Outputs) },
        };
    }

    /// <summary>
    /// Maps each category to a deferred reset that writes into the captured tree and returns the
    /// set of keys it reset.
    /// </summary>
    protected override Dictionary<string, Func<SortedSet<Key>>> ResetCategoryActions(SteelCAN tree, bool useMetricDefaults)
    {
        // The lambdas close over the tree argument, so calling one later still resets that same
        // instance.
        return new Dictionary<string, Func<SortedSet<Key>>>()
        {
            {
                ProjectSettingsItems.CategoryProject, () => ResetCategory<Project>(tree.Project, root => root.Project)
            },
            {
                ProjectSettingsItems.CategoryCalculation, () =>
                {
                    // CalculationCAN is reset first, then the shared Calculation subtree held in
                    // CalculationCommon.
                    var calculationCANKeys = ResetCategory<CalculationCAN>(tree.Calculation, root => root.Calculation);
                    var commonCalculationKeys =
                        ResetCategory<Calculation>(tree.CalculationCommon, root => root.CalculationCommon);
                    // Merges the two key sets. Union removes any key present in both, and
                    // SortedSet orders the result with Key's comparison, so {X, Y} and {Y, Z}
                    // yield three keys, {X, Y, Z}.
                    return new SortedSet<Key>(calculationCANKeys.Union(commonCalculationKeys));
                }
            },
            { ProjectSettingsItems.CategoryCost, () => ResetCategory<Cost>(tree.Cost, root => root.Cost) },
            { ProjectSettingsItems.CategoryDesign, () => ResetCategory<Design>(tree.Design, root => root.Design) },
            { ProjectSettingsItems.CategoryMaterials, () => ResetCategory<Materials>(tree.Materials, root => root.Materials) },
            { ProjectSettingsItems.CategoryLoads, () => ResetCategory<Loads>(tree.Loads, root => root.Loads) },
            { ProjectSettingsItems.CategoryOutputs, () => ResetCategory<Outputs>(tree.Outputs, root => root.Outputs) },
        };
    }
}
