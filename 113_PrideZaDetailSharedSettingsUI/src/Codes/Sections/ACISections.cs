namespace PrideZa.DetailSharedSettings.UI.Codes.Sections
{
    public class AnchorageLengthReductionFactorForLongitudinalBarsACI : AnchorageLengthReductionFactorForLongitudinalBars
    {
        public double DegreeHook90 { get; set; }

        public double DegreeHook180 { get; set; }
    }

    public class AnchorageLengthReductionFactorForTransversalBarsACI : AnchorageLengthReductionFactorForTransversalBars
    {
        public double DegreeHook90 { get; set; }

        public double DegreeHook135 { get; set; }

        public double DegreeHook180 { get; set; }
    }

    /// <summary>
    /// ACI strength reduction coefficients (they multiply the strengths).
    /// </summary>
    public class MaterialFactorsACI
    {
        public double StrengthReductionCoefficientForConcrete { get; set; }

        public double StrengthReductionCoefficientForReinforcement { get; set; }
    }

    /// <summary>
    /// ACI mandrel diameters: the stirrups' and three of the longitudinal bars.
    /// </summary>
    public class DetailingRulesACI : DetailingRules
    {
        public double MandrelDiameterOfLongitudinalBars1 { get; set; }

        public double MandrelDiameterOfLongitudinalBars2 { get; set; }

        public double MandrelDiameterOfLongitudinalBars3 { get; set; }
    }
}
