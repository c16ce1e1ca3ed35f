namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
  using System.Collections.Generic;

  using GALVENO.Geometry3D;

  /// <summary>
  /// Interface responsible for providing data needed by the <see cref="PolygonIsolinesStrategy"/>.
  /// </summary>
  public interface IIsolinesDrawStrategyData : IFemMeshDrawStrategyData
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
    /// Gets the isolines.
    /// </summary>
    ICollection<Isoline> Isolines { get; }
  }
}
