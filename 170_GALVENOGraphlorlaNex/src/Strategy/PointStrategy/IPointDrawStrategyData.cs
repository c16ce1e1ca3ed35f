/*
 * Base placement data for point symbols: the point, local X and Y axes, offsets and rotations per
 * axis, and one scale for all three axes. The column, cross, cylinder, fixing device, hinge and
 * point arrow data all extend it.
 */
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.Strategy.PointStrategy
{
  public interface IPointDrawStrategyData : IDrawStrategyData
  {
    IPoint3D Point { get; }
    GALVENO.Geometry3D.Vector3D LocalX { get; }
    GALVENO.Geometry3D.Vector3D LocalY { get; }
    double OffsetX { get; }
    double OffsetY { get; }
    double OffsetZ { get; }
    double RotationX { get; }
    double RotationY { get; }
    double RotationZ { get; }
    double ScaleXYZ { get;  }
   }
}
