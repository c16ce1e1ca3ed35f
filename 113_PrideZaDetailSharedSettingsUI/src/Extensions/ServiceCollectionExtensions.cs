using GALVENO.UI.Common.Dialogs;
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Providers;
using PrideZa.DetailSharedSettings.UI.ViewModels;
using PrideZa.SharedSettings.Extensions;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.Services;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.DetailSharedSettings.UI.Extensions
{
	/// <summary>
	/// Registers the concrete (detail) settings forms of the launcher's project settings window.
	/// </summary>
	public static class ServiceCollectionExtensions
	{
		/// <summary>
		/// Per concrete code its settings (the window's, the in-memory, user and factory layers, the
		/// metric and imperial defaults) and its form, and the concrete menu. The forms' property
		/// grids (keyed by the code's root name) are left out with their resources, so a form
		/// resolves only where a grid is registered.
		/// </summary>
		public static IServiceCollection RegisterAllConcreteFormViewModelsForBlackApp(this IServiceCollection services)
		{
			return services
				.RegisterConcreteForm<DetailEN, DetailENMetricFactoryProvider, DetailENImperialFactoryProvider, DetailENFactoryProvider, DetailENSettingsFormViewModel>()
				.RegisterConcreteForm<DetailACI, DetailACIMetricFactoryProvider, DetailACIImperialFactoryProvider, DetailACIFactoryProvider, DetailACISettingsFormViewModel>()
				.AddTransient<IFileFolderDialogService, FileFolderDialogService>()
				.AddJsonProvider()
				.AddTransient<IDataCopyService, DataCopyService>()
				.AddTransient<ConcreteMenuOptionsService>();
		}

		private static IServiceCollection RegisterConcreteForm<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider, TViewModel>(this IServiceCollection services)
			where TRoot : IRoot, new()
			where TMetricFactoryProvider : UnitSystemFactoryProvider<TRoot>
			where TImperialFactoryProvider : UnitSystemFactoryProvider<TRoot>
			where TFactoryProvider : FactoryProvider<TRoot>
			where TViewModel : class
		{
			return services
				.AddSingleton<InMemoryProvider>()
				.AddSingleton<WindowUnsavedChangesProvider>()
				.AddFactoryProvider<TRoot, TMetricFactoryProvider, TImperialFactoryProvider, TFactoryProvider>()
				.AddSharedSettingsAccessor<TRoot, TMetricFactoryProvider>()
				.AddSharedSettingsAccessor<TRoot, TImperialFactoryProvider>()
				.AddSharedSettingsAccessor<TRoot, WindowUnsavedChangesProvider, InMemoryProvider, WindowsUserProvider, TFactoryProvider>()
				.AddTransient<TViewModel>();
		}
	}
}
