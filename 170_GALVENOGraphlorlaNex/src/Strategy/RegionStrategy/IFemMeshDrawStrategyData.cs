namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
  using System.Collections.Generic;

  using GALVENO.Geometry3D;
  using GALVENO.Strategy.RegionStrategy;

  /// <summary>
  /// Interface responsible for providing data needed by the <see cref="PolygonFemMeshStrategy"/>.
  /// </summary>
  public interface IFemMeshDrawStrategyData : IRegionDrawStrategyData
  {
    /// <summary>
    /// Gets polyline element labels.
    /// </summary>
    ICollection<ElementLabel> Element1DLabels { get; }
    
    /// <summary>
    /// Gets FEM mesh polyline element labels.
    /// </summary>
    ICollection<ElementLabel> Element2DLabels { get; }

    /// <summary>
    /// Gets locations of displayed FEM mesh.
    /// </summary>
    ICollection<ISegment3D> FemMeshSegments { get; }

    /// <summary>
    /// Gets mesh node labels.
    /// </summary>
    ICollection<ElementLabel> NodeLabels { get; }
  }
}
