namespace GALVENO.GraphlorlaNex.Strategy.SegmentStrategy
{
  using GALVENO.Geometry3D;

  /// <summary>
  /// The stationing dimension strategy interface.
  /// </summary>
  public interface IStationingDrawStrategyData : IDimensionDrawStrategyData
  {
    /// <summary>
    /// Gets the number of stations.
    /// </summary>
    int StationingCount { get; }

    /// <summary>
    /// Gets the index-th station segment.
    /// </summary>
    /// <param name="index">The index of the station segment.</param>
    /// <param name="length">The length between the previous and this station.</param>
    ISegment3D GetStationingSegmentData(int index, ref double length);
  }
}
