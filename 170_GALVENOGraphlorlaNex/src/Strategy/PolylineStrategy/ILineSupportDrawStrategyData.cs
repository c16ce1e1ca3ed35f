namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  using System.Collections.Generic;
  using GALVENO.Geometry3D;
  using GALVENO.GraphlorlaNex.Strategy.PointStrategy;

  /// <summary>
  /// Interface describing data required to draw a line support.
  /// </summary>
  public interface ILineSupportDrawStrategyData : IPointSupportDrawStrategyData
  {
    /// <summary>
    /// Gets a point representing the support.
    /// </summary>
    IList<IPolyLine3D> Polyline { get; }

    /// <summary>
    /// Gets the polyline distance from support.
    /// </summary>
    double Distances { get; }

    /// <summary>
    /// Gets the direction defined in GCS or LCS
    /// </summary>
    bool DireciontInGCS { get; }
  }
}
