namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  using System.Collections.Generic;

  using GALVENO.Geometry3D;

  using Colors = System.Windows.Media.Colors;

  /// <summary>
  /// Interface defining data required to draw diagrams.
  /// </summary>
  public interface ISimpleDiagramDrawStrategyData : IPolylineDrawStrategyData
  {
    #region Public Properties

    /// <summary>
    /// Second colour of the simple diagram. It is the only colour member declared here; the Colors
    /// alias imported above is not used by any member in this file.
    /// </summary>
    System.Windows.Media.Color Color2 { get; }

    /// <summary>
    /// Gets list of point on the line.
    /// </summary>
    List<IPoint3D> PointList { get; }

    /// <summary>
    /// Gets unit normal Vector3D.
    /// </summary>
    Vector3D Normal { get; }

    /// <summary>
    /// Gets type of diagram.
    /// </summary>
    TypeDiagram TypeDiagram { get; }

    #endregion
  }
}
