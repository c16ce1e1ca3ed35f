/*
 * Fills the metric slot for EN. Each TreeData read builds a new tree from
 * DetailENUnitSystemFactoryValues, the class the imperial provider also uses, so both return equal
 * values.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Providers.Defaults;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.DetailSharedSettings.UI.Providers
{
    public class DetailENMetricFactoryProvider : UnitSystemFactoryProvider<DetailEN>
    {
        public DetailENMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override DetailEN TreeData => new DetailENUnitSystemFactoryValues().GetData();
    }
}
