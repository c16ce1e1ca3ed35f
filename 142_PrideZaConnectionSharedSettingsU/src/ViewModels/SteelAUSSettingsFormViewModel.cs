/*
 * Sets up the settings form for the SteelAUS tree. The constructor passes injected settings
 * stores, a property grid and file and JSON providers on to FormBaseViewModel. Two overrides
 * supply per-category export and reset actions. Seven category names each map to a lambda that
 * works only on its own subtrees. The Calculation category covers two subtrees, the code-specific
 * Calculation and the shared CalculationCommon, so exporting or resetting it always handles both.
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

public class SteelAUSSettingsFormViewModel : FormBaseViewModel<SteelAUS>
{
    /// <summary>
    /// The three ISettings&lt;SteelAUS&gt; parameters share one type and differ only by their
    /// UseProviders attribute. The first stacks the unsaved-window, in-memory, Windows user and
    /// factory providers, and each of the other two holds a single metric or imperial factory
    /// provider. All nine arguments go positionally to the base constructor, so their order must
    /// match it.
    /// </summary>
    public SteelAUSSettingsFormViewModel(
        /// <summary>
        /// While using KeyedService you can be precise about dependency. 
        /// </summary>
        [UseProviders(new [] { typeof(WindowUnsavedChangesProvider), typeof(InMemoryProvider), typeof(WindowsUserProvider), typeof(SteelAUSFactoryProvider)})]
        ISettings<SteelAUS> settings, 
        [UseProviders(new [] { typeof(SteelAUSMetricFactoryProvider) })]
        ISettings<SteelAUS> metricFactorySettings,
        [UseProviders(new [] { typeof(SteelAUSImperialFactoryProvider) })]
        ISettings<SteelAUS> imperialFactorySettings,
        [FromKeyedServices("SteelAUS")]
        IPropertyGrid propertyGrid, 
        IKeyBuilder keyBuilder,
        IValuesToObjectTreeConverter converter,
        WindowUnsavedChangesProvider unsavedChangesProvider,
        FileProvider fileProvider,
        JsonProvider jsonProvider)
        : base(settings, metricFactorySettings, imperialFactorySettings, propertyGrid, keyBuilder, converter, unsavedChangesProvider, fileProvider, jsonProvider)
    {
    }

    /// <summary>
    /// Builds a new map from category name to a deferred exporter. No subtree is serialized until
    /// one of the returned functions is called, and a repeated category name would make the
    /// collection initializer throw ArgumentException.
    /// </summary>
    protected override Dictionary<string, Func<string>> ExportCategory()
    {
        // The Calculation entry passes two selectors to the overload without a type argument, so
        // its export includes both Calculation and CalculationCommon.
        return new Dictionary<string, Func<string>>()
        {
            { ProjectSettingsItems.CategoryProject, () => ExportSpecificSettingsSubtree<Project>(root => root.Project)},
            { ProjectSettingsItems.CategoryCalculation, () => ExportSpecificSettingsSubtree(root => root.Calculation, root => root.CalculationCommon)},
            { ProjectSettingsItems.CategoryCost, () => ExportSpecificSettingsSubtree<Cost>(root => root.Cost)},
            { ProjectSettingsItems.CategoryDesign, () => ExportSpecificSettingsSubtree<Design>(root => root.Design)},
            { ProjectSettingsItems.CategoryMaterials, () => ExportSpecificSettingsSubtree<Materials>(root => root.Materials)},
            { ProjectSettingsItems.CategoryLoads, () => ExportSpecificSettingsSubtree<Loads>(root => root.Loads)},
            { ProjectSettingsItems.CategoryOutputs, () => ExportSpecificSettingsSubtree<Outputs>(root => root.Outputs)},
        };
    }
    
    /// <summary>
    /// Maps each category to a deferred reset of that category's subtrees, and each reset returns
    /// the keys it touched. The lambdas capture the tree argument, so they act on that instance
    /// whenever they run.
    /// </summary>
    protected override Dictionary<string, Func<SortedSet<Key>>> ResetCategoryActions(SteelAUS tree, bool useMetricDefaults)
    {
        return new Dictionary<string, Func<SortedSet<Key>>>()
        {
            { ProjectSettingsItems.CategoryProject, () => ResetCategory<Project>(tree.Project, root => root.Project)},
            { ProjectSettingsItems.CategoryCalculation, () => 
                {
                    var calculationAUSKeys = ResetCategory<CalculationAUS>(tree.Calculation, root => root.Calculation);
                    var commonCalculationKeys = ResetCategory<Calculation>(tree.CalculationCommon, root => root.CalculationCommon);
                    // Union drops any key found in both results, and SortedSet orders the rest by
                    // Key's comparison, so {A, B} and {B, C} become {A, B, C}. The code-specific
                    // subtree is reset before the shared one.
                    return new SortedSet<Key>(calculationAUSKeys.Union(commonCalculationKeys));
                }
            },
            { ProjectSettingsItems.CategoryCost, () => ResetCategory<Cost>(tree.Cost, root => root.Cost)},
            { ProjectSettingsItems.CategoryDesign, () => ResetCategory<Design>(tree.Design, root => root.Design)},
            { ProjectSettingsItems.CategoryMaterials, () => ResetCategory<Materials>(tree.Materials, root => root.Materials)},
            { ProjectSettingsItems.CategoryLoads, () => ResetCategory<Loads>(tree.Loads, root => root.Loads)},
            { ProjectSettingsItems.CategoryOutputs, () => ResetCategory<Outputs>(tree.Outputs, root => root.Outputs)},
        };
    }
}
