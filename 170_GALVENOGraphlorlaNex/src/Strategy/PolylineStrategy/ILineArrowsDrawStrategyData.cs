namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  /// <summary>
  /// The line arrows strategy interface.
  /// </summary>
  public interface ILineArrowsDrawStrategyData : IPolylineDrawStrategyData
  {
    /// <summary>
    /// Gets a value indicating whether gets a value representing the arrows are 3D.
    /// </summary>
    bool Is3DArrow { get; }

    /// <summary>
    /// Gets a value representing the arrows vertical position start.
    /// </summary>
    double PositionBegin { get; }

    /// <summary>
    /// Gets a value representing the arrows vertical position end.
    /// </summary>
    double PositionEnd { get; }

    /// <summary>
    /// Gets a value representing the arrows value at the start .
    /// </summary>
    double ValueAtBegin { get; }

    /// <summary>
    /// Gets a value representing the arrows value at the end.
    /// </summary>
    double ValueAtEnd { get; }
  }
}
