using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.WindowsTools
{
	/// <summary>
	/// Registers the Windows helpers of a desktop application.
	/// </summary>
	public static class ServiceCollectionExtensions
	{
		/// <summary>
		/// The Windows helpers written so far (<see cref="LocalizationService"/>) are static: nothing
		/// is registered yet.
		/// </summary>
		public static IServiceCollection AddWindowsToolsServices(this IServiceCollection services)
		{
			return services;
		}
	}
}
