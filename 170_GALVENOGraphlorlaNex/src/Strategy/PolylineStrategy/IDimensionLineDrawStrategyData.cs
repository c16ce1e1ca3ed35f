using System;
using System.Collections.Generic;
using System.Linq;

using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
  using System.Globalization;
  using System.Windows;
  using System.Windows.Data;
  using System.Windows.Media;

  /// <summary>
  /// The dimension line strategy interface.
  /// </summary>
  public interface IDimensionLineDrawStrategyData : GALVENO.GraphlorlaNex.Strategy.SegmentStrategy.IDimensionDrawStrategyData
  {
    /// <summary>
    /// Gets the points that make the geometry of the dimensioning.
    /// </summary>
    IList<IList<IPoint3D>> DimensionGeometry { get; }

    /// <summary>
    /// Gets the local coordinate system.
    /// </summary>
    IMatrix44 LCS { get; }

    /// <summary>
    /// Gets a value indicating  whether the dimensioning is on the opposite side then the coordination system indicates.
    /// Positive values are on the same side as the axis, negative on the opposite.
    /// </summary>
    bool OppositeSide { get; }

    /// <summary>
    /// Gets the size of the arrows.
    /// </summary>
    double ArrowSize { get; }

    /// <summary>
    /// Gets the points that result from collisions of lines.
    /// </summary>
    IList<IPoint3D> CollisionPoints { get; }

    /// <summary>
    /// Gets the io converter for a length value.
    /// </summary>
    IValueConverter UnitConverter { get; }

    /// <summary>
    /// Gets the converter parameters for <see cref="UnitConverter"/>.
    /// </summary>
    string ConverterParameter { get; }

    /// <summary>
    /// Gets the culture for convert from length to string.
    /// </summary>
    CultureInfo Culture { get; }

    /// <summary>
    /// Gets the distance between the two lines.
    /// </summary>
    double DimensionLinesDistance { get; }

    /// <summary>
    /// Gets a value indicating whether the guide line is enabled.
    /// </summary>
    bool GuideLineEnabled { get; }

    /// <summary>
    /// Gets the length of the guide line.
    /// </summary>
    double GuideLineLength { get; }

    /// <summary>
    /// Gets a value indicating whether the arrows should only be in the dimensioned area.
    /// </summary>
    bool ArrowsInsideOnly { get; }

    /// <summary>
    /// Gets the color of the witness lines.
    /// </summary>
    System.Nullable<Color> WitnessLineColor { get; }
  }
}
