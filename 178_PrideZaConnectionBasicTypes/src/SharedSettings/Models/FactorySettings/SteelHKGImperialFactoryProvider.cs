using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings
{
    /// <summary>
    /// Class representing unit type <see cref="SteelHKG"/> factory with specific user provider and <see cref="GeneralSettings"/> in Imperial units.
    /// </summary>
    public sealed class SteelHKGImperialFactoryProvider : UnitSystemFactoryProvider<SteelHKG>
    {
        /// <summary>
        /// This static instance is separate from the metric provider's instance, so both build
        /// their own FactorySettingsSteelHKG.
        /// </summary>
        private static readonly FactorySettingsSteelHKG factorySettings = new FactorySettingsSteelHKG();

        /// <summary>
        /// <see cref="SteelHKGImperialFactoryProvider"/> constructor.
        /// </summary>
        /// <param name="keyBuilder">The key builder.</param>
        /// <param name="valuesToObjectTreeConverter">The values to object tree converter.</param>
        public SteelHKGImperialFactoryProvider(
            IKeyBuilder keyBuilder,
            IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        /// <inheritdoc />
        protected override SteelHKG TreeData => factorySettings.Imperial;
    }
}
