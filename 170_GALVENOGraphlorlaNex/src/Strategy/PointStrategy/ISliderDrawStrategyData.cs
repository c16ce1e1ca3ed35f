namespace GALVENO.GraphlorlaNex.Strategy.PointStrategy
{
  /// <summary>
  /// Interface describing data required to draw a slider.
  /// </summary>
  public interface ISliderDrawStrategyData : IPointDrawStrategyData
  {
    /// <summary>
    /// The radius.
    /// </summary>
    double Radius { get; }
    /// <summary>
    /// The height 1.
    /// </summary>
    double Height1 { get; }
    /// <summary>
    /// The height 2.
    /// </summary>
    double Height2 { get; }
    /// <summary>
    /// The height 3.
    /// </summary>
    double Height3 { get; }
    /// <summary>
    /// The number of slices.
    /// </summary>
    int Slices { get; }
  }
}
