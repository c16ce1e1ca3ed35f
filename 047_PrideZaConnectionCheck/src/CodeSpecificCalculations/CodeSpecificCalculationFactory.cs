using PrideZa.ConnectionCheck.Detailing;


namespace PrideZa.ConnectionCheck.CodeSpecificCalculations
{
    /// <summary>
    /// Each design code supplies its own set of three code-specific calculators through a subclass
    /// of this factory.
    /// </summary>
    public abstract class CodeSpecificCalculationFactory
    {
        // A code without calculators of its own (CHN, HKG, IS override only the detailing limits)
        // gets none from the base factory.
        public virtual IConeBreakoutSpecificCheck GetConeBreakoutSpecificCheck() => null;

        public virtual IBoltBearingDistancesCalculator GetBoltBearingSpecificDistanceCalculator() => null;

        public abstract IDetailingConstraints GetCodeSpecificDetailingConstraints();
    }
}
