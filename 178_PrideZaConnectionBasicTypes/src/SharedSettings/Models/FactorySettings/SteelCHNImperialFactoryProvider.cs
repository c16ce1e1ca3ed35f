using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings
{
    /// <summary>
    /// Class representing unit type <see cref="SteelCHN"/> factory with specific user provider and <see cref="GeneralSettings"/> in Imperial units.
    /// </summary>
    public sealed class SteelCHNImperialFactoryProvider : UnitSystemFactoryProvider<SteelCHN>
    {
        /// <summary>
        /// This static instance is separate from the metric provider's instance, so both build
        /// their own FactorySettingsSteelCHN.
        /// </summary>
        private static readonly FactorySettingsSteelCHN factorySettings = new FactorySettingsSteelCHN();

        /// <summary>
        /// <see cref="SteelCHNImperialFactoryProvider"/> constructor.
        /// </summary>
        /// <param name="keyBuilder">The key builder.</param>
        /// <param name="valuesToObjectTreeConverter">The values to object tree converter.</param>
        public SteelCHNImperialFactoryProvider(
            IKeyBuilder keyBuilder,
            IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        /// <inheritdoc />
        protected override SteelCHN TreeData => factorySettings.Imperial;
    }
}
