/*
 * Extra bolt detailing inputs for one design code. DetailingConstraintsCHN casts its
 * IBoltDetailingData argument to this interface to read BoltShearType when shear is perpendicular
 * to the edge.
 */
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using IConnector = SyneLin.Connections.Model.IConnector;
using IOpenConnectorGrid = SyneLin.Connections.Model.IOpenConnectorGrid;
using IOpenConnectorGridPart = SyneLin.Connections.Model.IOpenConnectorGridPart;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.CHN;

public interface IBoltDetailingDataCHN
{
	public IDictionary<int, IList<double>> BoltEdgeParallelDistances { get; }
	public IDictionary<int, IList<double>> BoltEdgePerpendicularDistances { get; }
	public SyneLin.Connections.Data.BoltShearType BoltShearType { get; }
}
