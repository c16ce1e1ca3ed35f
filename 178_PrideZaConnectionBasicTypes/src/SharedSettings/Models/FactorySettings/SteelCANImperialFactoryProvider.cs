using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings
{
    /// <summary>
    /// Class representing unit type <see cref="SteelCAN"/> factory with specific user provider and <see cref="GeneralSettings"/> in Imperial units.
    /// </summary>
    public sealed class SteelCANImperialFactoryProvider : UnitSystemFactoryProvider<SteelCAN>
    {
        /// <summary>
        /// This static instance is separate from the metric provider's instance, so both build
        /// their own FactorySettingsSteelCAN.
        /// </summary>
        private static readonly FactorySettingsSteelCAN factorySettings = new FactorySettingsSteelCAN();

        /// <summary>
        /// <see cref="SteelCANImperialFactoryProvider"/> constructor.
        /// </summary>
        /// <param name="keyBuilder">The key builder.</param>
        /// <param name="valuesToObjectTreeConverter">The values to object tree converter.</param>
        public SteelCANImperialFactoryProvider(
            IKeyBuilder keyBuilder,
            IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        /// <inheritdoc />
        protected override SteelCAN TreeData => factorySettings.Imperial;
    }
}
