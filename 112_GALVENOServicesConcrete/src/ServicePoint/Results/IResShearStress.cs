/*
 * COM-visible shear stress result that is itself a list of combination results, exposing an
 * extreme combination and lookup by angle.
 */
using GALVENO.Results.Checks;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [ComVisible(true)]
    public interface IResShearStress : IResOneCombiBase, IResListChecks, IResultCheckBase
    {
        IResShearStressOneCombi ShearStressExtremeCombi { get; }
        IResShearStress GetCombiResultAccAngle(double? angle);
    }
}
