using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using GALVENO.Geometry3D;
using IConnector = SyneLin.Connections.Model.IConnector;
using IOpenConnectorGrid = SyneLin.Connections.Model.IOpenConnectorGrid;
using IOpenConnectorGridPart = SyneLin.Connections.Model.IOpenConnectorGridPart;

namespace PrideZa.ConnectionCheck.Detailing;

/// <summary>
/// Inputs one bolt or anchor detailing check needs.
/// </summary>
public interface IBoltDetailingData
{
	public IConnectionSetup ConnectionSetup { get; }

	public IConnector Connector { get; }

	public IOpenConnectorGrid CurrentBoltGrid { get; }

	public IList<IOpenConnectorGridPart> ConnectorGridParts { get; }

	public IList<IConnector> ConnectorsToCompare { get; }

	/// <summary>
	/// Return bolt or preloaded bolt groups that are in ConnectionInput.
	/// </summary>
	public IEnumerable<IOpenConnectorGrid> BoltsAndPreloadedBoltsGrids { get; }

	/// <summary>
	/// Return dictionary of LCS to the grids.
	/// </summary>
	public IDictionary<int, IMatrix44> GridsLCS { get; }

	/// <summary>
	/// Return filler plates which are welded to plate where bolt group is placed.
	/// </summary>
	public IList<int> FillerPlates { get; }

	/// <summary>
	/// Switches spacing to the base-plate coefficient; the CHN code throws for anchors.
	/// </summary>
	public bool IsAnchor { get; }
}
