/*
 * Builds the ACI code's factory settings tree. It takes the shared sections from the generic base,
 * then replaces the solver, anchorage, material and detailing sections with ACI-specific types.
 * Each call returns a new DetailACI, and both ACI unit-system providers read it as their tree
 * data.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Codes.Sections;

namespace PrideZa.DetailSharedSettings.UI.Providers.Defaults
{
    public class DetailACIUnitSystemFactoryValues : DetailUnitSystemFactoryValuesBase<DetailACI>
    {
        public override DetailACI GetData()
        {
            // The base call must come first: it creates the root through new() and fills the
            // sections common to every code, and the assignments below then overwrite or add to
            // that same object.
            DetailACI data = base.GetData();

            // 3D runs allow fewer iterations (15 against 35) but more load-step bisections (20
            // against 10) and fewer diverged iterations (3 against 5).
            data.AnalysisAndChecks = new AnalysisAndChecks
            {
                StopAtLimitStrainSlip = true,
                IrregularIncrements = false,
                NumberOfPermanentIncrements = 1,
                NumberOfVariableIncrements = 1,
                MaximumNumberOfIterations = 35,
                MaximumNumberOfLoadStepBisections = 10,
                MaximumNumberOfDivergedIterations = 5,
                MaximumNumberOfIterations3D = 15,
                MaximumNumberOfLoadStepBisections3D = 20,
                MaximumNumberOfDivergedIterations3D = 3,
                IrregularLoadPermanentIncrements = IrregularLoadIncrementsDefaultValue,
                IrregularLoadVariableIncrements = IrregularLoadIncrementsDefaultValue,
            };

            // Hook entries start at 0.3 while basic anchorage is 0.0, unlike the transversal set
            // below, where every factor is 1.0.
            data.AnchorageLengthReductionFactorForLongitudinalBars = new AnchorageLengthReductionFactorForLongitudinalBarsACI
            {
                BasicAnchorage = 0.0,
                DegreeHook90 = 0.3,
                DegreeHook180 = 0.3,
                PerfectBond = 1.0,
                ContinuousBar = 1.0,
            };

            data.AnchorageLengthReductionFactorForTransversalBars = new AnchorageLengthReductionFactorForTransversalBarsACI
            {
                BasicAnchorage = 1.0,
                DegreeHook90 = 1.0,
                DegreeHook135 = 1.0,
                DegreeHook180 = 1.0,
                ContinuousBar = 1.0,
                SufficentlyOverlap = 1.0,
            };

            // ACI uses two strength-reduction coefficients below 1 rather than the EN partial
            // factors.
            data.MaterialFactors = new MaterialFactorsACI
            {
                StrengthReductionCoefficientForConcrete = 0.6,
                StrengthReductionCoefficientForReinforcement = 0.9
            };

            data.DetailingRules = new DetailingRulesACI
            {
                MandrelDiameterOfLongitudinalBars1 = 6.0,
                MandrelDiameterOfLongitudinalBars2 = 8.0,
                MandrelDiameterOfLongitudinalBars3 = 10.0,
                MandrelDiameterOfStirrups1 = 4.0,
                MandrelDiameterOfStirrups2 = 6.0
            };

            return data;
        }
    }
}
