using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings
{
    /// <summary>
    /// Class representing unit type <see cref="SteelEN"/> factory with specific user provider and <see cref="GeneralSettings"/>.
    /// </summary>
    public sealed class SteelENMetricFactoryProvider : UnitSystemFactoryProvider<SteelEN>
    {
        /// <summary>
        /// One static settings instance is shared by every provider of this type; TreeData returns
        /// that same tree, so changes to it are seen by all users.
        /// </summary>
        private static readonly FactorySettingsSteelEN factorySettings = new FactorySettingsSteelEN();

        /// <summary>
        /// <see cref="SteelENMetricFactoryProvider"/> constructor.
        /// </summary>
        /// <param name="keyBuilder">The key builder.</param>
        /// <param name="valuesToObjectTreeConverter">The values to object tree converter.</param>
        public SteelENMetricFactoryProvider(
            IKeyBuilder keyBuilder,
            IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        /// <inheritdoc />
        protected override SteelEN TreeData => factorySettings.Metric;
    }
}
