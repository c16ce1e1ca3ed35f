/*
 * Plane given by an origin and three axes; XY, YZ and ZX planes are reachable from any instance,
 * along with clone, flip, validity check, translation and an equation update.
 */
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex
{
  public interface IPlane
  {
    IPlane XY { get; }
    IPlane YZ { get; }
    IPlane ZX { get; }

    Vector3D AxisX { get; }
    Vector3D AxisY { get; }
    Vector3D AxisZ { get; }

    IPoint3D Origin { get; set; }

    object Clone();
    bool Flip();
    bool IsValid();
    void Translate(double dx, double dy, double dz);
    void UpdateEquation();
  }
}
