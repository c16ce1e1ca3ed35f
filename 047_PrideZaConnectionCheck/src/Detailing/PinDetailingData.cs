/*
 * Holds the connector, connection setup, grid parts and pin check results that pin detailing
 * reads.
 */
namespace PrideZa.ConnectionCheck.Detailing;

using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;

public class PinDetailingData : IPinDetailingData
{
	public IConnector Connector { get; }

	public IConnectionSetup ConnectionSetup { get; }

	public IList<IOpenConnectorGridPart> ConnectorGridParts { get; }

	public IPinCheckResData PinCheckResData { get; }

	public PinDetailingData(IConnector connector, IConnectionSetup connectionSetup, IList<IOpenConnectorGridPart> connectorGridParts, IPinCheckResData pinCheckResData)
	{
		Connector = connector;
		ConnectionSetup = connectionSetup;
		ConnectorGridParts = connectorGridParts;
		PinCheckResData = pinCheckResData;
	}
}
