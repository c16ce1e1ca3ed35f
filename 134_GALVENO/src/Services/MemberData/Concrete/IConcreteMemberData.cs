namespace GALVENO.Services.MemberData.Concrete
{
    /// <summary>
    /// Member data of a concrete member the checks of a code take (the code member data derive
    /// from it).
    /// </summary>
    public interface IConcreteMemberData
    {
        /// <summary>
        /// Tells whether the stage of the time axis may be checked before the concrete is 3 days old.
        /// </summary>
        bool AllowCheckInAgeLess3Days(int timeAxisIndex);

        /// <summary>
        /// The time axis of the index.
        /// </summary>
        GALVENO.Services.Concrete.SectionModel.ITimeAxis GetTimeAxis(int timeAxisIndex);
    }

    /// <summary>
    /// Concrete strength of a section of a tapered member, given apart from its material.
    /// </summary>
    public interface IAlternativeConcreteStrength
    {
    }
}
