namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  /// <summary>
  /// The wall interface.
  /// </summary>
  public interface IWallDrawStrategyData : IPolylineDrawStrategyData
  {
    /// <summary>
    /// Gets Height in z direction.
    /// </summary>
    double Height { get; }

    /// <summary>
    /// Gets the Scale xyz.
    /// </summary>
    double ScaleXYZ { get; }

    /// <summary>
    /// Gets the thickness.
    /// </summary>
    double Thickness { get; }

    /// <summary>
    /// Gets a value indicating whether the slope is up or down.
    /// </summary>
    bool Upwards { get; }
  }
}
