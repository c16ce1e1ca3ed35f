namespace GALVENO.Services.MemberData.Concrete.SIA
{
    /// <summary>
    /// Member data of a concrete member checked by SIA 262.
    /// </summary>
    public interface IConcreteMemberDataSIA : IConcreteMemberData
    {
        /// <summary>
        /// Importance class of the member; plain concrete of class 2 may take its tensile strength.
        /// </summary>
        MemberImportance MemberImportance { get; }
    }

    /// <summary>
    /// Importance class of a concrete member (SIA).
    /// </summary>
    public enum MemberImportance
    {
        Class1,
        Class2,
    }
}
