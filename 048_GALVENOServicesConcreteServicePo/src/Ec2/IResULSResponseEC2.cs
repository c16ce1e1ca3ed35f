/*
 * Response result over combinations that exposes the extreme combination and a per-angle lookup,
 * and also inherits the extended single-combination members.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    [System.Runtime.InteropServices.ComVisible(true)]    
    public interface IResULSResponseEC2 : IResListChecks, IResOneCombiEC2, IResOneCombiExtended
    {
        IResULSResponseOneCombiEC2 ResponseExtremeCombi { get; }        
        IResULSResponseEC2 GetCombiResultAccAngle(double? angle);
    }
}
