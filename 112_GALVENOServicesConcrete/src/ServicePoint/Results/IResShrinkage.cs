/*
 * Shrinkage result for one time interval, adding a shrinkage coefficient to the interval and check
 * members.
 */
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Calculations;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public interface IResShrinkage : IResCreepAndShrinkageOneTimeInterval, IResultCheckBase
    {
        double ShrinkageCoefficient { get; }
    }
}
