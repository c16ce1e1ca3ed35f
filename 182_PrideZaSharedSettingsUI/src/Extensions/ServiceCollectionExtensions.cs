using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.UI.Services;
using PrideZa.SharedSettings.UI.ViewModels;
using GALVENO.UI.Common.Services;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.SharedSettings.UI.Extensions
{
	/// <summary>
	/// The registrations of UnityContainerExtensions for a Microsoft.Extensions.DependencyInjection
	/// service collection; each returns the collection so calls can be chained.
	/// </summary>
	public static class ServiceCollectionExtensions
	{
		/// <summary>
		/// Registers everything the general settings window needs, as the Unity overload does:
		/// accessors for the metric, imperial and default factory providers and one layered over the
		/// unsaved-changes and user providers, the form, the first start dialog and the window.
		/// </summary>
		public static IServiceCollection RegisterGeneralSettingsWindow(this IServiceCollection services)
		{
			return services.AddSingleton<WindowUnsavedChangesProvider>()
						   .RegisterWindowsUserProvider()
						   .RegisterFactoryProvider<GeneralSettings, GeneralSettingsMetricFactoryProvider, GeneralSettingsImperialFactoryProvider, GeneralSettingsFactoryProvider>()
						   .RegisterSharedSettingsAccessor<GeneralSettings, GeneralSettingsFactoryProvider>()
						   .RegisterSharedSettingsAccessor<GeneralSettings, GeneralSettingsMetricFactoryProvider>()
						   .RegisterSharedSettingsAccessor<GeneralSettings, GeneralSettingsImperialFactoryProvider>()
						   .RegisterSharedSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsFactoryProvider>()
						   .RegisterSharedSettingsAccessor<GeneralSettings, WindowUnsavedChangesProvider, WindowsUserProvider, GeneralSettingsFactoryProvider>()
						   .RegisterSettingsUiInternal<GeneralSettings, GeneralSettingsFormViewModel, GeneralSettingsResource>()
						   .AddTransient<FirstStartDialogViewModel>()
						   .AddTransient<IFirstStartDialogPresenter, FirstStartDialogPresenter>()
						   .AddTransient<BaseMenuOptionsService, GeneralSettingsMenuOptionsService>()
						   .AddTransient<GeneralSettingsMenuOptionsService>()
						   .AddTransient<IDataCopyService, DataCopyService>()
						   .AddTransient<GeneralSettingsWindowViewModel>();
		}
	}
}
