/*
 * Sixteen line geometry kinds, valued in declaration order from UnknownLineType as 0 to CopyType
 * as 15. Inserting a value in the middle would shift every later value seen by native code.
 */
namespace Zennefen.RFEM5
{
    public enum LineType
    {
        UnknownLineType,
        PolylineType,
        SplineType,
        CircleType,
        ArcType,
        BSplineType,
        BezierSplineType,
        IntersectionType,
        TrajectoryType,
        OnSurfaceType,
        EllipseType,
        EllipticalArcType,
        ParabolaType,
        HyperbolaType,
        NurbSplineType,
        CopyType
    }
}
