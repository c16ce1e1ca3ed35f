/*
 * Combines the default-code metric and imperial providers with general settings into one provider.
 * The general-settings parameter carries the UseProviders list of WindowsUserProvider and
 * GeneralSettingsMetricFactoryProvider, and every argument is passed straight to the base.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.DetailSharedSettings.UI.Providers
{
    public class DetailDefaultFactoryProvider : FactoryProvider<DetailDefault>
    {
        public DetailDefaultFactoryProvider(DetailDefaultMetricFactoryProvider metricFactoryProvider, DetailDefaultImperialFactoryProvider imperialFactoryProvider, [UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] SharedSettings.ISettings<GeneralSettings> generalSettings)
            : base(metricFactoryProvider, imperialFactoryProvider, generalSettings)
        {
        }
    }
}
