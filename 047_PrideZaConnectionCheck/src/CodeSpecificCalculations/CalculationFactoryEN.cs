/*
 * Supplies the EN bolt bearing distance calculator, cone breakout check sequence and detailing
 * constraints. All three base getters are overridden, and each returns a fresh object on every
 * call.
 */
using PrideZa.ConnectionCheck.Detailing;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    public class CalculationFactoryEN : CodeSpecificCalculationFactory
    {
        public override IBoltBearingDistancesCalculator GetBoltBearingSpecificDistanceCalculator()
        {
            return new BoltBearingCalculatorEN();
        }
        public override IConeBreakoutSpecificCheck GetConeBreakoutSpecificCheck()
        {
            return new ConeBreakoutChecksEN();
        }

        public override IDetailingConstraints GetCodeSpecificDetailingConstraints()
        {
            return new EN.DetailingConstraintsEN();
        }
    }
}
