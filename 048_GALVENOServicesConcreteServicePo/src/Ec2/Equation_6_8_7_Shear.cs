// ReSharper disable once CheckNamespace
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    /// <summary>
    /// Identifies which of the two shear equations governs.
    /// </summary>
    public enum Equation_6_8_7_Shear
    {
        Shear_6_78,
        Shear_6_79,
    }
}
