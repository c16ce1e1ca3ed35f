/*
 * Builds a combo-box property value that offers four cone breakout check choices, each paired with
 * a label from the resources, together with the option matching the given check type.
 */
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionSharedSettings.UI.Properties;
using PrideZa.PropertyGrid.Types;
using System.Collections.Generic;

namespace PrideZa.ConnectionSharedSettings.UI.PropertyGridResources
{
    internal static class SteelPropertyGridHelper
    {
        internal static ComboboxPropertyValue<object, string> CreateConcreteBreakoutResistanceCombo(ConeBreakoutCheckType reportType)
        {
            List<ComboboxPropertyOption<object, string>> options = new List<ComboboxPropertyOption<object, string>>()
            {
                new ComboboxPropertyOption<object, string>(ConeBreakoutCheckType.TensionShear, Resources.Both),
                new ComboboxPropertyOption<object, string>(ConeBreakoutCheckType.Tension, Resources.Tension),
                new ComboboxPropertyOption<object, string>(ConeBreakoutCheckType.Shear, Resources.Shear),
                new ComboboxPropertyOption<object, string>(ConeBreakoutCheckType.None, Resources.None),
            };
            // Value is typed as object, so the pattern match unboxes it before comparing; for
            // Shear the third option is found, while an undefined check type makes Find return
            // null.
            return new ComboboxPropertyValue<object, string>(options.Find(x => x.Value is ConeBreakoutCheckType type && type == reportType), options);
        }
    }
}
