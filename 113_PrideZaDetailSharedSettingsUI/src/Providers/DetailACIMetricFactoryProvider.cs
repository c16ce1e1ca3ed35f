/*
 * Fills the metric slot for ACI. Each TreeData read builds a new tree from
 * DetailACIUnitSystemFactoryValues, the same class the imperial provider uses, so both give equal
 * values apart from ProjectDate.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Providers.Defaults;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.DetailSharedSettings.UI.Providers
{
    public class DetailACIMetricFactoryProvider : UnitSystemFactoryProvider<DetailACI>
    {
        public DetailACIMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override DetailACI TreeData => new DetailACIUnitSystemFactoryValues().GetData();
    }
}
