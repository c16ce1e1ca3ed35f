/*
 * Overrides only the detailing constraints for CHN; the other calculator getters keep the base
 * factory's behaviour.
 */
using PrideZa.ConnectionCheck.Detailing;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    public class CalculationFactoryCHN : CodeSpecificCalculationFactory
    {
        public override IDetailingConstraints GetCodeSpecificDetailingConstraints()
        {
            return new CHN.DetailingConstraintsCHN();
        }
    }
}
