namespace GALVENO.GraphlorlaNex.Strategy.Common
{
  /// <summary>
  /// Strategy which allow show secondary objects out of Clip plane
  /// E.g. labels, helpers, etc.
  /// </summary>
  public interface IUnclippableEntityStrategyData
  {

    /// <summary>
    /// Gets the viewport.
    /// </summary>
    /// <value>
    /// The viewport.
    /// </value>
    IViewport Viewport { get; }

    /// <summary>
    /// True when the entity is drawn despite the clip plane of Viewport.
    /// </summary>
    bool IsUnclippable { get; }
  }
}
