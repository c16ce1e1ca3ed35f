namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
  using System.Collections.Generic;

  using GALVENO.Geometry3D;
  using GALVENO.Strategy.RegionStrategy;

  /// <summary>
  /// Interface specifying data required to draw a bay generator.
  /// </summary>
  public interface IBayGenDrawStrategyData : GALVENO.Strategy.RegionStrategy.IRegionDrawStrategyData
  {
    /// <summary>
    /// Gets the secondary beam direction
    /// </summary>
    System.Collections.Generic.IList<ISegment3D> SecondaryBeams { get; }

    /// <summary>
    /// Gets the tertiary beam direction
    /// </summary>
    System.Collections.Generic.IList<ISegment3D> TertiaryBeams { get; }
  }
}
