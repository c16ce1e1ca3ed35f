/*
 * Pairs a settable internal force with a settable typed list of stress results and a separate
 * read-only, non-generic list of calculated stresses.
 */
using System.Collections.Generic;
using GALVENO.Common;
using GALVENO.Results.Checks;

namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    public interface IResSlsCheckPrincipalStressECEN : IResultCheckBase
    {
        InternalForce Force { get; set; }
        IList<IResultCheckStress> Stresses { get; set; }
        System.Collections.IList CalculatedStresses { get; }
    }
}
