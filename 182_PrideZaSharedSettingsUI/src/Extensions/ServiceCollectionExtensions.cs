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
						   .AddSettingsMenuServices()
						   .AddTransient<FirstStartDialogViewModel>()
						   .AddTransient<IFirstStartDialogPresenter, FirstStartDialogPresenter>()
						   .AddTransient<BaseMenuOptionsService, GeneralSettingsMenuOptionsService>()
						   .AddTransient<GeneralSettingsMenuOptionsService>()
						   .AddTransient<GeneralSettingsWindowViewModel>()
						   .AddTransient<ISettingsActionsService, SettingsActionsService>();
		}

		/// <summary>
		/// What the settings menus work with: the file dialogs, the copy service and the JSON provider.
		/// </summary>
		public static IServiceCollection AddSettingsMenuServices(this IServiceCollection services)
		{
			return services.AddTransient<IFileFolderDialogService, FileFolderDialogService>()
						   .AddJsonProvider()
						   .AddTransient<IDataCopyService, DataCopyService>();
		}

		/// <summary>
		/// One settings tree of the project settings window: its layers (the metric and imperial
		/// defaults, and the window's unsaved changes over the in-memory, user and factory
		/// providers) and its form. The forms' property grids (keyed by the tree's root name) are
		/// left out with their resources, so a form resolves only where a grid is registered.
		/// </summary>
		public static IServiceCollection RegisterProjectSettingsForm<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider, TViewModel>(this IServiceCollection services)
			where TRoot : IRoot, new()
			where TMetricFactoryProvider : UnitSystemFactoryProvider<TRoot>
			where TImperialFactoryProvider : UnitSystemFactoryProvider<TRoot>
			where TFactoryProvider : FactoryProvider<TRoot>
			where TViewModel : class
		{
			return services.AddSingleton<InMemoryProvider>()
						   .AddSingleton<WindowUnsavedChangesProvider>()
						   .AddFactoryProvider<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider>()
						   .AddSharedSettingsAccessor<TRoot, TMetricFactoryProvider>()
						   .AddSharedSettingsAccessor<TRoot, TImperialFactoryProvider>()
						   .AddSharedSettingsAccessor<TRoot, WindowUnsavedChangesProvider, InMemoryProvider, WindowsUserProvider, TFactoryProvider>()
						   .AddTransient<TViewModel>();
		}
	}
}
