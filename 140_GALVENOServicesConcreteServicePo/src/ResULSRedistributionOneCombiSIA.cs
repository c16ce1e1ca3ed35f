using System;
using System.Diagnostics;
using GALVENO.Analysis;
using GALVENO.BasicTypes;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Results.SIA;
using GALVENO.Services.Setup.Concrete.SIA;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// The concrete implementation of the class representing results
    /// to the calculation of redistribution of forces for either
    /// durechbeigibility cases or limit cases for one combination.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("ULS RedistributionEC2 Check={CheckValue}, Limit={LimitCheckValue}, Result={Result}")]
    public class ResULSRedistributionOneCombiSIA : ResULSRedistributionOneCombi
    {
        /// <summary>
        /// constructor
        /// </summary>
        public ResULSRedistributionOneCombiSIA()
        {
            // The parameterless constructor exists for serialization and still fixes the section
            // model to the standard reinforced type, like the other constructor.
            ModelTypeTot = ReinfSectModelType.Standard;
        }
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="combiType">Combination type to which the check belongs</param>
        /// <param name="time">time of evaluation</param>
        /// <param name="checkAngle">theoretical angle of strut used in ULS check. Null if not calculated angle by method</param>        
        public ResULSRedistributionOneCombiSIA(CombinationType combiType, double time, double? checkAngle) : base(combiType, time, checkAngle) 
        {
            ModelTypeTot = ReinfSectModelType.Standard;
        }

        /// <summary>
        /// Updates the results after all data are set
        /// </summary>
        /// <param name="concSetup"> setup of the computation </param>
        /// <param name="notInputCombination"> type of combination which this result does not take into account </param>        
        public override IResOneCombiBase UpdateResults(IConcSetup concSetup, NotInputCombination notInputCombination = NotInputCombination.ULSall)
        {
            // The cast yields null when the setup is not an SIA setup, and both later calls on it
            // would then throw; callers must pass an SIA-specific setup.
            IConcSetupSIA concSetupSIA = concSetup as IConcSetupSIA;

            // The base update runs first because it sets Result from the generic checks; the SIA
            // check below depends on that value.
            base.UpdateResults(notInputCombination);
            // The SIA redistribution check only overrides a generic success, so a generic failure
            // or warning is never replaced by the code-specific result.
            if (Result == CheckResult.Passed)
            {
                Result = concSetupSIA.RedistributionULSSIACheckCalc();
            }
            // CombinationChecks is always taken from the SIA check, even when Result kept a
            // generic failure, so the two fields can disagree.
            CombinationChecks = concSetupSIA.RedistributionULSSIACheckCalc();
            return this;
        }
    }
}
