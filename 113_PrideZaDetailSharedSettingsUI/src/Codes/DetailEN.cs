using PrideZa.DetailSharedSettings.UI.Codes.Sections;

namespace PrideZa.DetailSharedSettings.UI.Codes
{
    /// <summary>
    /// The detail settings of EN 1992-1-1.
    /// </summary>
    public class DetailEN : DetailProjectSettingsRootBase
    {
        public AnalysisAndChecksEN AnalysisAndChecks { get; set; }

        public AnchorageLengthReductionFactorForLongitudinalBarsEN AnchorageLengthReductionFactorForLongitudinalBars { get; set; }

        public AnchorageLengthReductionFactorForTransversalBarsEN AnchorageLengthReductionFactorForTransversalBars { get; set; }

        public MaterialFactorsEN MaterialFactors { get; set; }

        public StressLimitationEN StressLimitation { get; set; }

        public DetailingRules DetailingRules { get; set; }
    }
}
