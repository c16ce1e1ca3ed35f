namespace GALVENO.Services.MemberData.Concrete
{
    /// <summary>
    /// Member data of a concrete member the checks of a code take (the code member data derive
    /// from it).
    /// </summary>
    public interface IConcreteMemberData
    {
    }

    /// <summary>
    /// Concrete strength of a section of a tapered member, given apart from its material.
    /// </summary>
    public interface IAlternativeConcreteStrength
    {
    }
}
