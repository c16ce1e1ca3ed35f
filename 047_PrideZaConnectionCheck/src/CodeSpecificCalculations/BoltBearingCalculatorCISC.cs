/*
 * Leaves bolt bearing distances unchanged: both delegates return their input, so the base class's
 * lookups and its capping of edge distances by the smallest between-bolt distance work on raw
 * values.
 */
using GALVENO;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Common;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    public class BoltBearingCalculatorCISC : BoltBearingCalculatorBase, IBoltBearingDistancesCalculator
    {
        public BoltBearingCalculatorCISC() : base()
        {
            boltEdgeDistanceModifier = (edgeDistance, connector) =>
            {
                return edgeDistance;
            };
            boltInterDistanceModifier = (interDistance, connector) =>
            {
                return interDistance;
            };
        }
    }
}
