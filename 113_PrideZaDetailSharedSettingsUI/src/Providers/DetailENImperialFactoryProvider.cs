/*
 * Fills the imperial slot for EN. Every TreeData read constructs a new
 * DetailENUnitSystemFactoryValues and returns its tree, so values match the metric provider and
 * only ProjectDate differs.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Providers.Defaults;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.DetailSharedSettings.UI.Providers
{
    public class DetailENImperialFactoryProvider : UnitSystemFactoryProvider<DetailEN>
    {
        public DetailENImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override DetailEN TreeData => new DetailENUnitSystemFactoryValues().GetData();
    }
}
