/*
 * Holds one redistribution and reduction result: the original InternalForce, the RedistXu and
 * RedistD values with their ratio, and the redistribution delta, redistributed and reduction delta
 * forces.
 */
using GALVENO.Common;
using GALVENO.Results.Checks;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServiceOne.Results
{
    [Guid("869B21A0-8AB8-4F1A-976B-5503F53DAB0B")]
    public interface IResultRedistReduct : IResultCheckBase
    {
        InternalForce OriginalForces { get; }

        double RedistXu { get; }

        double RedistD { get; }

        double RedistXuDRatio{ get; }

        InternalForce RedistDeltaForces { get; }

        InternalForce RedistForces { get; }

        InternalForce ReductDeltaForces { get; }
    }
}
