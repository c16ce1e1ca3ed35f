/*
 * Builds the EN code's factory settings tree on top of the shared base sections. Its EN-specific
 * types add prestressing load increments, bend, hook, loop and welded-bar anchorage factors,
 * partial material factors and a stress-limitation block. Each call returns a new DetailEN, which
 * both EN unit-system providers read as tree data.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Codes.Sections;

namespace PrideZa.DetailSharedSettings.UI.Providers.Defaults
{
    public class DetailENUnitSystemFactoryValues : DetailUnitSystemFactoryValuesBase<DetailEN>
    {
        public override DetailEN GetData()
        {
            DetailEN data = base.GetData();

            // AnalysisAndChecksEN adds a prestressing increment count and irregular-load text
            // beside the permanent and variable ones. All three irregular entries share the base
            // constant, so changing that constant moves them together in every code.
            data.AnalysisAndChecks = new AnalysisAndChecksEN
            {
                StopAtLimitStrainSlip = true,
                IrregularIncrements = false,
                NumberOfPrestressingIncrements = 1,
                NumberOfPermanentIncrements = 1,
                NumberOfVariableIncrements = 1,
                MaximumNumberOfIterations = 35,
                MaximumNumberOfLoadStepBisections = 10,
                MaximumNumberOfDivergedIterations = 5,
                MaximumNumberOfIterations3D = 15,
                MaximumNumberOfLoadStepBisections3D = 20,
                MaximumNumberOfDivergedIterations3D = 3,
                IrregularLoadPrestressingIncrements = IrregularLoadIncrementsDefaultValue,
                IrregularLoadPermanentIncrements = IrregularLoadIncrementsDefaultValue,
                IrregularLoadVariableIncrements = IrregularLoadIncrementsDefaultValue,
            };

            // Each anchorage device (bend, hook, loop, welded bar) gets 0.3, against 0.0 for basic
            // anchorage, the same pattern as the ACI hook entries.
            data.AnchorageLengthReductionFactorForLongitudinalBars = new AnchorageLengthReductionFactorForLongitudinalBarsEN
            {
                BasicAnchorage = 0.0,
                StandardBend = 0.3,
                StandardHook = 0.3,
                StandardLoop = 0.3,
                WeldedTransverseBar = 0.3,
                PerfectBond = 1.0,
                ContinuousBar = 1.0,
            };

            data.AnchorageLengthReductionFactorForTransversalBars = new AnchorageLengthReductionFactorForTransversalBarsEN
            {
                BasicAnchorage = 1.0,
                StandardBend = 1.0,
                StandardHook = 1.0,
                TwoWeldedTransverseBars = 1.0,
                WeldedTransverseBar = 1.0,
                ContinuousBar = 1.0,
                SufficentlyOverlap = 1.0,
            };

            // EN sets partial factors of 1.5 for concrete and 1.15 for reinforcement in place of
            // ACI's reduction coefficients; both strain-limit ratios start at 0.9.
            data.MaterialFactors = new MaterialFactorsEN
            {
                PartialFactorForConcrete = 1.5,
                PartialFactorForReinforcement = 1.15,
                LongTermEffectOnTheCompressiveStrengthCoefficient = 1.0,
                RatioOfDesignAndCharacteristicsStrainLimitReinforcingSteel = 0.9,
                RatioOfDesignAndCharacteristicsStrainLimitPrestressingSteel = 0.9
            };

            // Every limit has its own check flag, and all of them are on. The two Neglect flags
            // are set opposite ways: true for the PLA concrete check and false for decompression.
            data.StressLimitation = new StressLimitationEN
            {
                CheckMaximalTensileStressInTheTendonK1K2 = true,
                MaximalTensileStressInTheTendonK1 = 0.8,
                MaximalTensileStressInTheTendonK2 = 0.9,
                CheckMaximalTensileStressInTheTendonK7K8 = true,
                MaximalTensileStressInTheTendonK7 = 0.75,
                MaximalTensileStressInTheTendonK8 = 0.85,
                CheckMaximumCompressiveStressInConcreteK1 = true,
                MaximumCompressiveStressInConcreteK1 = 0.6,
                CheckCoefficientForCalculationOfTheStressInTheConcreteK2 = true,
                CoefficientForCalculationOfTheStressInTheConcreteK2 = 0.45,
                NeglectStressCheckForConcreteInPLA = true,
                CheckMaximalTensileStressInTheReinforcementK3 = true,
                MaximalTensileStressInTheReinforcementK3 = 0.8,
                CheckMaximalTensileStressInTheTendonK5 = true,
                MaximalTensileStressInTheTendonK5 = 0.75,
                NeglectDecompressionCheck = false
            };

            // This uses the plain DetailingRules type with stirrup mandrel diameters only (4.0 and
            // 7.0), and no longitudinal-bar entries, unlike ACI.
            data.DetailingRules = new DetailingRules
            {
                MandrelDiameterOfStirrups1 = 4.0,
                MandrelDiameterOfStirrups2 = 7.0
            };

            return data;
        }
    }
}
