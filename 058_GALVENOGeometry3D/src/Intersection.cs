


/*
 * Declares enums that classify where a point lies relative to a region and select a mesh-value
 * interpolation method.
 */
namespace GALVENO.Geometry3D
{
    public enum IntersectionResults
    {
      Undefined = 0,
      /// <summary>
      /// Each nonzero value is a distinct power of two, so each occupies its own bit.
      /// </summary>
      Outside = 1,
      Inside = 2,
      OnBorderCurve = 4,
      OnBorderNode = 8,
      OnInSideOpening = 16,
    }
    public enum MeshValueInterpolation
    {
      NearestNeighbor,
      IDW,
      Barycentric,
      Kriging,
      LocalRegression
    }
}
