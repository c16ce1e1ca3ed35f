namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    /// <summary>
    /// Kind of an SLS crack width check: crack width, decompression, stress limits of tendons,
    /// concrete or reinforcement.
    /// </summary>
    public enum TypeSLSCrackWidthCheck
    {
        notSet = 0,
        CrackWidthCalculation,
        DecompressionCalculation,
        TendonLimitationOfSigma,
        ConcreteLimitationOfTensileStrength,
        ConcreteLimitationOfTensileStrengthNoTendons,
        ConcreteLimitationOfTensileStrengthWithTendons,
        ConcreteLimitationTensileStrengthIsZero,
        ConcreteLimitationTensileStrengthIsZeroNoTendons,
        ConcreteLimitationTensileStrengthIsZeroWithTendons,
        ConcreteLimitationTensileStrainIsZero,
        ReinforcementTensileStrength,
        CalculationWk1
    }

    /// <summary>
    /// How a value was found: worked out, or taken from the user or the code.
    /// </summary>
    public enum DeterminationType
    {
        Calculated,
        UserDefined,
        Code
    }

    /// <summary>
    /// A check (calculator) a calculator provider gives for its type.
    /// </summary>
    public interface ICheck
    {
    }

    /// <summary>
    /// Layer of a design point: the upper or lower longitudinal layer or the shear layer
    /// (IDesignData).
    /// </summary>
    public enum DesignLayerType
    {
        Upper,
        Lower,
        Shear
    }
}
