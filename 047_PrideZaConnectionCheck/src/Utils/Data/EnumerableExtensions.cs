using System;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheck.Utils.Data
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// The first item with the smallest key; default when the sequence is empty.
        /// </summary>
        public static T MinByCustom<T>(this IEnumerable<T> source, Func<T, double> key)
        {
            T best = default(T);
            double bestKey = double.PositiveInfinity;
            bool any = false;
            foreach (var item in source)
            {
                double k = key(item);
                if (!any || k < bestKey)
                {
                    best = item;
                    bestKey = k;
                    any = true;
                }
            }

            return best;
        }
    }
}
