/*
 * A read-only grip length for bolt detailing under one design code, declared apart from the shared
 * IBoltDetailingData contract.
 */
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using IConnector = SyneLin.Connections.Model.IConnector;
using IOpenConnectorGrid = SyneLin.Connections.Model.IOpenConnectorGrid;
using IOpenConnectorGridPart = SyneLin.Connections.Model.IOpenConnectorGridPart;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.IS;
public interface IBoltDetailingDataIS
{
	double GripLength { get; }
}
