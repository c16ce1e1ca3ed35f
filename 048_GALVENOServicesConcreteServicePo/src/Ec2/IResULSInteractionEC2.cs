/*
 * Interaction result over combinations that exposes the extreme combination and, for a nullable
 * angle, another interaction result of this same interface.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    [System.Runtime.InteropServices.ComVisible(true)]    
    public interface IResULSInteractionEC2 : IResListChecks, IResOneCombiEC2
    {
        IResULSInteractionOneCombiEC2 InteractionExtremeCombi { get; }        
        IResULSInteractionEC2 GetCombiResultAccAngle(double? angle);
    }
}
