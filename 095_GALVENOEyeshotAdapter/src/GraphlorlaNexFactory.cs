using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex.GraphicEntities;

namespace GALVENO.EyeshotAdapter;

/// <summary>
/// Makes the graphics layer's entities as entities of the 3D engine.
/// </summary>
public static class GraphlorlaNexFactory
{
    /// <summary>
    /// A straight line from start to end.
    /// </summary>
    public static ILine CreateLine(IPoint3D start, IPoint3D end)
    {
        return new LineAdapter(start.X, start.Y, start.Z, end.X, end.Y, end.Z);
    }

    /// <summary>
    /// A full circle of the radius about the centre, in the plane of the two axes.
    /// </summary>
    public static ICircle CreateCircle(IPoint3D center, double radius, Vector3D axisX, Vector3D axisY)
    {
        return new CircleAdapter(center, radius, axisX, axisY);
    }
}
