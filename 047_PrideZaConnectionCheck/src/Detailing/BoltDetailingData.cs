/*
 * Holds the inputs that the bolt detailing checks read: the connector, all connectors to compare
 * it with, the grid parts it passes through, per-connector grid matrices, filler plates and bolt
 * grids from the connector data. It also finds the bolt grid that contains the connector.
 */
namespace PrideZa.ConnectionCheck.Detailing;

using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry3D;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;

public class BoltDetailingData : IBoltDetailingData
{
	public IConnector Connector { get; }

	/// <summary>
	/// Recomputed on every read, not cached.
	/// </summary>
	public IOpenConnectorGrid CurrentBoltGrid => GetCurrentBoltGrid();

	public IDictionary<int, IMatrix44> GridsLCS { get; }

	public IList<IConnector> ConnectorsToCompare { get; }

	public IConnectionSetup ConnectionSetup { get; }

	public IList<IOpenConnectorGridPart> ConnectorGridParts { get; }

	public IEnumerable<IOpenConnectorGrid> BoltsAndPreloadedBoltsGrids { get; }

	public IList<int> FillerPlates { get; }

	public bool IsAnchor { get; }

	public BoltDetailingData(IConnector connector, IList<IConnector> allConnectors, IConnectionSetup connectionSetup, IList<IOpenConnectorGridPart> connectorGridParts, IDictionary<int, IMatrix44> gridsLCS, IConnectorData connectorData, bool isAnchor = false)
	{
		Connector = connector;
		// This list can include the connector itself. The spacing check skips it through its
		// zero-distance test.
		ConnectorsToCompare = allConnectors;
		ConnectionSetup = connectionSetup;
		ConnectorGridParts = connectorGridParts;
		GridsLCS = gridsLCS;
		FillerPlates = connectorData.FillerPlates;
		IsAnchor = isAnchor;
		BoltsAndPreloadedBoltsGrids = connectorData.BoltsAndPreloadedBoltsGrids;
	}

	private IOpenConnectorGrid GetCurrentBoltGrid()
	{
		IEnumerable<IOpenConnectorGrid> boltsAndPreloadedBoltsGrids = BoltsAndPreloadedBoltsGrids;
		if (boltsAndPreloadedBoltsGrids == null)
		{
			return null;
		}
		// Returns the first grid with a fastener whose UniqueId equals the connector's, or null if
		// no grid contains it.
		return boltsAndPreloadedBoltsGrids.Where((IOpenConnectorGrid grid) => grid.Fasteners.Any((IConnector fastener) => fastener.UniqueId == Connector.UniqueId)).FirstOrDefault();
	}
}
