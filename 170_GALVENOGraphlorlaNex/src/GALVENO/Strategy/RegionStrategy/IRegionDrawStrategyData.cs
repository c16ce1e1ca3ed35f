namespace GALVENO.Strategy.RegionStrategy
{
  using GALVENO.Geometry3D;
  using GALVENO.GraphlorlaNex;
  using GALVENO.GraphlorlaNex.Strategy;

  /// <summary>
  /// Interface responsible for providing data needed by the <see cref="PolygonDiagramStrategy"/>.
  /// </summary>
  public interface IRegionDrawStrategyData : IDrawStrategyData, IInternalNodesDrawStrategyData

  {
    /// <summary>
    /// Gets a region describing both position and shape of the drawn object.
    /// </summary>
    IRegion3D Region { get; }

    /// <summary>
    /// Gets an offset of the drawn cross-section from the graphic element in local X direction.
    /// This is to allow support lines to pass through the graphical representation of the surface.
    /// Internally by default offset 1 mm is applied.
    /// </summary>
    double OffsetX { get; }

    /// <summary>
    /// Gets an offset of the drawn cross-section from the graphic element in local Y direction.
    /// This is to allow support lines to pass through the graphical representation of the surface.
    /// Internally by default offset 1 mm is applied.
    /// </summary>
    double OffsetY { get; }

    /// <summary>
    /// Gets an offset of the drawn cross-section from the graphic element in local z direction.
    /// This is to allow support lines to pass through the graphical representation of the surface
    /// Internally by default offset 1 mm is applied.
    /// </summary>
    double OffsetZ { get; }

    /// <summary>
    /// Gets the scale xyz.
    /// </summary>
    double ScaleXYZ { get; }
  }
}
