/*
 * Read-only inputs for pin detailing limits: connection setup, pin connector, its connector grid
 * parts and pin check results.
 */
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using IConnector = SyneLin.Connections.Model.IConnector;
using IOpenConnectorGridPart = SyneLin.Connections.Model.IOpenConnectorGridPart;

namespace PrideZa.ConnectionCheck.Detailing;

public interface IPinDetailingData
{
	public IConnectionSetup ConnectionSetup { get; }

	public IConnector Connector { get; }

	public IList<IOpenConnectorGridPart> ConnectorGridParts { get; }

	public IPinCheckResData PinCheckResData { get; }
}
