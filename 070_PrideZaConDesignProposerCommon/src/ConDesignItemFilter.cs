/*
 * Filter criteria made of per-member conditions, feature clauses and a design code text. The
 * constructor creates both lists empty, so callers can add to them without null checks.
 */
using System.Collections.Generic;

namespace PrideZa.ConDesignProposer.Common
{
    public class ConDesignItemFilter
    {
        public ConDesignItemFilter()
        {
            Members = new List<MemberFilter>();    
            FeatureFilters = new List<ConnFeatureFilters>();    
        }
        public List<MemberFilter> Members { get; set; }
        public List<ConnFeatureFilters> FeatureFilters { get; set; }
        public string DesignCodeFilter { get; set; }
    }

    public class ConnFeatureFilters
    {
        public string Feature { get; set; }
        public FeatureClauses Clause { get; set; }
    }
}
