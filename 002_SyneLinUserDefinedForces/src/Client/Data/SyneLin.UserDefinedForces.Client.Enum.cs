/*
 * Enumerations for user-defined forces on the client: the six internal force components,
 * extreme-result levels, 2D or 3D scene choice and member selection scope.
 */
namespace SyneLin.UserDefinedForces.Client.Data
{
    public enum Member1DUserForcesForces
    {
        N,
        Vy,
        Vz,
        Mx,
        My,
        Mz,
    }

    public enum ResultsExtremeUserForces
    {
        /// <summary>
        /// Values are distinct powers of two, so each sets a single bit.
        /// </summary>
        NoExtreme = 1,
        SectionExtreme = 2,
        MemberExtreme = 4,
        GlobalExtreme = 16,
        CrossSectionExtreme = 32,
        GroupExtreme = 64,
        DesignMemberExtreme = 128,
    }

    public enum Type2DScene3DSceneUserForces
    {
        Scene2D,
        Scene3D,
    }

    public enum TypeSelectionUserForces
    {
        AllMembers,
        CurrentMember,
        No,
    }
}
