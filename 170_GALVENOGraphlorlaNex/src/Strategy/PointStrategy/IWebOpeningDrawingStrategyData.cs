namespace GALVENO.GraphlorlaNex.Strategy.PointStrategy
{
  using GALVENO.Geometry3D;
  using GALVENO.StructModel.Structure;

  /// <summary>
  /// Shape of a washer.
  /// </summary>
  public enum WasherShape
  {
    /// <summary>
    /// Washer outline options. Nothing in the interfaces shown here takes this type; web openings
    /// use WebOpeningShape.
    /// </summary>
    Circular,
    /// <summary>
    /// Rectangular washer; the members are declared without explicit values, so reordering them
    /// changes their numeric values.
    /// </summary>
    Rectangular
  }

  /// <summary>
  /// Interface describing data required to draw a web opening.
  /// </summary>
  public interface IWebOpeningDrawStrategyData : IPointDrawStrategyData
  {
    /// <summary>
    /// Gets the shape of the web opening as either a circular or rectangular shape.
    /// </summary>
    WebOpeningShape WebOpeningShape { get; }

    /// <summary>
    /// Gets the X position of the web opening along the beam.
    /// </summary>
    IPointOnLine WebOpeningXPosition { get; }

    /// <summary>
    /// Gets the distance from the web centre line to the centre of the web opening 
    /// </summary>
    double WebOpeningExcentricityZ { get; }

    /// <summary>
    /// Gets the width of the rectangular web opening
    /// </summary>
    double WebOpeningWidth { get; }

    /// <summary>
    /// Gets the height of the rectangular web opening
    /// </summary>
    double WebOpeningHeight { get; }

    /// <summary>
    /// Gets the radius of the circular web opening
    /// </summary>
    double WebOpeningRadius { get; }
  }
}
