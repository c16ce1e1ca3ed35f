/*
 * Leader line anchored at an origin point, with an integer quadrant and X and Y offsets.
 */
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.Strategy.PointStrategy
{
  public interface ILeaderLineDrawStrategyData : IDrawStrategyData
  {
    IPoint3D Origin { get; }
    int Quadrant { get; }
    double OffsetX { get; }
    double OffsetY { get; }
  }






}
