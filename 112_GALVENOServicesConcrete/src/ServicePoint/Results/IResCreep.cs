/*
 * Creep result for one time interval, adding a creep coefficient to the interval and check
 * members.
 */
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Calculations;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public interface IResCreep : IResCreepAndShrinkageOneTimeInterval, IResultCheckBase
    {
        double CreepCoefficient { get; }
    }
}
