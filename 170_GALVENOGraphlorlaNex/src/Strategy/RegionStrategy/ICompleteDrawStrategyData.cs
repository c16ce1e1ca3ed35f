namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
  /// <summary>
  /// Data of a region drawn complete (solid with its outline), placed by its alignment to the
  /// region's plane.
  /// </summary>
  public interface ICompleteDrawStrategyData : ISolidDrawStrategyData
  {
    Alignment Alignment { get; }
  }
}
