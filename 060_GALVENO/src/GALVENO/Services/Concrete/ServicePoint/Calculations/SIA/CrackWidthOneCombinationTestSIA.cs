/*
 * Holds the data for one load combination in the SIA crack-width calculation. It extends
 * ResOneCombiBase, which takes the internal forces and an existing combination record, and adds
 * the crack-width calculation type.
 */
using GALVENO.Common;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Dimensioning;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Cracking;
using GALVENO.Services.Concrete.ServicePoint.Results.Serial;
using GALVENO.Services.Concrete.ServicePoint.Results.SIA;
using GALVENO.Services.Concrete.ServicePoint.Results.Stress;
using GALVENO.Services.Concrete.Services;
using GALVENO.Services.Concrete.TransferDataToCalc;
using GALVENO.Services.Setup.Concrete;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.ServiceTypes;
using GALVENO.ServiceTypes.StrainInfo;
using static GALVENO.Services.Concrete.ServicePoint.Results.Cracking.CrackingCalcGeneralInput;
using static GALVENO.Services.Concrete.ServicePoint.Results.Cracking.ResultCrackWidth;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.SIA
{
    public class CrackWidthOneCombinationTestSIA : ResOneCombiBase
    {
        /// <summary>
        /// Assigned only in the constructor, because the setter is private.
        /// </summary>
        public CrackWidthCalculationTypeSIA CrackWidthCalculationTypeData { get; private set; }

        /// <summary>
        /// The forces and the data record go to the base constructor, and the calculation type is
        /// stored as passed, with no check for its value.
        /// </summary>
        public CrackWidthOneCombinationTestSIA(InternalForce forces, ResOneCombiBase data, CrackWidthCalculationTypeSIA crackWidthCalculationType) :
            base(forces, data)
        {
            CrackWidthCalculationTypeData = crackWidthCalculationType;
        }


    }
}
