using GALVENO.StructModel.Structure;

namespace GALVENO.GraphlorlaNex.Strategy.PointStrategy
{
  /// <summary>
  /// Interface describing data required to draw a support point.
  /// </summary>
  public interface IPointSupportDrawStrategyData : IPointDrawStrategyData
  {
    /// <summary>
    /// Gets the support type in the X axis.
    /// </summary>
    SupportTypeInDirrection X { get; }

    /// <summary>
    /// Gets the support type in the Y axis.
    /// </summary>
    SupportTypeInDirrection Y { get; }

    /// <summary>
    /// Gets the support type in the Z axis.
    /// </summary>
    SupportTypeInDirrection Z { get; }

    /// <summary>
    /// Gets the rotation support type about the X axis.
    /// </summary>
    SupportTypeInDirrection Rx { get; }

    /// <summary>
    /// Gets the rotation support type about the Y axis.
    /// </summary>
    SupportTypeInDirrection Ry { get; }

    /// <summary>
    /// Gets the rotation support type about the Z axis.
    /// </summary>
    SupportTypeInDirrection Rz { get; }

    /// <summary>
    /// Gets the size value for drawing.
    /// </summary>
    double Size { get; }
  }
}
