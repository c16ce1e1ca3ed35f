/*
 * Collects the view property names of several anchor check results into one list without repeats,
 * keeping first-seen order: results yielding [A, B] and then [B, C] give [A, B, C]. Null or empty
 * input returns an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionBasicTypes.Check.Anchors.AnchorsCalculationTypes
{
    public static class AnchorageViewFactory
    {
        public static IList<string> GetViewProperties(IEnumerable<IBaseCheckResData> results)
        {
            var viewProperties = new List<string>();

            if (results == null || !results.Any())
            {
                return viewProperties;
            }

            IList<string> tempViewProperties;
            foreach (var currentResult in results)
            {
                tempViewProperties = AnchorageTypeFactory.GetAnchorageType(currentResult as IAnchorCheckResData).GetViewProperties().Where(a => !viewProperties.Any(v => v.Equals(a))).ToList();
                viewProperties.AddRange(tempViewProperties);
            }

            return viewProperties;
        }
    }
} 
