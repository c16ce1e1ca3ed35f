using PrideZa.ConnectionCheck.Detailing;


namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    /// <summary>
    /// Each design code supplies its own set of three code-specific calculators through a subclass
    /// of this factory.
    /// </summary>
    public abstract class CodeSpecificCalculationFactory
    {
        public abstract IConeBreakoutSpecificCheck GetConeBreakoutSpecificCheck();

        public abstract IBoltBearingDistancesCalculator GetBoltBearingSpecificDistanceCalculator();

        public abstract IDetailingConstraints GetCodeSpecificDetailingConstraints();
    }
}
