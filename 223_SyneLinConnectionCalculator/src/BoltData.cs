using System.Collections.Generic;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionCalculator
{
    /// <summary>
    /// The bolt or anchor values the design code adapters read (areas and strengths in SI units),
    /// filled by the analysis model creator from the connector properties.
    /// </summary>
    public class BoltData
    {
        public double GrossArea { get; set; }
        public double TensionArea { get; set; }
        public double Fub { get; set; }
        public double Fyb { get; set; }
        public double Diameter { get; set; }
        public bool CrossThread { get; set; }
        public string GradeName { get; set; }
        public double Betap { get; set; } = 1;
        public double K2 { get; set; }
        public bool IsAnchor { get; set; }
        public bool IsCastInAnchor { get; set; }
        /// <summary>AISC nominal tensile stress Fnt.</summary>
        public double Fnt { get; set; }
        /// <summary>AISC nominal shear stress Fnv.</summary>
        public double Fnv { get; set; }
        /// <summary>AISC minimum bolt pretension Tb.</summary>
        public double Tb { get; set; }
        public IConnector Connector { get; set; }
        /// <summary>Diameter of the bolt hole (connector property).</summary>
        public double BoreHole { get; set; }
        /// <summary>Oversize or slot factor of the hole (connector property; 1 for a standard hole).</summary>
        public double SizeFactor { get; set; }
        /// <summary>Ids of the filler plates (plates with no contact) of the connection.</summary>
        public IList<int> FillerPlatesIDs { get; set; }
        /// <summary>The plates each connector (by its UniqueId) passes through.</summary>
        public IDictionary<int, IList<IPlate>> AllConnectedPlatesConnector { get; set; }
        /// <summary>The bolt is preloaded; its tension resistance is then the factored preload force.</summary>
        public bool IsPreloadedBolt { get; set; }
        /// <summary>Factor on the preload force of a preloaded bolt in tension.</summary>
        public double FactorPreloadedBolt { get; set; }
    }
}
