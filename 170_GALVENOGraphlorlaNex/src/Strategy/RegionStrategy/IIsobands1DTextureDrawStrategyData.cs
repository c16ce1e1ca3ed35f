namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
  using System.Collections.Generic;

  using GALVENO.AnalysisModel;
  using GALVENO.Geometry3D;
  using GALVENO.Results;
  using GALVENO.Results.Presenter;

  /// <summary>
  /// Interface responsible for providing data needed by the <see cref="PolygonIsobandsStrategy"/>.
  /// </summary>
  public interface IIsobands1DTextureDrawStrategyData : IFemMeshDrawStrategyData
  {
    /// <summary>
    /// Gets a value indicating whether to draw FEM mesh.
    /// </summary>
    bool DrawFemMesh { get; }

    /// <summary>
    /// Gets FEM nodes.
    /// </summary>
    IDictionary<int, IPoint3D> FemNodes { get; }

    /// <summary>
    /// Gets FEM elements.
    /// </summary>
    IList<IFemElement2D> FemElements { get; }

    /// <summary>
    /// Gets FEM element results.
    /// </summary>
    IDictionary<int, IElementResultValue> FemElementValues { get; }

    /// <summary>
    /// Gets the buckling values based on <see cref="OutputDataType"/>.
    /// </summary>
    IDictionary<int, IPoint3D> BucklingValues { get; }

    /// <summary>
    /// Gets the result settings.
    /// </summary>
    IResultsSettings ResultsSettings { get; }

    /// <summary>
    /// Gets collection of isobands defining color palette.
    /// </summary>
    List<Isoband> ColorPalete { get; }
  }
}
