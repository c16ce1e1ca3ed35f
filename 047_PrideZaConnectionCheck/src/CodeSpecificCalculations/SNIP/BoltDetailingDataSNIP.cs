/*
 * Extends the shared bolt detailing data with bolt-edge distances for two shear directions and a
 * bolt shear type, all set once in the constructor. The remaining arguments pass unchanged to
 * BoltDetailingData.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using System.Collections.Generic;
using CI.Geometry;
using System.Xml.Serialization;
using MathNet.Spatial.Euclidean;
using ConModeler.ConnectionPlugIn;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.SNIP
{
    public class BoltDetailingDataSNIP : BoltDetailingData, IBoltDetailingDataSNIP
    {
        /// <summary>
        /// Keyed by connector UniqueId. Each list holds one distance per connector grid part, in
        /// the order of ConnectorGridParts, which is how BoltDetailingCalculatorSNIP reads it.
        /// </summary>
        public IDictionary<int, IList<double>> BoltEdgeParallelDistances { get; }
        public IDictionary<int, IList<double>> BoltEdgePerpendicularDistances { get; }
        /// <summary>
        /// Stripping makes DetailingConstraintsSNIP use 1.3 for every edge-distance case; any other
        /// type selects the larger coefficients.
        /// </summary>
        public BoltShearType BoltShearType { get; }

        public BoltDetailingDataSNIP(IConnector connector, IList<IConnector> allConnectors, IConnectionSetup connectionSetup, IList<IOpenConnectorGridPart> connectorGridParts, IDictionary<int, IMatrix44> gridsLCS, IDictionary<int, IList<double>> boltEdgeParallelDistances, IDictionary<int, IList<double>> boltEdgePerpendicularDistances, BoltShearType boltShearType, IConnectorData connectorData, bool isAnchor = false) :
            base(connector, allConnectors, connectionSetup, connectorGridParts, gridsLCS, connectorData, isAnchor)
        {
            BoltEdgeParallelDistances = boltEdgeParallelDistances;
            BoltEdgePerpendicularDistances = boltEdgePerpendicularDistances;
            BoltShearType = boltShearType;
        }
    }
}
