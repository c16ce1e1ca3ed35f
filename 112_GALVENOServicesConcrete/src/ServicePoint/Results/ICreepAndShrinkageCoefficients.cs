/*
 * COM-visible check result exposing creep and shrinkage values as a list of per-time-interval
 * entries.
 */
using GALVENO.Results.Checks;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [ComVisible(true)]
    public interface ICreepAndShrinkageCoefficients: IResultCheckBase
    {
        List<ResCreepAndShrinkageOneTimeInterval> CreepAndShrinkage { get; }
    }
}
