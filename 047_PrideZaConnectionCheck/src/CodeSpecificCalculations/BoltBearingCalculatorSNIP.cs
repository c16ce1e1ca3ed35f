/*
 * Sets both inherited distance modifiers to identity functions, so edge and inter-bolt distances
 * pass through unchanged whatever the connector's bore hole or diameter.
 */
namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
	public class BoltBearingCalculatorSNIP : BoltBearingCalculatorBase, IBoltBearingDistancesCalculator
	{
		public BoltBearingCalculatorSNIP()
		{
			boltEdgeDistanceModifier = (double edgeDistance, SyneLin.Connections.Model.IConnector connector) => edgeDistance;
			boltInterDistanceModifier = (double interDistance, SyneLin.Connections.Model.IConnector connector) => interDistance;
        }
	}
}
