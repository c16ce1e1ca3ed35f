/*
 * Orders cost sets by their header parsed as a number, ascending. If either header is not numeric,
 * the longer header comes first.
 */
using GALVENO.ApplicationSettings.Cost;
using System;
using System.Collections.Generic;

namespace PrideZa.SettingsUI.Comparers
{
	internal class CostSetsComparer : Comparer<CostSet>
    {
        public override int Compare(CostSet x, CostSet y)
        {
            double result1, result2;

            // The whole header must parse, unlike the item comparer's regex extraction, so a
            // header such as "10 mm" falls through to the length rule.
            var resultParse1 = double.TryParse(x.HeaderItem, out result1);
            var resultParse2 = double.TryParse(y.HeaderItem, out result2);

            if (resultParse1 && resultParse2)
            {
                return result1.CompareTo(result2);
            }
            else
            {
                return x.HeaderItem.Length > y.HeaderItem.Length ? -1 : (x.HeaderItem.Length < y.HeaderItem.Length ? 1 : 0);
            }
        }
    }
}
