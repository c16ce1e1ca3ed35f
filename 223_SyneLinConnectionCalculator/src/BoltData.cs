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
    }
}
