/*
 * Maps the CAN code to the CISC-named calculators for bolt bearing distances and cone breakout
 * checks, and to the CISC detailing constraints. Every call creates a new instance.
 */
using PrideZa.ConnectionCheck.Detailing;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    public class CalculationFactoryCAN : CodeSpecificCalculationFactory
    {
        public override IBoltBearingDistancesCalculator GetBoltBearingSpecificDistanceCalculator()
        {
            return new BoltBearingCalculatorCISC();
        }
        public override IConeBreakoutSpecificCheck GetConeBreakoutSpecificCheck()
        {
            return new ConeBreakoutChecksCISC();
        }

        public override IDetailingConstraints GetCodeSpecificDetailingConstraints()
        {
            return new CAN.DetailingConstraintsCISC();
        }
    }
}
