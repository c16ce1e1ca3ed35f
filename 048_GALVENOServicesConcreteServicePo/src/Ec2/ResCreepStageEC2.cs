/*
 * Creep stage result that adds nothing of its own, only forwarding an automatic flag and a
 * calculator id to its base.
 */
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using System;

namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    [Serializable]
    public class ResCreepStageEC2 : ResCreepEC2, IResCreepStageEC2
    {
        /// <summary>
        /// The parameterless form defaults to non-automatic with an empty calculator id.
        /// </summary>
        public ResCreepStageEC2()
            : base(false, Guid.Empty)
        {
        }

        public ResCreepStageEC2(bool automatic, Guid calculatorId)
            : base(automatic, calculatorId)
        {
        }
    }
}
