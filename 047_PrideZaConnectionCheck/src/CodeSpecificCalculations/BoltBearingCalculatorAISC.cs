/*
 * Subtracts half the bore hole from each edge distance and a whole bore hole from each distance
 * between bolts.
 */
using GALVENO;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Common;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    public class BoltBearingCalculatorAISC : BoltBearingCalculatorBase, IBoltBearingDistancesCalculator
    {
        public BoltBearingCalculatorAISC() : base()
        {
            boltEdgeDistanceModifier = (edgeDistance, connector) =>
            {
                // Example: an edge distance of 40 with a bore hole of 22 gives 40 - 11 = 29.
                return edgeDistance - connector.Properties.BoreHole / 2;
            };
            boltInterDistanceModifier = (interDistance, connector) =>
            {
                return interDistance - connector.Properties.BoreHole;
            };
        }
    }
}
