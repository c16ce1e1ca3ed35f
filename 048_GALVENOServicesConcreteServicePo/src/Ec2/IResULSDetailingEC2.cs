/*
 * Detailing result over combinations that exposes the extreme combination and, for a nullable
 * angle, another detailing result of this same interface.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    [System.Runtime.InteropServices.ComVisible(true)]    
    public interface IResULSDetailingEC2 : IResListChecks, IResOneCombiEC2
    {
        IResULSDetailingOneCombiEC2 DetailingExtremeCombi { get; }        
        IResULSDetailingEC2 GetCombiResultAccAngle(double? angle);        
    }
}
