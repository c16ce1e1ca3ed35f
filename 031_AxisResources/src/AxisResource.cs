/*
 * Gathers a fixed set of translated interface texts into a WPF resource dictionary under string
 * keys, then merges it into the running application's resources. Once merged, XAML and code can
 * find each text by its key. Load needs an existing Application.Current, or the merge step throws.
 */
using System.Windows;

namespace AxisResources
{
    public static class AxisResource
    {
        public static void Load()
        {
            // Each value is read once, while Load runs, so the dictionary keeps the text as it was
            // at that moment.
            ResourceDictionary axisResources = new ResourceDictionary()
            {
                { "TDReturnToModeler", PrideZa.Translation.Resources.AxisResources_CommonDictionary_TDReturnToModeler },
                { "TDReturnToModelerKT", PrideZa.Translation.Resources.AxisResources_CommonDictionary_TDReturnToModelerKT },
                { "TDReturnToModelerTT", PrideZa.Translation.Resources.AxisResources_CommonDictionary_TDReturnToModelerTT },
                { "TDSelectMemberFromModelerTT", PrideZa.Translation.Resources.AxisResources_CommonDictionary_TDSelectMemberFromModelerTT },
                { "TDModelerName", PrideZa.Translation.Resources.AxisResources_CommonDictionary_TDModelerName },
                { "TDName", PrideZa.Translation.Resources.AxisResources_CommonDictionary_TDName },
                { "TDModelerFileFilter", PrideZa.Translation.Resources.AxisResources_CommonDictionary_TDModelerFileFilter },
                { "TDDetailedCheck", PrideZa.Translation.Resources.AxisResources_CommonDictionary_TDDetailedCheck },
                { "TDDetailedCheckTooltipHeader", PrideZa.Translation.Resources.AxisResources_CommonDictionary_TDDetailedCheckTooltipHeader },
                { "TDDetailedCheckTooltip", PrideZa.Translation.Resources.AxisResources_CommonDictionary_TDDetailedCheckTooltip },
                { "TDAppStartMsg", PrideZa.Translation.Resources.AxisResources_CommonDictionary_TDAppStartMsg },
                { "TDAppCloseMsg", PrideZa.Translation.Resources.AxisResources_CommonDictionary_TDAppCloseMsg },
            };
            // When several merged dictionaries share a key, WPF uses the one added last. Calling
            // Load again adds another copy rather than replacing this one.
            Application.Current.Resources.MergedDictionaries.Add(axisResources);
        }
    }
}
