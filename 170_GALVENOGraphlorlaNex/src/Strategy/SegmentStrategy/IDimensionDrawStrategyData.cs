namespace GALVENO.GraphlorlaNex.Strategy.SegmentStrategy
{
  using GALVENO.Geometry3D;


  /// <summary>
  /// The dimension strategy interface.
  /// </summary>
  public interface IDimensionDrawStrategyData : IDrawStrategyData
  {
    #region Public Properties

    /// <summary>
    /// Gets the height of the dimensioning text.
    /// </summary>
    double TextHeight { get; }

    /// <summary>
    /// Gets the width of the cross section of a <see cref="DimensionSegment"/>.
    /// </summary>
    double DimensionOffset { get; }

    /// <summary>
    /// Gets the distance between <see cref="ISegment3D.BeginPoint"/> and the start position of the extension line.
    /// </summary>
    double ExtensionLineOffset { get; }

    #endregion
  }
}
