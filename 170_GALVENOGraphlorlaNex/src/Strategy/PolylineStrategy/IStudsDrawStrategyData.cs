namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  /// <summary>
  /// The Stud interface.
  /// </summary>
  public interface IStudsDrawStrategyData : IPolylineDrawStrategyData
  {
    /// <summary>
    /// Spacing of consecutive studs along the polyline, in the same length units as the stud
    /// diameters and heights.
    /// </summary>
    double Spacing { get; }

    /// <summary>
    /// Gets the size of the main part of the stud Stud
    /// </summary>
    double DiameterMain { get; }

    /// <summary>
    /// Gets the size of the head  of the stud stud
    /// </summary>
    double DiameterHead { get; }

    /// <summary>
    /// Gets the size of the main part of the stud Stud
    /// </summary>
    double HeightMain { get; }

    /// <summary>
    /// Gets the size of the head  of the stud stud
    /// </summary>
    double HeightHead { get; }
  }
}
