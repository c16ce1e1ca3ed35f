/*
 * Point data for an arrow, adding a direction, a numeric value and a flag that picks a 3D arrow.
 */
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.Strategy.PointStrategy
{
  public interface IPointArrowDrawStrategyData : IPointDrawStrategyData, IDrawStrategyData
  {
    GALVENO.Geometry3D.Vector3D Direction { get; }
    bool Is3DArrow { get; }
    double Value { get; }
  }
}
