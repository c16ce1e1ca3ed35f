namespace GALVENO.Strategy.RegionStrategy
{
  using System.Collections.Generic;

  using GALVENO.Geometry3D;
  using GALVENO.GraphlorlaNex;

  /// <summary>
  /// Interface responsible for providing data needed by the <see cref="PolygonExtendedStrategy"/>.
  /// </summary>
  public interface IRegionDrawStrategyDataExtended : IRegionDrawStrategyData
  {
    /// <summary>
    /// Gets regions creating the holes (internal contours).
    /// </summary>
    IList<IRegion3D> RegionList { get; }

    /// <summary>
    /// Gets profile height along Z axis.
    /// </summary>
    double Thickness { get; }
  }
}
