using PrideZa.Launcher.Services;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.Launcher.Extensions
{
    /// <summary>
    /// Contains extension methods for registering process management services.
    /// </summary>
    public static class ServiceCollectionExtensions
    {
        /// <summary>
        /// Configures the registration of the process management services.
        /// </summary>
        /// <param name="services">The service collection to which services are added.</param>
        /// <returns>The updated service collection with all process management services configured.</returns>
        public static IServiceCollection AddProcessManagement(this IServiceCollection services)
        {
            // Both are singletons, so every consumer shares one path service and one management
            // service for the life of the provider.
            services.AddSingleton<IProcessPathService, ProcessPathService>();
            // Registered after the path service; the container resolves either regardless of
            // order, but the lifetimes must stay compatible if one depends on the other.
            services.AddSingleton<IProcessManagementService, ProcessManagementService>();

            // Returns the same collection so registrations can be chained.
            return services;
        }
    }
}
