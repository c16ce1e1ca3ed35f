/*
 * Creep result for one interval that adds a settable CreepCoefficient to the base values; its
 * parameterless constructor chains with automatic false and Guid.Empty.
 */
using System;
using GALVENO.Services.Concrete.ServicePoint.Calculations;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [Serializable]
    public class ResCreep : ResCreepAndShrinkageOneTimeInterval, IResCreep
    {
        public ResCreep() : base(false, Guid.Empty) { }

        public ResCreep(bool automatic, Guid calculatorId) : base (automatic, calculatorId) { }

        /// <summary>
        /// gets or sets the Creep Coefficient.
        /// </summary>
        public double CreepCoefficient { get; set; }
    }
}
