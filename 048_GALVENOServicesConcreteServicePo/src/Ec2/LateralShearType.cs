// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    /// <summary>
    /// Kind of the shear between web and flanges (EC2 6.2.4) a cut is checked for.
    /// </summary>
    public enum LateralShearType
    {
    }
}
