/*
 * Sub-type codes: no sub-type 0 and gravity 1, then a jump to 50, after which members count up to
 * eConstructionStageAnalysis at 58.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("18E2CA12-3642-49DA-97EC-F2D225D95590")]
    public enum ESubLoadCaseType
    {
        eNoSubType = 0,
        eGravity,
        eGeneratedStoryLoad = 50,
        eUserDefinedStoryLoad,
        eImportedLoad,
        eEigen,
        eResponseSpectra,
        eCenterOfRigidity,
        eNodalLoad,
        eLinearBuckling,
        eConstructionStageAnalysis
    }
}
