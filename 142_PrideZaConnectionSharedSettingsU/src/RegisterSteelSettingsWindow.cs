using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;
using PrideZa.ConnectionSharedSettings.UI.ViewModels;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Services;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.ConnectionSharedSettings.UI;

/// <summary>
/// The registrations of ServiceCollectionExtensions.cs that are built: per steel code its settings
/// and its form (182's RegisterProjectSettingsForm, without the property grid), and the steel menu.
/// </summary>
public static class SteelSettingsWindowRegistration
{
    public static IServiceCollection RegisterSteelSettingsWindow(this IServiceCollection serviceCollection)
    {
        return serviceCollection
            .RegisterProjectSettingsForm<SteelAUS, SteelAUSMetricFactoryProvider, SteelAUSImperialFactoryProvider, SteelAUSFactoryProvider, SteelAUSSettingsFormViewModel>()
            .RegisterProjectSettingsForm<SteelCAN, SteelCANMetricFactoryProvider, SteelCANImperialFactoryProvider, SteelCANFactoryProvider, SteelCANSettingsFormViewModel>()
            .RegisterProjectSettingsForm<SteelCHN, SteelCHNMetricFactoryProvider, SteelCHNImperialFactoryProvider, SteelCHNFactoryProvider, SteelCHNSettingsFormViewModel>()
            .RegisterProjectSettingsForm<SteelEN, SteelENMetricFactoryProvider, SteelENImperialFactoryProvider, SteelENFactoryProvider, SteelENSettingsFormViewModel>()
            .RegisterProjectSettingsForm<SteelHKG, SteelHKGMetricFactoryProvider, SteelHKGImperialFactoryProvider, SteelHKGFactoryProvider, SteelHKGSettingsFormViewModel>()
            .RegisterProjectSettingsForm<SteelIND, SteelINDMetricFactoryProvider, SteelINDImperialFactoryProvider, SteelINDFactoryProvider, SteelINDSettingsFormViewModel>()
            .RegisterProjectSettingsForm<SteelRU, SteelRUMetricFactoryProvider, SteelRUImperialFactoryProvider, SteelRUFactoryProvider, SteelRUSettingsFormViewModel>()
            .RegisterProjectSettingsForm<SteelUS, SteelUSMetricFactoryProvider, SteelUSImperialFactoryProvider, SteelUSFactoryProvider, SteelUSSettingsFormViewModel>()
            .AddSettingsMenuServices()
            .AddTransient<SteelMenuOptionsService>()
            .AddTransient<BaseMenuOptionsService, SteelMenuOptionsService>();
    }
}
