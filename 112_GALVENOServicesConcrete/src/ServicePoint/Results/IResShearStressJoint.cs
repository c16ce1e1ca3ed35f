/*
 * COM-visible joint shear combination result holding three settable values: Length, LowerForce and
 * UpperForce.
 */
using GALVENO.Results.Checks;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [ComVisible(true)]
    public interface IResShearStressJoint : IResOneCombiBase, IResultCheckBase
    {
        double Length { get; set; }
        double LowerForce { get; set; }
        double UpperForce { get; set; }
    }
}
