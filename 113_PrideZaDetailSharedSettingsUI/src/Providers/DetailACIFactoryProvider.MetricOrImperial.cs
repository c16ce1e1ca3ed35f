/*
 * Combines the ACI metric and imperial providers with general settings into one ACI provider. The
 * UseProviders attribute lists WindowsUserProvider and GeneralSettingsMetricFactoryProvider for
 * the general-settings argument, and all three arguments go unchanged to the base constructor.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
namespace PrideZa.DetailSharedSettings.UI.Providers
{
    public class DetailACIFactoryProvider : FactoryProvider<DetailACI>
    {
        public DetailACIFactoryProvider(DetailACIMetricFactoryProvider metricFactoryProvider, DetailACIImperialFactoryProvider imperialFactoryProvider, [UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] SharedSettings.ISettings<GeneralSettings> generalSettings)
            : base(metricFactoryProvider, imperialFactoryProvider, generalSettings)
        {
        }
    }
}
