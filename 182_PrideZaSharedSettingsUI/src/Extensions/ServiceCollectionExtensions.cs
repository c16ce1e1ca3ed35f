using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.ApplicationBase;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.Services;
using PrideZa.SharedSettings.UI.Services;
using PrideZa.SharedSettings.UI.ViewModels;
using GALVENO.UI.Common.Dialogs;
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
		/// unsaved-changes and user providers, the file dialogs and JSON provider of the menus, the
		/// first start dialog, the window and the service that opens it (the general settings form, its property grid resource and the grid's
		/// mutators are in no part: not registered).
		/// </summary>
		public static IServiceCollection RegisterGeneralSettingsWindow(this IServiceCollection services)
		{
			return services.AddSingleton<WindowUnsavedChangesProvider>()
						   .AddWindowsUserProvider()
						   .AddFactoryProvider<GeneralSettings, GeneralSettingsMetricFactoryProvider, GeneralSettingsImperialFactoryProvider, GeneralSettingsFactoryProvider>()
						   .AddSharedSettingsAccessor<GeneralSettings, GeneralSettingsFactoryProvider>()
						   .AddSharedSettingsAccessor<GeneralSettings, GeneralSettingsMetricFactoryProvider>()
						   .AddSharedSettingsAccessor<GeneralSettings, GeneralSettingsImperialFactoryProvider>()
						   .AddSharedSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsFactoryProvider>()
						   .AddSharedSettingsAccessor<GeneralSettings, WindowUnsavedChangesProvider, WindowsUserProvider, GeneralSettingsFactoryProvider>()
						   .AddJsonProvider()
						   .AddTransient<IFileFolderDialogService, FileFolderDialogService>()
						   .AddTransient<FirstStartDialogViewModel>()
						   .AddTransient<IFirstStartDialogPresenter, FirstStartDialogPresenter>()
						   .AddTransient<BaseMenuOptionsService, GeneralSettingsMenuOptionsService>()
						   .AddTransient<GeneralSettingsMenuOptionsService>()
						   .AddTransient<IDataCopyService, DataCopyService>()
						   .AddTransient<GeneralSettingsWindowViewModel>()
						   .AddTransient<ISettingsActionsService, SettingsActionsService>();
		}
	}
}
