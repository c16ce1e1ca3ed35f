/*
 * Torsion result over combinations that exposes only the extreme combination, with no per-angle
 * lookup unlike its sibling interfaces.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    [System.Runtime.InteropServices.ComVisible(true)]    
    public interface IResULSTorsionEC2 : IResListChecks, IResOneCombiEC2
    {
        IResULSTorsionOneCombiEC2 TorsionExtremeCombi { get; }        
    }
}
