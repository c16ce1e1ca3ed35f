namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
  using GALVENO.Strategy.RegionStrategy;

  /// <summary>
  /// Interface describing data required to draw an offset region.
  /// </summary>
  public interface IOffsetDrawStrategyData : IRegionDrawStrategyData
  {
    /// <summary>
    /// Gets the in-plane offset.
    /// </summary>
    double InplaneOffset { get; }

    /// <summary>
    /// Gets the thickness.
    /// </summary>
    double Thickness { get; }
  }
}
