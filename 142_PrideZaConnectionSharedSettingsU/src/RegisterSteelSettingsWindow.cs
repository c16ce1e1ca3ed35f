using GALVENO.UI.Common.Dialogs;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;
using PrideZa.ConnectionSharedSettings.UI.ViewModels;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.Services;
using PrideZa.SharedSettings.UI.Services;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.ConnectionSharedSettings.UI;

/// <summary>
/// The registrations of ServiceCollectionExtensions.cs that are built: per steel code its settings
/// (the window's, the in-memory, user and factory layers, the metric and imperial defaults) and its
/// form, and the steel menu. The forms' property grids (keyed by the code's root name) are left out
/// with their resources, so a form resolves only where a grid is registered.
/// </summary>
public static class SteelSettingsWindowRegistration
{
    public static IServiceCollection RegisterSteelSettingsWindow(this IServiceCollection serviceCollection)
    {
        return serviceCollection
            .RegisterSteelForm<SteelAUS, SteelAUSMetricFactoryProvider, SteelAUSImperialFactoryProvider, SteelAUSFactoryProvider, SteelAUSSettingsFormViewModel>()
            .RegisterSteelForm<SteelCAN, SteelCANMetricFactoryProvider, SteelCANImperialFactoryProvider, SteelCANFactoryProvider, SteelCANSettingsFormViewModel>()
            .RegisterSteelForm<SteelCHN, SteelCHNMetricFactoryProvider, SteelCHNImperialFactoryProvider, SteelCHNFactoryProvider, SteelCHNSettingsFormViewModel>()
            .RegisterSteelForm<SteelEN, SteelENMetricFactoryProvider, SteelENImperialFactoryProvider, SteelENFactoryProvider, SteelENSettingsFormViewModel>()
            .RegisterSteelForm<SteelHKG, SteelHKGMetricFactoryProvider, SteelHKGImperialFactoryProvider, SteelHKGFactoryProvider, SteelHKGSettingsFormViewModel>()
            .RegisterSteelForm<SteelIND, SteelINDMetricFactoryProvider, SteelINDImperialFactoryProvider, SteelINDFactoryProvider, SteelINDSettingsFormViewModel>()
            .RegisterSteelForm<SteelRU, SteelRUMetricFactoryProvider, SteelRUImperialFactoryProvider, SteelRUFactoryProvider, SteelRUSettingsFormViewModel>()
            .RegisterSteelForm<SteelUS, SteelUSMetricFactoryProvider, SteelUSImperialFactoryProvider, SteelUSFactoryProvider, SteelUSSettingsFormViewModel>()
            .AddTransient<IFileFolderDialogService, FileFolderDialogService>()
            .AddJsonProvider()
            .AddTransient<IDataCopyService, DataCopyService>()
            .AddTransient<SteelMenuOptionsService>()
            .AddTransient<BaseMenuOptionsService, SteelMenuOptionsService>();
    }

    /// <summary>
    /// As 182's RegisterWindowAndApiForProjectSettings does for one root, without its property grid.
    /// </summary>
    internal static IServiceCollection RegisterSteelForm<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider, TViewModel>(this IServiceCollection serviceCollection)
        where TRoot : IRoot, new()
        where TMetricFactoryProvider : UnitSystemFactoryProvider<TRoot>
        where TImperialFactoryProvider : UnitSystemFactoryProvider<TRoot>
        where TFactoryProvider : FactoryProvider<TRoot>
        where TViewModel : class
    {
        return serviceCollection
            .AddSingleton<InMemoryProvider>()
            .AddSingleton<WindowUnsavedChangesProvider>()
            .AddFactoryProvider<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider>()
            .AddTransient<FactoryProvider<TRoot>, TFactoryProvider>()
            .AddSharedSettingsAccessor<TRoot, InMemoryProvider, WindowsUserProvider, TFactoryProvider>()
            .AddSharedSettingsAccessor<TRoot, TMetricFactoryProvider>()
            .AddSharedSettingsAccessor<TRoot, TImperialFactoryProvider>()
            .AddSharedSettingsAccessor<TRoot, WindowUnsavedChangesProvider, InMemoryProvider, WindowsUserProvider, TFactoryProvider>()
            .AddTransient<TViewModel>();
    }
}
