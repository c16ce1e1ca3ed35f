/*
 * Combination result for long-term prestress losses, listing ILongTermLosses entries alongside
 * per-time-interval creep and shrinkage results.
 */
using GALVENO.Results.Checks;
using GALVENO.Services.Prestress;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [ComVisible(true)]
    public interface IResLongthermLosses : IResOneCombiBase, IResultCheckBase
    {
        List<ILongTermLosses> LongTermLosses { get; }

        List<ResCreepAndShrinkageOneTimeInterval> CreepAndShrinkage { get; }
    }
}
