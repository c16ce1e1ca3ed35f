/*
 * Flattens a nested combination into its leaf load-case items, depth-first and in item order.
 * Items of type Combination are expanded recursively. Other items are kept only when they have a
 * LoadCase. Nothing is deduplicated, so a load case reached through two sub-combinations appears
 * twice.
 */
using System.Collections.Generic;

namespace GALVENO.StructModel.Loading
{
    public static class CombiInputExtension
    {
        public static List<ICombiItem> GetAllLoadCases(this ICombiInput combi)
        {
            var res = new List<ICombiItem>(combi.Items.Count);

            foreach (ICombiItem item in combi.Items)
            {
                if (item.CombiItemTypeData == CombiItemType.Combination)
                {
                    res.AddRange(GetAllLoadCases(item.Combination));
                }
                else if (item.LoadCase != null)
                {
                    res.Add(item);
                }
            }

            return res;
        }


        /// <summary>
        /// Walks the tree the same way as GetAllLoadCases. A leaf is kept only if its
        /// LoadCase.LoadType equals type.
        /// </summary>
        public static List<ICombiItem> GetLoadCases(this ICombiInput combi, LoadCaseType type)
        {
            var res = new List<ICombiItem>(combi.Items.Count);

            foreach (ICombiItem item in combi.Items)
            {
                if (item.CombiItemTypeData == CombiItemType.Combination)
                {
                    res.AddRange(GetLoadCases(item.Combination, type));
                }
                else if (item.LoadCase != null && item.LoadCase.LoadType == type)
                {
                    res.Add(item);
                }
            }

            return res;
        }
    }
}
