/*
 * Builds the code-neutral settings tree on top of the shared base sections. Its anchorage sections
 * use the plain types, which carry only basic anchorage, perfect bond, continuous bar and overlap
 * entries, with no hook or bend factors. No material factors or detailing rules are set here, so
 * those sections keep whatever the new root holds.
 */
using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Codes.Sections;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.DetailSharedSettings.UI.Providers.Defaults
{
    internal class DetailDefaultUnitSystemFactoryValues : DetailUnitSystemFactoryValuesBase<DetailDefault>
    {
        public override DetailDefault GetData()
        {
            DetailDefault data = base.GetData();

            // The solver limits are the same numbers as in the ACI tree; only the EN tree adds
            // prestressing entries.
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

            // Longitudinal basic anchorage is 0.0 while perfect bond and continuous bar are 1.0;
            // every transversal factor below is 1.0.
            data.AnchorageLengthReductionFactorForLongitudinalBars = new AnchorageLengthReductionFactorForLongitudinalBars
            {
                BasicAnchorage = 0.0,
                PerfectBond = 1.0,
                ContinuousBar = 1.0,
            };

            data.AnchorageLengthReductionFactorForTransversalBars = new AnchorageLengthReductionFactorForTransversalBars
            {
                BasicAnchorage = 1.0,
                ContinuousBar = 1.0,
                SufficentlyOverlap = 1.0,
            };

            return data;
        }
    }
}
