/*
 * Fills the metric slot for the default code. It reads from the same values class as the imperial
 * provider, and each TreeData access builds a fresh tree, so repeated reads never share one
 * object.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Providers.Defaults;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.DetailSharedSettings.UI.Providers
{
    public class DetailDefaultMetricFactoryProvider : UnitSystemFactoryProvider<DetailDefault>
    {
        public DetailDefaultMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override DetailDefault TreeData => new DetailDefaultUnitSystemFactoryValues().GetData();
    }
}
