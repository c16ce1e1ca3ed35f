/*
 * Combination result mapping (LoadType, double) tuple keys to InternalForce values for prestress
 * effects.
 */
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Results.Checks;
using System;
using System.Collections.Generic;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public interface IResPrestressEffects : IResOneCombiBase, IResultCheckBase
    {
        IDictionary<Tuple<LoadType, double>, InternalForce> PrestressEffects { get; }
    }
}
