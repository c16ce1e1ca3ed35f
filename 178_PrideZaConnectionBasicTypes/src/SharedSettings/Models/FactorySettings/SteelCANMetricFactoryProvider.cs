using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings
{
    /// <summary>
    /// Class representing unit type <see cref="SteelCAN"/> factory with specific user provider and <see cref="GeneralSettings"/>.
    /// </summary>
    public sealed class SteelCANMetricFactoryProvider : UnitSystemFactoryProvider<SteelCAN>
    {
        /// <summary>
        /// One static settings instance is shared by every provider of this type; TreeData returns
        /// that same tree, so changes to it are seen by all users.
        /// </summary>
        private static readonly FactorySettingsSteelCAN factorySettings = new FactorySettingsSteelCAN();

        /// <summary>
        /// <see cref="SteelCANMetricFactoryProvider"/> constructor.
        /// </summary>
        /// <param name="keyBuilder">The key builder.</param>
        /// <param name="valuesToObjectTreeConverter">The values to object tree converter.</param>
        public SteelCANMetricFactoryProvider(
            IKeyBuilder keyBuilder,
            IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        /// <inheritdoc />
        protected override SteelCAN TreeData => factorySettings.Metric;
    }
}
