namespace GALVENO.GraphlorlaNex.Strategy.SegmentStrategy
{
  /// <summary>
  /// Enumeration of available segment strategy types.
  /// </summary>
  public enum SegmentStrategy
  {
    /// <summary>
    /// Segment representing edge.
    /// </summary>
    Edge,

    /// <summary>
    /// Segment representing stationing.
    /// </summary>
    StationingDimension,

    /// <summary>
    /// Segment representing aligned dimension.
    /// </summary>
    AlignedDimension,
  }
}
