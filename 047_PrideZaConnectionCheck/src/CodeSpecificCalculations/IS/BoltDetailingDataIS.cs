/*
 * Adds a grip length to the shared bolt detailing data. It is set once in the constructor and read
 * by BoltDetailingCalculatorIS. Every other argument, including the optional anchor flag, passes
 * unchanged to the BoltDetailingData base.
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

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.IS
{
    public class BoltDetailingDataIS : BoltDetailingData, IBoltDetailingDataIS
    {
        /// <summary>
        /// Read-only after construction; the constructor stores the value without any validation.
        /// </summary>
        public double GripLength { get; }

        public BoltDetailingDataIS(IConnector connector, IList<IConnector> allConnectors, IConnectionSetup connectionSetup, IList<IOpenConnectorGridPart> connectorGridParts, IDictionary<int, IMatrix44> gridsLCS, double gripLength, IConnectorData connectorData, bool isAnchor = false) :
            base(connector, allConnectors, connectionSetup, connectorGridParts, gridsLCS, connectorData, isAnchor)
        {
            GripLength = gripLength;
        }
    }
}
