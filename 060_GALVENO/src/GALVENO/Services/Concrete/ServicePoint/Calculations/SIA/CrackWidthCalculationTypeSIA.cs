/*
 * Bundles one cross-section state with the two SIA crack-width inputs it is checked against. The
 * constructor passes the combination result, the tested forces and the crack state to
 * StateCrossSectionData. Note that the base takes them in a different order than this constructor
 * does. The requirements object and the Table16_Aim line-check object are kept as properties. The
 * tested forces may be omitted, in which case null goes to the base.
 */
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.ServicePoint.Results.SIA;
using GALVENO.StructModel.Libraries.Material.SIA;
using GALVENO.Common;
using GALVENO.Services.Concrete.ServicePoint.Results;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.SIA
{
    /// <summary>
    /// CrackWidthCalculationTypeSIA
    /// </summary>
    public class CrackWidthCalculationTypeSIA : StateCrossSectionData
    {
        #region Properties

        /// <summary>
        /// CheckTable16_LineCheck
        /// </summary>
        public Table16_Aim CheckTable16_LineCheck { get; internal set; }

        /// <summary>
        /// CheckCrackWidthRequirementsSIA
        /// </summary>
        public CrackWidthRequirementsSIA CheckCrackWidthRequirementsSIA { get; internal set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// CrackWidthCalculationTypeSIA
        /// </summary>
        /// <param name="resOneCombiBase">resOneCombiBase</param>
        /// <param name="checkCrackWidthRequirementsSIA">checkCrackWidthRequirementsSIA</param>
        /// <param name="checkTable16_LineCheck">checkTable16_LineCheck</param>
        /// <param name="stateOfCrackCrossSection">stateOfCrackCrossSection</param>
        /// <param name="testedforces">testedforces</param>
        public CrackWidthCalculationTypeSIA(ResOneCombiBase resOneCombiBase, CrackWidthRequirementsSIA checkCrackWidthRequirementsSIA, Table16_Aim checkTable16_LineCheck, StateOfCrackCrossSection stateOfCrackCrossSection, InternalForce testedforces = null)
            : base(resOneCombiBase, testedforces, stateOfCrackCrossSection)
        {
            // The requirements are stored as passed, and a null argument stays null. The internal
            // setter lets only code in this assembly replace the object later.
            CheckCrackWidthRequirementsSIA = checkCrackWidthRequirementsSIA;
            // The Table16_Aim line-check object is stored the same way, and it too can be
            // reassigned only from within this assembly.
            CheckTable16_LineCheck = checkTable16_LineCheck;
        }

        #endregion Constructors
    }
}
