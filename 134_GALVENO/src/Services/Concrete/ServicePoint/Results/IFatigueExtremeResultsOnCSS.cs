namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// Represent the result on cross-section to check fatigue.
    /// </summary>
    public interface IFatigueExtremeResultsOnCSS : IExtremeResultsOnCSS
    {
        /// <summary>
        /// Concrete under compression, the code article: 6.8.7(1).
        /// </summary>
        IConcreteFatiguePoint ConcreteUnderCompression_6_8_7_1 { get; }

        /// <summary>
        /// Concrete in the web under compression and not due to local loads, the code article: 6.8.7(1).
        /// </summary>
        IConcreteFatiguePoint ConcreteUnderCompression_6_8_7_2 { get; }

        /// <summary>
        /// Concrete outside stress-free zone, the code article: 6.8.7(1).
        /// </summary>
        IConcreteFatiguePoint ConcreteUnderCompression_6_8_7_101 { get; }

        /// <summary>
        /// Concrete at stress-free zone, the code article: 6.8.7(1).
        /// </summary>
        IConcreteFatiguePoint ConcreteUnderCompression_NN_112 { get; }

        /// <summary>
        /// The check of the non-prestressed reinforcement damage equivalent stress range, the code article: 6.8.6(3).
        /// </summary>
        IReinforcementFatiguePoint NonPrestressedReinforcementDamageEquivalentStressRange_6_8_6_3 { get; }

        /// <summary>
        /// The check of the prestressing reinforcement damage equivalent stress range, the code article: 6.8.6(3).
        /// </summary>
        IReinforcementFatiguePoint PrestressingReinforcementDamageEquivalentStressRange_6_8_6_3 { get; }

        /// <summary>
        /// Decision point with failure in case the fatigue fail.
        /// </summary>
        IResultCheckPoint DecissionFatiguePoint { get; }
    }
}
