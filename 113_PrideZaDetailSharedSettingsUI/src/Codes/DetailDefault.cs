using PrideZa.DetailSharedSettings.UI.Codes.Sections;

namespace PrideZa.DetailSharedSettings.UI.Codes
{
    /// <summary>
    /// The settings of the general code: the project identification and the sections of no code.
    /// </summary>
    public class DetailDefault : DetailProjectSettingsRootBase
    {
        public AnalysisAndChecks AnalysisAndChecks { get; set; }

        public AnchorageLengthReductionFactorForLongitudinalBars AnchorageLengthReductionFactorForLongitudinalBars { get; set; }

        public AnchorageLengthReductionFactorForTransversalBars AnchorageLengthReductionFactorForTransversalBars { get; set; }
    }
}
