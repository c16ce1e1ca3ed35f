namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  /// <summary>
  /// Interface responsible for providing data needed by the <see cref="StrategyPolylineLine"/>.
  /// </summary>
  public interface ILineDrawStrategyData : IPolylineDrawStrategyData, IInternalNodesDrawStrategyData
  {
    /// <summary>
    /// Gets how the line should be displayed.
    /// </summary>
    LinePattern LinePattern { get; }

    /// <summary>
    /// Gets the line thickness.
    /// </summary>
    float LineThickness { get; }

    /// <summary>
    /// Gets a value indicating whether drawing highlight lines is desired.
    /// </summary>
    bool IsHighlightLine { get; }
  }

  /// <summary>
  /// Interface responsible for providing data needed by the <see cref="StrategyPolylineLine"/>.
  /// </summary>
  public interface ILineDrawStrategyDataExtended : ILineDrawStrategyData
  {
    /// <summary>
    /// Gets label position(0 - 100 %).
    /// </summary>
    double LabelPosition { get; }

    /// <summary>
    /// Gets a value indicating whether node spheres should be added.
    /// </summary>
    bool AddNodeSpheres { get; }

    /// <summary>
    /// Gets diameter of spheres located at line nodes.
    /// </summary>
    double NodeDiameter { get; }

    /// <summary>
    /// Gets a value indicating whether the colors of main property should be added.
    /// </summary>
    bool AddMasterColor { get;  }

    /// <summary>
    /// Gets color of the master material assigned to a given cross section.
    /// </summary>
    /// <param name="index">Sub line index.</param>
    System.Windows.Media.Color GetMasterColor(int index = -1);
  }
}
