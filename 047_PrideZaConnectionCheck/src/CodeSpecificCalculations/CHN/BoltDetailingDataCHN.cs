/*
 * Extends the shared bolt detailing data with CHN-specific inputs: per-connector edge distances
 * measured parallel and perpendicular to the shear force, and the bolt shear type. All three are
 * set once in the constructor and are read-only afterwards.
 */
using System;
using System.Collections.Generic;

using SyneLin.Connections.Model;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.CHN
{
	public class BoltDetailingDataCHN : BoltDetailingData, IBoltDetailingDataCHN
	{
        public BoltDetailingDataCHN(IConnector connector, IList<IConnector> allConnectors, IConnectionSetup connectionSetup, IList<IOpenConnectorGridPart> connectorGridParts, IDictionary<int, GALVENO.Geometry3D.IMatrix44> gridsLCS, IDictionary<int, IList<Double>> boltEdgeParallelDistances, IDictionary<int, IList<Double>> boltEdgePerpendicularDistances, BoltShearType boltShearType, IConnectorData connectorData, Boolean isAnchor = false) :
            base(connector, allConnectors, connectionSetup, connectorGridParts, gridsLCS, connectorData, isAnchor)
        {
            // Both dictionaries are keyed by connector UniqueId and keep the references passed in;
            // each list holds one distance per connector grid part, in grid-part order.
            this.BoltEdgeParallelDistances = boltEdgeParallelDistances;
            this.BoltEdgePerpendicularDistances = boltEdgePerpendicularDistances;
            this.BoltShearType = boltShearType;
        }

        public IDictionary<Int32, IList<Double>> BoltEdgeParallelDistances
        {
            get;
        }

        public IDictionary<Int32, IList<Double>> BoltEdgePerpendicularDistances
        {
            get;
        }

        public BoltShearType BoltShearType
        {
            get;
        }
    }
}
