using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings
{
    /// <summary>
    /// Class representing unit type <see cref="SteelEN"/> factory with specific user provider and <see cref="GeneralSettings"/> in Imperial units.
    /// </summary>
    public sealed class SteelENImperialFactoryProvider : UnitSystemFactoryProvider<SteelEN>
    {
        /// <summary>
        /// This static instance is separate from the metric provider's instance, so both build
        /// their own FactorySettingsSteelEN.
        /// </summary>
        private static readonly FactorySettingsSteelEN factorySettings = new FactorySettingsSteelEN();

        /// <summary>
        /// <see cref="SteelENImperialFactoryProvider"/> constructor.
        /// </summary>
        /// <param name="keyBuilder">The key builder.</param>
        /// <param name="valuesToObjectTreeConverter">The values to object tree converter.</param>
        public SteelENImperialFactoryProvider(
            IKeyBuilder keyBuilder,
            IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        /// <inheritdoc />
        protected override SteelEN TreeData => factorySettings.Imperial;
    }
}
