namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
  using GALVENO.Geometry3D;

  /// <summary>
  /// Data of a region drawn as a solid: the region extruded by its thickness along its normal.
  /// </summary>
  public interface ISolidDrawStrategyData : IDrawStrategyData
  {
    IRegion3D Region { get; }

    double Thickness { get; }

    /// <summary>
    /// Direction of the extrusion; null for the region's own normal.
    /// </summary>
    Vector3D? Normal { get; }
  }
}
