/*
 * Registers every converter returned by SteelConvertersHelper.GetSteelConverters as a transient
 * JsonConverter service. The returned instances serve only to supply their runtime types, and the
 * container creates fresh ones on each resolve.
 */
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Extensions
{
    using PrideZa.ConnectionBasicTypes.SharedSettings.Helpers;

    public static class SteelSettingsServiceCollectionExtensions
    {
        public static IServiceCollection AddSteelConverters(
            this IServiceCollection services)
        {
            foreach (JsonConverter jsonConverter in SteelConvertersHelper.GetSteelConverters())
            {
                services.AddTransient(typeof(JsonConverter), jsonConverter.GetType());
            }

            return services;
        }
    }
}
