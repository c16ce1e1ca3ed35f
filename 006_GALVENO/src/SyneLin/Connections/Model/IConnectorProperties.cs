namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Properties of the fasteners (bolts, anchors, pins) of a connector grid: grade, sizes of the
    /// shank, head, nut, washers and hole.
    /// </summary>
    public interface IConnectorProperties
    {
        double Diameter { get; set; }

        double UltimateStrength { get; set; }

        double YieldStrength { get; set; }

        double Elongation { get; set; }

        double ElasticModulus { get; set; }

        /// <summary>
        /// Ultimate strength of the connector's material, as the code checks read it.
        /// </summary>
        double fu { get; }

        /// <summary>
        /// Yield strength of the connector's material, as the code checks read it.
        /// </summary>
        double fy { get; }

        /// <summary>
        /// Modulus of elasticity of the connector's material, as the code checks read it.
        /// </summary>
        double E { get; }

        string GradeName { get; set; }

        double ConnectorGrossArea { get; set; }

        double ConnectorTensileArea { get; set; }

        double ConnectorContactDiameter { get; set; }

        string BoltAssemblyName { get; set; }

        double HeadThickness { get; set; }

        double HeadDiameter { get; set; }

        double DiagonalHeadDiameter { get; set; }

        double ShankDiameter { get; set; }

        double BoreHole { get; set; }

        double WasherThickness { get; set; }

        double WasherDiameter { get; set; }

        bool WasherAtHeat { get; set; }

        bool WasherAtNut { get; set; }

        double NutThickness { get; set; }

        double NutDiameter { get; set; }

        double SlottedHoleAngle { get; set; }

        double SizeFactor { get; set; }

        bool Preloaded { get; set; }
    }
}
