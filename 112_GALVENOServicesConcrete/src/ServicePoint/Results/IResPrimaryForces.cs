/*
 * Combination result mapping integer keys to InternalForce values as primary forces.
 */
using GALVENO.Common;
using GALVENO.Results.Checks;
using System.Collections.Generic;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public interface IResPrimaryForces : IResOneCombiBase, IResultCheckBase
    {
        IDictionary<int, InternalForce> PrimaryForces { get; }
    }
}
