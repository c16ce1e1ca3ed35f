using System.Collections.Generic;
using PrideZa.ConnectionBasicTypes;
using IConnector = SyneLin.Connections.Model.IConnector;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations;
/// <summary>
/// Design-code bearing distances for bolts: each method takes shared bearing geometry and a
/// connector and returns a list of edge, between-bolt or bearing distances.
/// </summary>
public interface IBoltBearingDistancesCalculator
{
	IList<double> GetCodeSpecificEdgeDistances(BearingGeometryData boltBearingDistances, IConnector connector);
	IList<double> GetCodeSpecificInterDistances(BearingGeometryData boltBearingDistances, IConnector connector);
	IList<double> GetCodeSpecificBoltBearingDistances(BearingGeometryData boltBearingDistances, IConnector connector);
}
