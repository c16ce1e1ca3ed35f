namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  using GALVENO.Geometry3D;

  /// <summary>
  /// Interface describing data required to draw a nut.
  /// </summary>
  public interface IAnchor3DNutDrawStrategyData : IDrawStrategyData
  {
    /// <summary>
    /// Position of the nut.
    /// </summary>
    IPoint3D Point { get; }

    /// <summary>
    /// Local coordinate system of the nut.
    /// </summary>
    IMatrix44 LCS { get; }

    /// <summary>
    /// Gets nut name.
    /// </summary>
    string NutName { get; }
  }
}
