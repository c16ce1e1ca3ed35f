using System.Collections.Generic;
using System.Runtime.Serialization;
using SyneLin.Connections.Model;
using System;

namespace SyneLin.Connections
{
    /// <summary>
    /// All known topologies and their templates
    /// </summary>
    [Serializable]
    public class ConnectionTopologies
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ConnectionTopologies()
        {
            this.KnownTopologies = new List<TemplatesForTopology>();
            // Both caches are built on first access and never rebuilt, so changes to
            // KnownTopologies or their SupportedTemplates made after the first lookup are not
            // seen.
            this.dictTemplateTopoly = new Lazy<Dictionary<string, ConnectionTopology>>(this.InitDirectory);
            this.allTemplates = new Lazy<List<TemplateDetailData>>(this.InitAllTemplates);
        }

        /// <summary>
        /// Know topologies and templates
        /// </summary>
        public List<TemplatesForTopology> KnownTopologies { get; set; }

        /// <summary>
        /// Get topology for the specified template
        /// </summary>
        /// <param name="templateId">template ID</param>
        /// <param name="connectionTopology">out template topology</param>
        public bool GetTopologyForTemplate(string templateId, out ConnectionTopology connectionTopology)
        {
            // Returns false and a null topology when the template ID is unknown; a null templateId
            // throws from the dictionary instead.
            return dictTemplateTopoly.Value.TryGetValue(templateId, out connectionTopology);
        }

        /// <summary>
        /// Get all templates
        /// </summary>
        public IEnumerable<TemplateDetailData> GetAllTemplates()
        {
            return allTemplates.Value;
        }

        /// <summary>
        /// Maps each template ID to the topology that lists it.
        /// </summary>
        private Dictionary<string, ConnectionTopology> InitDirectory()
        {
            Dictionary<string, ConnectionTopology> out_ = new Dictionary<string, ConnectionTopology>();
            foreach (var templForTopo in this.KnownTopologies)
            {
                foreach (var templateDetailData in templForTopo.SupportedTemplates)
                {
                    // Add throws if the same TemplateId appears twice, in one topology or across
                    // topologies, so every template ID must be unique over the whole catalogue.
                    out_.Add(templateDetailData.TemplateId, templForTopo.Topology);
                }
            }

            return out_;
        }

        /// <summary>
        /// Flattens every topology's templates in catalogue order; unlike the ID map, duplicates
        /// are kept.
        /// </summary>
        private List<TemplateDetailData> InitAllTemplates()
        {
            List<TemplateDetailData> allTemplates = new List<TemplateDetailData>();
            foreach (var templForTopo in this.KnownTopologies)
            {
                foreach (var templateDetailData in templForTopo.SupportedTemplates)
                {
                    allTemplates.Add(templateDetailData);
                }
            }

            return allTemplates;
        }

        /// <summary>
        /// Rebuilds the lazy caches after binary deserialization, since the constructor does not run.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            this.dictTemplateTopoly = new Lazy<Dictionary<string, ConnectionTopology>>(this.InitDirectory);
            this.allTemplates = new Lazy<List<TemplateDetailData>>(this.InitAllTemplates);
        }

        /// <summary>
        /// The lazy caches are not serialized; they are recreated after binary deserialization
        /// because the constructor does not run.
        /// </summary>
        [NonSerialized]
        private Lazy<Dictionary<string, ConnectionTopology>> dictTemplateTopoly;

        [NonSerialized]
        private Lazy<List<TemplateDetailData>> allTemplates;
    }
}
