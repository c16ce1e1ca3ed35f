/*
 * Stage variant of ResCreep with no members of its own; its parameterless constructor passes false
 * and Guid.Empty upward.
 */
using System;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [Serializable]
    public class ResCreepStage: ResCreep, IResCreepStage
    {
        public ResCreepStage(): base(false, Guid.Empty) { }

        public ResCreepStage(bool automatic, Guid calculatorId) : base(automatic, calculatorId) { }

    }
}
