namespace GALVENO.Services.MemberData.Concrete.Ec2;

/// <summary>
/// Name structures for using the second order moment type EC 2.
/// </summary>
public enum SecondOrderMomentTypeEc2
{
    /// <summary>
    /// Second order moment is considered as the real one.
    /// </summary>
    Real,

    /// <summary>
    /// Second order moment is considered as the equivalent one equivalent my and ey.
    /// </summary>
    Equivalent
}
