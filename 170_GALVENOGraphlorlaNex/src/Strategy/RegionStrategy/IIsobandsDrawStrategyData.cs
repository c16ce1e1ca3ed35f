using System.Collections.Generic;

namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
  using GALVENO.Geometry3D;

  /// <summary>
  /// Interface responsible for providing data needed by the <see cref="PolygonIsobandsStrategy"/>.
  /// </summary>
  public interface IIsobandsDrawStrategyData : IFemMeshDrawStrategyData
  {
    /// <summary>
    /// Gets a value indicating whether to draw FEM mesh.
    /// </summary>
    bool DrawFemMesh { get; }

    /// <summary>
    /// Gets a value indicating whether to draw color spectrum.
    /// </summary>
    bool DrawColorSpectrum { get; }

    /// <summary>
    /// Gets the isobands.
    /// </summary>
    ICollection<Isoband> Isobands { get; }
  }
}
