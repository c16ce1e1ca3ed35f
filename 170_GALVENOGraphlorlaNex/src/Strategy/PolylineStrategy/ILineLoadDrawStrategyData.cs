namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  using GALVENO.Geometry3D;
  using GALVENO.StructModel.Loading;

  /// <summary>
  /// Interface describing data required to draw a line load.
  /// </summary>
  public interface ILineLoadDrawStrategyData : IPolylineDrawStrategyData
  {
    /// <summary>
    /// Gets relative position - distance along the axis of the member (0-1).
    /// </summary>
    double RelativeBeginPosition { get; }

    /// <summary>
    /// Gets relative position - distance along the axis of the member (0-1).
    /// </summary>
    double RelativeEndPosition { get; }

    /// <summary>
    /// Gets the load point value at the start (excentricity from line, magnitudes and rotations.
    /// </summary>
    LoadImpulse LoadAtBegin { get; }

    /// <summary>
    /// Gets the load point value at the end (excentricity from line, magnitudes and rotations.
    /// </summary>
    LoadImpulse LoadAtEnd { get; }

    /// <summary>
    /// Gets type of the load.
    /// </summary>
    LoadType Type { get; }

    /// <summary>
    /// Gets direction in LCS or GCS.
    /// </summary>
    bool InLCS { get; }

    /// <summary>
    /// Gets local axes.
    /// </summary>
    IMatrix44 LCS { get; }
  }
}
