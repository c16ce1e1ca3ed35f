namespace GALVENO.Services.MemberData.Concrete
{
    /// <summary>
    /// Base of the member data of a concrete member per code (ConcreteMemberDataEc2, ...SIA,
    /// ...GFRP derive from it); the time axis and its checks are the code member data's.
    /// </summary>
    public abstract class ConcreteMemberData : IConcreteMemberData
    {
        public abstract bool AllowCheckInAgeLess3Days(int timeAxisIndex);

        public abstract GALVENO.Services.Concrete.SectionModel.ITimeAxis GetTimeAxis(int timeAxisIndex);
    }
}
