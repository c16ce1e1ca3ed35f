namespace GALVENO.PresentationStrategy.Polyline
{

  /// <summary>
  /// Describes the placement points of dimension arrow.
  /// </summary>
  public enum DimensionArrowPlacement
  {
    /// <summary>
    /// Arrow is placed inside the dimension line.
    /// </summary>
    Inside,

    /// <summary>
    /// Arrow is placed outside the dimension line.
    /// </summary>
    Outside,

    /// <summary>
    /// No arrow is placed on the dimension.
    /// </summary>
    None,
  }
}
