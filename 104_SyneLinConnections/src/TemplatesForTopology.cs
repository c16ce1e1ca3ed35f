using PrideZa.ConDesignProposer.Common;
using System;
using System.Collections.Generic;

namespace SyneLin.Connections
{
    /// <summary>
    /// Templates for a topology
    /// </summary>
    [Serializable]
    public class TemplatesForTopology
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TemplatesForTopology()
        {
            // Starts empty rather than null so callers and the lookups in ConnectionTopologies can
            // enumerate it without a null check.
            SupportedTemplates = new List<TemplateDetailData>();
        }

        /// <summary>
        /// Topology
        /// </summary>
        public ConnectionTopology Topology { get; set; }

        /// <summary>
        /// Templates for the specified topology
        /// </summary>
        public List<TemplateDetailData> SupportedTemplates { get; set; }
    }
}
