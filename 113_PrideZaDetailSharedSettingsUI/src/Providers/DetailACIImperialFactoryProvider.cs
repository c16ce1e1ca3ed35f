/*
 * Fills the imperial slot for ACI. TreeData constructs a new DetailACIUnitSystemFactoryValues on
 * every read, so each access yields a fresh tree with its own ProjectDate and the same values the
 * metric provider returns.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Providers.Defaults;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.DetailSharedSettings.UI.Providers
{
    public class DetailACIImperialFactoryProvider : UnitSystemFactoryProvider<DetailACI>
    {
        public DetailACIImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override DetailACI TreeData => new DetailACIUnitSystemFactoryValues().GetData();
    }
}
