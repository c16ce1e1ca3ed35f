/*
 * Supplies the AISC variants of the code-specific calculators: the bolt bearing distance adjuster,
 * the cone breakout check sequence and the detailing constraints. Each call returns a new
 * instance.
 */
using PrideZa.ConnectionCheck.Detailing;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    public class CalculationFactoryAISC : CodeSpecificCalculationFactory
    {
        public override IBoltBearingDistancesCalculator GetBoltBearingSpecificDistanceCalculator()
        {
            return new BoltBearingCalculatorAISC();
        }
        
        public override IConeBreakoutSpecificCheck GetConeBreakoutSpecificCheck()
        {
            return new ConeBreakoutChecksAISC();
        }

        public override IDetailingConstraints GetCodeSpecificDetailingConstraints()
        {
            return new CodeSpecificCalculations.AISC.DetailingConstraintsAISC();
        }
    }
}
