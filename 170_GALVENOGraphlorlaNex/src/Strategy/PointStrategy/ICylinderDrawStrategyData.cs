/*
 * Point data for a cylinder: radius, height, an integer Slices count and its own IMatrix44 frame.
 */
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.Strategy.PointStrategy
{
  public interface ICylinderDrawStrategyData : IPointDrawStrategyData, IDrawStrategyData
  {
    double Radius { get; }
    double Height { get; }
    int Slices { get; }
    IMatrix44 CylinderLcs { get; }
  }
}
