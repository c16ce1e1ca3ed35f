/*
 * Adds no members of its own; its one constructor passes the calculator id unchanged to the base
 * coefficients class, which holds all behaviour.
 */
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using System;

namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    [Serializable]
    public class CreepAndShrinkageCoefficientsEC2 : CreepAndShrinkageCoefficients, ICreepAndShrinkageCoefficientsEC2
    {
        public CreepAndShrinkageCoefficientsEC2(Guid calculatorId)
            : base(calculatorId)
        {
        }
    }
}
