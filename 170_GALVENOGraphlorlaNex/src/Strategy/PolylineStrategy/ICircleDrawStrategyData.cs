namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  /// <summary>
  /// Interface describing data required to draw a circle.
  /// </summary>
  public interface ICircleDrawStrategyData : IPolylineDrawStrategyData
  {
    /// <summary>
    /// Gets the cricle's radius.
    /// </summary>
    double Radius { get; }
  }
}
