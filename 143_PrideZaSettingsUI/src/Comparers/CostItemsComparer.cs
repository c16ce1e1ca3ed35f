/*
 * Orders cost items by the first number found in each title. If either title has no such number,
 * the longer title sorts first.
 */
using GALVENO.ApplicationSettings.Cost;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PrideZa.SettingsUI.Comparers
{
	internal class CostItemsComparer : Comparer<CostItem>
    {
        public override int Compare(CostItem x, CostItem y)
        {
            double result1, result2;

            // The pattern takes digits with an optional dot fraction, so "Bolt 12.5" gives 12.5. A
            // title with no digits yields an empty match, and TryParse then fails.
            var resultParse1 = double.TryParse(Regex.Match(x.Title, @"\d+(\.\d+)?").Value, out result1);
            var resultParse2 = double.TryParse(Regex.Match(y.Title, @"\d+(\.\d+)?").Value, out result2);

            if (resultParse1 && resultParse2)
            {
                return result1.CompareTo(result2);
            }
            else
            {
                // This is the fallback when either parse fails: lengths 5 and 3 return -1, so the
                // longer title comes first, and equal lengths compare equal.
                return x.Title.Length > y.Title.Length ? -1 : (x.Title.Length < y.Title.Length ? 1 : 0);
            }
        }
    }
}
