/*
 * Arrow data: a point, a direction, a WPF color and a length.
 */
using System.Windows.Media;
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.Strategy.PointStrategy
{
  public interface IPlaneNormalArrowStrategyData : IDrawStrategyData
  {
    Color ArrowColor { get; }
    double ArrowLength { get; }
    IPoint3D Point { get; }
    GALVENO.Geometry3D.Vector3D Direction { get; }
  }
}
