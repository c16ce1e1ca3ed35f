/*
 * Rounds a value for display by units category. Angles, and any category other than Length or
 * Bars, are rounded to 2 places. Length and Bars values are multiplied by the selected unit's
 * Convert(1) result and rounded to that unit's Decimals, falling back to 3 when Decimals exceeds
 * 15.
 */
using GALVENO.Units;
using System;
using System.Text;

namespace PrideZa.SettingsUI.Views.HierarchicalThree
{
    internal static class HierarchicalThreeFactoryUtil
    {
        public static double FormatDouble (double value, UnitsEnum unitsEnum)
        {
            int defaultFormat = 3;
            GALVENO.Common.UnitConverters.IUnitsDataItem item = null;

            if (unitsEnum == UnitsEnum.Dimensionless_Angle)
            {
                return Math.Round(value, 2);
            }
            if (unitsEnum == UnitsEnum.Length)
            {
               item = GALVENO.Common.UnitConverters.UnitDataControler.Instance.UnitDataObject(UnitsEnum.Length);
            }
            else if (unitsEnum == UnitsEnum.Bars)
            {
                item = GALVENO.Common.UnitConverters.UnitDataControler.Instance.UnitDataObject(UnitsEnum.Bars);
            }

            if (item != null)
            {
                // Math.Round throws for more than 15 digits, so a larger Decimals count uses
                // defaultFormat instead.
                if (item.Decimals > 15)
                { 
                    return Math.Round(value * item.SelectedUnit.Convert(1), defaultFormat);
                }
                else
                {
                    return Math.Round(value * item.SelectedUnit.Convert(1), item.Decimals);
                }
            }
            else
            {
                return Math.Round(value, 2);
            }
        }
    }
}
