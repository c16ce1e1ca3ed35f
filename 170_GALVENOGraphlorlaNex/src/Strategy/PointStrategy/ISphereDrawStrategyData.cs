namespace GALVENO.GraphlorlaNex.Strategy.PointStrategy
{
  /// <summary>
  /// Interface describing data required to draw a sphere.
  /// </summary>
  public interface ISphereDrawStrategyData : IPointDrawStrategyData
  {
    /// <summary>
    /// The radius of the sphere.
    /// </summary>
    double Radius { get; }
  }
}
