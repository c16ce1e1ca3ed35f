/*
 * Supplies the AUS variants of the bolt bearing distance adjuster, the cone breakout check
 * sequence (which adds the blowout calculations) and the detailing constraints, creating a new
 * instance on every call.
 */
using PrideZa.ConnectionCheck.Detailing;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    public class CalculationFactoryAUS : CodeSpecificCalculationFactory
    {
        public override IBoltBearingDistancesCalculator GetBoltBearingSpecificDistanceCalculator()
        {
            return new BoltBearingCalculatorAUS();
        }
        public override IConeBreakoutSpecificCheck GetConeBreakoutSpecificCheck()
        {
            return new ConeBreakoutChecksAUS();
        }

        public override IDetailingConstraints GetCodeSpecificDetailingConstraints()
        {
            return new AUS.DetailingConstraintsAUS();
        }
    }
}
