namespace GALVENO.GraphlorlaNex.Strategy.SegmentStrategy
{
  using GALVENO.Geometry3D;

  /// <summary>
  /// The aligned dimension strategy interface.
  /// </summary>
  public interface IAlignedDimensionDrawStrategyData : IDimensionDrawStrategyData
  {
    /// <summary>
    /// Gets the geometry of the dimension.
    /// </summary>
    ISegment3D DimensionGeometry { get; }
  }
}
