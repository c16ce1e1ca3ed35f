using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings
{
    /// <summary>
    /// Class representing unit type <see cref="SteelRU"/> factory with specific user provider and <see cref="GeneralSettings"/> in Imperial units.
    /// </summary>
    public sealed class SteelRUImperialFactoryProvider : UnitSystemFactoryProvider<SteelRU>
    {
        /// <summary>
        /// This static instance is separate from the metric provider's instance, so both build
        /// their own FactorySettingsSteelRU.
        /// </summary>
        private static readonly FactorySettingsSteelRU factorySettings = new FactorySettingsSteelRU();

        /// <summary>
        /// <see cref="SteelRUImperialFactoryProvider"/> constructor.
        /// </summary>
        /// <param name="keyBuilder">The key builder.</param>
        /// <param name="valuesToObjectTreeConverter">The values to object tree converter.</param>
        public SteelRUImperialFactoryProvider(
            IKeyBuilder keyBuilder,
            IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        /// <inheritdoc />
        protected override SteelRU TreeData => factorySettings.Imperial;
    }
}
