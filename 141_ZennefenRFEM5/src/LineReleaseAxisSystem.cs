/*
 * Five axis system choices, from UnknownLineReleaseAxisSystem as 0 to HelpNodeAxisSystem as 4.
 */
namespace Zennefen.RFEM5
{
    public enum LineReleaseAxisSystem
    {
        UnknownLineReleaseAxisSystem,
        OriginalLineAxisSystem,
        MemberOnOriginalLine,
        ZAxisPerpendicularToSurface,
        HelpNodeAxisSystem
    }
}
