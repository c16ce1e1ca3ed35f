/*
 * Single-combination response result that adds a second-order effect result to the inherited
 * response members.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IResULSResponseOneCombiEC2 : IResULSCheckResponseOneCombi, IResOneCombiEC2
    {
        IResSecondOrderEffectEc2 ResSecondOrderEffectEc2 { get; }
    }
}
