/*
 * Explicit integer codes for nonlinearity kinds; zero means unknown, matching a default struct.
 */
namespace Zennefen.RFEM5
{
    public enum SurfaceSupportNonlinearityType
    {
        UnknownSurfaceNonlinearityType = 0,
        BasicUnidirectionalActionType = 1,
        YieldingFromContactStressType = 2,
        FrictionInPlaneType = 3,
    }
}
