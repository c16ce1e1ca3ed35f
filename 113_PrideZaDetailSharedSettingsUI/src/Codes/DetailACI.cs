using PrideZa.DetailSharedSettings.UI.Codes.Sections;

namespace PrideZa.DetailSharedSettings.UI.Codes
{
    /// <summary>
    /// The detail settings of ACI 318-19.
    /// </summary>
    public class DetailACI : DetailProjectSettingsRootBase
    {
        public AnalysisAndChecks AnalysisAndChecks { get; set; }

        public AnchorageLengthReductionFactorForLongitudinalBarsACI AnchorageLengthReductionFactorForLongitudinalBars { get; set; }

        public AnchorageLengthReductionFactorForTransversalBarsACI AnchorageLengthReductionFactorForTransversalBars { get; set; }

        public MaterialFactorsACI MaterialFactors { get; set; }

        public DetailingRulesACI DetailingRules { get; set; }
    }
}
