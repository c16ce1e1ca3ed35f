
namespace GALVENO.Geometry3D
{
    /// <summary>
    /// Describes plane in 3D space.
    /// </summary>
    public enum Plane
    {
        XY,
        YZ,
        ZX,
        XZ = ZX
    }
    /// <summary>
    /// Result of intersecting with a plane, distinguishing parallel and coplanar cases from inside
    /// and outside hits.
    /// </summary>
    public enum PlaneIntersectionResult
    {
      Parallel,
      InPlane,
      Inside,
      Outside,
    }
}
