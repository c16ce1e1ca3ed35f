/*
 * Fills the imperial slot for the default code. TreeData creates a new
 * DetailDefaultUnitSystemFactoryValues on each read, so every access returns a separate tree
 * stamped with its own ProjectDate.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Providers.Defaults;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.DetailSharedSettings.UI.Providers
{
    public class DetailDefaultImperialFactoryProvider : UnitSystemFactoryProvider<DetailDefault>
    {
        public DetailDefaultImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override DetailDefault TreeData => new DetailDefaultUnitSystemFactoryValues().GetData();
    }
}
