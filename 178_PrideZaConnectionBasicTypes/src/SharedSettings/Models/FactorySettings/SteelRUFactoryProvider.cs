using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings
{
    /// <summary>
    /// Class representing type <see cref="SteelRU"/> factory with specific user provider and <see cref="GeneralSettings"/>.
    /// </summary>
    public sealed class SteelRUFactoryProvider : FactoryProvider<SteelRU>
    {
        /// <summary>
        /// <see cref="SteelRUFactoryProvider"/> constructor.
        /// </summary>
        /// <param name="metricFactoryProvider">The unit metric factory provider.</param>
        /// <param name="imperialFactoryProvider">The unit imperial factory provider.</param>
        /// <param name="generalSettings">The general settings provider.</param>
        public SteelRUFactoryProvider(
            SteelRUMetricFactoryProvider metricFactoryProvider,
            SteelRUImperialFactoryProvider imperialFactoryProvider,
            [UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))]
            ISettings<GeneralSettings> generalSettings)
            : base(metricFactoryProvider, imperialFactoryProvider, generalSettings)
        {
        }
    }
}
