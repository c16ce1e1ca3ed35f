using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using PrideZa.Diagnostics.Internal;

namespace PrideZa.Diagnostics
{
	/// <summary>
	/// Registers the diagnostics services a program resolves from its container.
	/// </summary>
	public static class ServiceCollectionExtensions
	{
		public static IServiceCollection AddDiagnosticsServices(this IServiceCollection services)
		{
			services.TryAddSingleton<IIdeaWindowsInformationGetter, IdeaWindowsInformationGetter>();
			return services;
		}
	}
}
