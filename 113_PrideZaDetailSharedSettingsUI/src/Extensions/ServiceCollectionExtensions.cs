using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Providers;
using PrideZa.DetailSharedSettings.UI.ViewModels;
using PrideZa.SharedSettings.UI.Extensions;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.DetailSharedSettings.UI.Extensions
{
	/// <summary>
	/// Registers the concrete (detail) settings forms of the launcher's project settings window.
	/// </summary>
	public static class ServiceCollectionExtensions
	{
		/// <summary>
		/// Per concrete code its settings and its form (182's RegisterProjectSettingsForm), and the
		/// concrete menu.
		/// </summary>
		public static IServiceCollection RegisterAllConcreteFormViewModelsForBlackApp(this IServiceCollection services)
		{
			return services
				.RegisterProjectSettingsForm<DetailEN, DetailENMetricFactoryProvider, DetailENImperialFactoryProvider, DetailENFactoryProvider, DetailENSettingsFormViewModel>()
				.RegisterProjectSettingsForm<DetailACI, DetailACIMetricFactoryProvider, DetailACIImperialFactoryProvider, DetailACIFactoryProvider, DetailACISettingsFormViewModel>()
				.AddSettingsMenuServices()
				.AddTransient<ConcreteMenuOptionsService>();
		}
	}
}
