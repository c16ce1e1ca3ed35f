using System;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Additional data for ConDesignItem for analysis
    /// </summary>
    public class ConDesignItemAnalysis
    {
        /// <summary>
        /// Names the design set the analysis belongs to.
        /// </summary>
        public Guid DesignSetId { get; set; }
    }
}
