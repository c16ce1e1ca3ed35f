/*
 * Gives check routines the connector layout of a connection. It holds grids of general connectors,
 * anchors, pins, and bolts with preloaded bolts. It also holds a matrix per int key, filler plate
 * ids and the connectors in bending. All members are settable sequences or maps.
 */
using SyneLin.Connections.Model;
using GALVENO.BasicTypes;
using GALVENO.Connections.Data.AutoDesign;
using GALVENO.Connections.Data.Detailing;
using SyneLin.Connections.Data;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using PrideZa.ConnectionBasicTypes.Data;
using SyneLin.WsLibCssService;
using ConModeler.ConnectionPlugIn;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;

namespace PrideZa.ConnectionBasicTypes
{
    public interface IConnectorData
    {
        IEnumerable<IOpenConnectorGrid> Grids { get; set; }
        IEnumerable<IOpenAnchorGrid> AnchorGrids { get; set; }
        IEnumerable<IOpenPinGrid> PinGrids { get; set; }
        IEnumerable<IOpenConnectorGrid> BoltsAndPreloadedBoltsGrids { get; set; }
        /// <summary>
        /// Maps each int key to an IMatrix44. Reading a missing key through the indexer throws
        /// KeyNotFoundException, so check with TryGetValue first.
        /// </summary>
        IDictionary<int, IMatrix44> BoltsLCS { get; set; }
        IList<int> FillerPlates { get; set; }
        IEnumerable<IConnector> ConnectorsInBending { get; set; }
    }
}
