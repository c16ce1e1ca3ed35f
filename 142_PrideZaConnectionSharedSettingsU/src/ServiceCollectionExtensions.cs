/*
 * Registers the project settings window and API for each of eight steel design codes in one fluent
 * chain. Each call pairs a code's settings model with its metric, imperial and general factory
 * providers, its view model and its property grid. All eight share SteelMenuOptionsService and the
 * same callback that configures the property grid creator. The chain ends by registering
 * SteelMenuOptionsService as transient, both as itself and as BaseMenuOptionsService, so each
 * resolution yields a new instance.
 */
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;
using PrideZa.ConnectionSharedSettings.UI.Mutators;
using PrideZa.ConnectionSharedSettings.UI.PropertyGridResources;
using PrideZa.ConnectionSharedSettings.UI.ViewModels;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.SharedSettings.UI.Services;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.ConnectionSharedSettings.UI;

public static class ServiceCollectionExtensions
{
    public static IServiceCollection RegisterSteelSettingsWindow(this IServiceCollection serviceCollection)
    {

        // To add a code, add one more call here with the same seven type arguments and callback.
        // SteelMenuOptionsService and its member variant take one view model per code in their
        // constructors, so they would need a parameter and a switch arm for the new code as well.
        return serviceCollection.RegisterWindowAndApiForProjectSettings<SteelAUS, SteelAUSMetricFactoryProvider, SteelAUSImperialFactoryProvider, SteelAUSFactoryProvider, SteelAUSSettingsFormViewModel,
                SteelAUSPropertyGrid, SteelMenuOptionsService>(UpdatePresenterBuilder)
            .RegisterWindowAndApiForProjectSettings<SteelCAN, SteelCANMetricFactoryProvider, SteelCANImperialFactoryProvider, SteelCANFactoryProvider, SteelCANSettingsFormViewModel,
                SteelCANPropertyGrid, SteelMenuOptionsService>(UpdatePresenterBuilder)
            .RegisterWindowAndApiForProjectSettings<SteelCHN, SteelCHNMetricFactoryProvider, SteelCHNImperialFactoryProvider, SteelCHNFactoryProvider, SteelCHNSettingsFormViewModel,
                SteelCHNPropertyGrid, SteelMenuOptionsService>(UpdatePresenterBuilder)
            .RegisterWindowAndApiForProjectSettings<SteelEN, SteelENMetricFactoryProvider, SteelENImperialFactoryProvider, SteelENFactoryProvider, SteelENSettingsFormViewModel,
                SteelENPropertyGrid, SteelMenuOptionsService>(UpdatePresenterBuilder)
            .RegisterWindowAndApiForProjectSettings<SteelHKG, SteelHKGMetricFactoryProvider, SteelHKGImperialFactoryProvider, SteelHKGFactoryProvider, SteelHKGSettingsFormViewModel,
                SteelHKGPropertyGrid, SteelMenuOptionsService>(UpdatePresenterBuilder)
            .RegisterWindowAndApiForProjectSettings<SteelIND, SteelINDMetricFactoryProvider, SteelINDImperialFactoryProvider, SteelINDFactoryProvider, SteelINDSettingsFormViewModel,
                SteelINDPropertyGrid, SteelMenuOptionsService>(UpdatePresenterBuilder)
            .RegisterWindowAndApiForProjectSettings<SteelRU, SteelRUMetricFactoryProvider, SteelRUImperialFactoryProvider, SteelRUFactoryProvider, SteelRUSettingsFormViewModel,
                SteelRUPropertyGrid, SteelMenuOptionsService>(UpdatePresenterBuilder)
            .RegisterWindowAndApiForProjectSettings<SteelUS, SteelUSMetricFactoryProvider, SteelUSImperialFactoryProvider, SteelUSFactoryProvider, SteelUSSettingsFormViewModel,
                    SteelUSPropertyGrid, SteelMenuOptionsService>(UpdatePresenterBuilder)
                .AddTransient<SteelMenuOptionsService>()
                .AddTransient<BaseMenuOptionsService, SteelMenuOptionsService>(); ;
    }

    /// <summary>
    /// Passed to every registration above, so all eight property grids get the same additions. The
    /// second argument is 0 for the custom presenter builder and int.MinValue for both the range
    /// validator and the currency symbol mutator.
    /// </summary>
    private static void UpdatePresenterBuilder(PropertyGridCreator creator)
    {
        creator.Add(new ConnectionSharedSettingsPresenterBuilder(), 0);

        // ensure that PropertyGridItems without explicit validator will be validated with zero validator
        creator.Add(new RangeValidator(), int.MinValue);
        creator.Add(new CurrencyUnitSymbolMutator(), int.MinValue);
    }
}
