using System.Linq;

using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  using System.Globalization;
  using System.Windows;
  using System.Windows.Data;
  using GALVENO.GraphlorlaNex.Strategy.SegmentStrategy;

  /// <summary>
  /// The angular dimension strategy interface.
  /// </summary>
  public interface IDimensionAngularDrawStrategyData : IDimensionDrawStrategyData
  {
    /// <summary>
    /// Gets the connection between diameter lines.
    /// </summary>
    IPoint3D CenterPoint { get; }

    /// <summary>
    /// Gets the begin of the first line.
    /// </summary>
    IPoint3D BeginPoint { get; }

    /// <summary>
    /// Gets the angle.
    /// </summary>
    double Angle { get; }

    /// <summary>
    /// Gets normal of the plane, where the dimensions lie.
    /// </summary>
    Vector3D DimensionPlaneNormal { get; }

    /// <summary>
    /// Gets the size of the arrows.
    /// </summary>
    double ArrowSize { get; }

    /// <summary>
    /// Gets the io converter for an angle.
    /// </summary>
    IValueConverter UnitConverter { get; }

    /// <summary>
    /// Gets the converter parameters for <see cref="UnitConverter"/>.
    /// </summary>
    string ConverterParameter { get; }

    /// <summary>
    /// Gets the culture for convert from angle to string.
    /// </summary>
    CultureInfo Culture { get; }
  }
}
