/*
 * Sets the inherited distance modifiers: an edge distance loses half the bore hole and gains half
 * the diameter (30 − 11 + 10 = 29 for bore 22, diameter 20), and an inter-distance loses the whole
 * bore hole and gains half the diameter.
 */
namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
	public class BoltBearingCalculatorEN : BoltBearingCalculatorBase, IBoltBearingDistancesCalculator
	{
		public BoltBearingCalculatorEN()
		{
			boltEdgeDistanceModifier = (double edgeDistance, SyneLin.Connections.Model.IConnector connector) => edgeDistance - connector.Properties.BoreHole / 2.0 + connector.Properties.Diameter / 2.0;
			boltInterDistanceModifier = (double interDistance, SyneLin.Connections.Model.IConnector connector) => interDistance - connector.Properties.BoreHole + connector.Properties.Diameter / 2.0;
        }
	}
}
