/*
 * Shear result over combinations that exposes the extreme combination and, for a nullable angle,
 * another shear result of this same interface.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    [System.Runtime.InteropServices.ComVisible(true)]        
    public interface IResULSShearEC2 : IResListChecks, IResOneCombiEC2
    {
        IResULSShearOneCombiEC2 ShearExtremeCombi { get; }                
        IResULSShearEC2 GetCombiResultAccAngle(double? angle);
    }
}
