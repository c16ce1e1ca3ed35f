namespace PrideZa.DetailSharedSettings.UI.Codes.Sections
{
    /// <summary>
    /// EN analysis: the general increments and those of the prestressing.
    /// </summary>
    public class AnalysisAndChecksEN : AnalysisAndChecks
    {
        public int NumberOfPrestressingIncrements { get; set; }

        public string IrregularLoadPrestressingIncrements { get; set; }
    }

    public class AnchorageLengthReductionFactorForLongitudinalBarsEN : AnchorageLengthReductionFactorForLongitudinalBars
    {
        public double StandardBend { get; set; }

        public double StandardHook { get; set; }

        public double StandardLoop { get; set; }

        public double WeldedTransverseBar { get; set; }
    }

    public class AnchorageLengthReductionFactorForTransversalBarsEN : AnchorageLengthReductionFactorForTransversalBars
    {
        public double StandardBend { get; set; }

        public double StandardHook { get; set; }

        public double TwoWeldedTransverseBars { get; set; }

        public double WeldedTransverseBar { get; set; }
    }

    /// <summary>
    /// EN partial factors (they divide the strengths).
    /// </summary>
    public class MaterialFactorsEN
    {
        public double PartialFactorForConcrete { get; set; }

        public double PartialFactorForReinforcement { get; set; }

        public double LongTermEffectOnTheCompressiveStrengthCoefficient { get; set; }

        public double RatioOfDesignAndCharacteristicsStrainLimitReinforcingSteel { get; set; }

        public double RatioOfDesignAndCharacteristicsStrainLimitPrestressingSteel { get; set; }
    }

    /// <summary>
    /// EN stress limitation: each limit is a fraction of the strength, checked when its flag is set.
    /// </summary>
    public class StressLimitationEN
    {
        public bool CheckMaximalTensileStressInTheTendonK1K2 { get; set; }

        public double MaximalTensileStressInTheTendonK1 { get; set; }

        public double MaximalTensileStressInTheTendonK2 { get; set; }

        public bool CheckMaximalTensileStressInTheTendonK7K8 { get; set; }

        public double MaximalTensileStressInTheTendonK7 { get; set; }

        public double MaximalTensileStressInTheTendonK8 { get; set; }

        public bool CheckMaximumCompressiveStressInConcreteK1 { get; set; }

        public double MaximumCompressiveStressInConcreteK1 { get; set; }

        public bool CheckCoefficientForCalculationOfTheStressInTheConcreteK2 { get; set; }

        public double CoefficientForCalculationOfTheStressInTheConcreteK2 { get; set; }

        public bool NeglectStressCheckForConcreteInPLA { get; set; }

        public bool CheckMaximalTensileStressInTheReinforcementK3 { get; set; }

        public double MaximalTensileStressInTheReinforcementK3 { get; set; }

        public bool CheckMaximalTensileStressInTheTendonK5 { get; set; }

        public double MaximalTensileStressInTheTendonK5 { get; set; }

        public bool NeglectDecompressionCheck { get; set; }
    }
}
