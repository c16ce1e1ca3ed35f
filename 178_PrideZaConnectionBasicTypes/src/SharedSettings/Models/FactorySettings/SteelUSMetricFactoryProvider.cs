using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings
{
    /// <summary>
    /// Class representing unit type <see cref="SteelUS"/> factory with specific user provider and <see cref="GeneralSettings"/>.
    /// </summary>
    public sealed class SteelUSMetricFactoryProvider : UnitSystemFactoryProvider<SteelUS>
    {
        /// <summary>
        /// One static settings instance is shared by every provider of this type; TreeData returns
        /// that same tree, so changes to it are seen by all users.
        /// </summary>
        private static readonly FactorySettingsSteelUS factorySettings = new FactorySettingsSteelUS();

        /// <summary>
        /// <see cref="SteelUSMetricFactoryProvider"/> constructor.
        /// </summary>
        /// <param name="keyBuilder">The key builder.</param>
        /// <param name="valuesToObjectTreeConverter">The values to object tree converter.</param>
        public SteelUSMetricFactoryProvider(
            IKeyBuilder keyBuilder,
            IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        /// <inheritdoc />
        protected override SteelUS TreeData => factorySettings.Metric;
    }
}
