/*
 * Pin edge and end distance limits, each computed from pin detailing data and a plate.
 */
using SyneLin.Connections.Model;

namespace PrideZa.ConnectionCheck.Detailing;

public interface IPinDetailingConstraints
{
	double GetMinimumEdgeDistance(IPinDetailingData pinDetailingData, IOpenPlate plate);

	double GetMinimumEndDistance(IPinDetailingData pinDetailingData, IOpenPlate plate);
}
