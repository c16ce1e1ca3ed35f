/*
 * Strut-angle result over combinations that exposes the extreme combination and a per-angle lookup
 * returning another result of this same interface.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IResStrutAngleEC2 : IResListChecks, IResOneCombiEC2
    {
        IResStrutAngleOneCombiEC2 StrutAngleExtremeCombi { get; }
        IResStrutAngleEC2 GetCombiResultAccAngle(double? angle);
    }
}
