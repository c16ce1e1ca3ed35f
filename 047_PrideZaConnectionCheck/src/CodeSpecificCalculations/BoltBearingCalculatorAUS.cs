/*
 * Subtracts half the bore hole from each edge distance and a whole bore hole from each distance
 * between bolts, then adds half the bolt diameter back to both.
 */
using GALVENO;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Common;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    public class BoltBearingCalculatorAUS : BoltBearingCalculatorBase, IBoltBearingDistancesCalculator
    {
        public BoltBearingCalculatorAUS() : base()
        {
            boltEdgeDistanceModifier = (edgeDistance, connector) =>
            {
                // Example: edge 40, bore hole 22 and diameter 20 give 40 - 11 + 10 = 39, and a
                // spacing of 60 gives 60 - 22 + 10 = 48.
                return edgeDistance - connector.Properties.BoreHole / 2 + connector.Properties.Diameter / 2;
            };
            boltInterDistanceModifier = (interDistance, connector) =>
            {
                return interDistance - connector.Properties.BoreHole + connector.Properties.Diameter / 2;
            };
        }
    }
}
