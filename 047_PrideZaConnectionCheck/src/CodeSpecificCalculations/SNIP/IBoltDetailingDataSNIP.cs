/*
 * Carries the same three members as IBoltDetailingDataCHN, declared separately for another code:
 * int-keyed lists of parallel and perpendicular bolt edge distances, plus the bolt shear type.
 */
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using IConnector = SyneLin.Connections.Model.IConnector;
using IOpenConnectorGrid = SyneLin.Connections.Model.IOpenConnectorGrid;
using IOpenConnectorGridPart = SyneLin.Connections.Model.IOpenConnectorGridPart;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.SNIP;
public interface IBoltDetailingDataSNIP
{
	public IDictionary<int, IList<double>> BoltEdgeParallelDistances { get; }
	public IDictionary<int, IList<double>> BoltEdgePerpendicularDistances { get; }
	public SyneLin.Connections.Data.BoltShearType BoltShearType { get; }
}
