namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  /// <summary>
  /// Interface defining data required to draw a slab haunch.
  /// </summary>
  public interface ISlabHaunchDrawStrategyData : IPolylineDrawStrategyData
  {
    /// <summary>
    /// Gets or sets slab height.
    /// </summary>
    double Height { get; set; }

    /// <summary>
    /// Gets or sets slab width bottom.
    /// </summary>
    double WidthBottom { get; set; }

    /// <summary>
    /// Gets or sets slab width top.
    /// </summary>
    double WidthTop { get; set; }
  }
}
