/*
 * Combines the EN metric and imperial providers with general settings into one EN provider. The
 * UseProviders attribute lists WindowsUserProvider and GeneralSettingsMetricFactoryProvider for
 * the general-settings argument, and all three arguments go to the base unchanged.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.DetailSharedSettings.UI.Providers
{
    public class DetailENFactoryProvider : FactoryProvider<DetailEN>
    {
        public DetailENFactoryProvider(DetailENMetricFactoryProvider metricFactoryProvider, DetailENImperialFactoryProvider imperialFactoryProvider, [UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] SharedSettings.ISettings<GeneralSettings> generalSettings)
            : base(metricFactoryProvider, imperialFactoryProvider, generalSettings)
        {
        }
    }
}
