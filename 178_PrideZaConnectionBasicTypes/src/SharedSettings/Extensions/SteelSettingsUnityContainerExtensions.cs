using PrideZa.ConnectionBasicTypes.SharedSettings.Helpers;
using PrideZa.SharedSettings.Providers;
using Newtonsoft.Json;
using Unity;
using Unity.Lifetime;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Extensions
{
    /// <summary>
    /// Unity counterpart of the DI registration, built from the same converter list.
    /// </summary>
    public static class SteelSettingsUnityContainerExtensions
    {
        public static IUnityContainer RegisterSteelConverters(
            this IUnityContainer container)
        {
            foreach (JsonConverter jsonConverter in SteelConvertersHelper.GetSteelConverters())
            {
                // Registers by type under the converter's type name. In Unity a later unnamed registration for
                // the same interface replaces the earlier one, and ResolveAll returns only named registrations.
                container.RegisterType(typeof(JsonConverter), jsonConverter.GetType(), jsonConverter.GetType().FullName);
            }

            return container;
        }
    }
}
