namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  using System.Collections.Generic;

  using GALVENO.Geometry3D;

  /// <summary>
  /// Interface defining data required to draw diagrams.
  /// </summary>
  public interface IDiagramDrawStrategyData : IPolylineDrawStrategyData
  {
    /// <summary>
    /// Gets collection of diagram data.
    /// </summary>
    ICollection<DiagramData> Diagrams { get; }

    /// <summary>
    /// Gets unit normal Vector3D.
    /// </summary>
    Vector3D Normal { get; }

    /// <summary>
    /// Gets type of diagram.
    /// </summary>
    TypeDiagram TypeDiagram { get; }

    /// <summary>
    /// Gets local coordinate system matrix for specified distance.
    /// </summary>
    /// <param name="dx">Distance for which local coordinate system is requested.</param>
    IMatrix44 Matrix44(double dx);

    /// <summary>
    /// Gets diagram line weight.
    /// </summary>
    float LineWeight { get; }
  }
}
