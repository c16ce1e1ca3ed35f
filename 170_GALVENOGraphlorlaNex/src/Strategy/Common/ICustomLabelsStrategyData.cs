using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using System.Collections.Generic;

namespace GALVENO.GraphlorlaNex.Strategy.Common
{

  /// <summary>
  /// Strategy data for custom labels.
  /// </summary>
  public interface ICustomLabelsStrategyData
  {
    /// <summary>
    /// Gets custom labels which draws in model.
    /// </summary>
    /// <value>
    /// The custom labels.
    /// </value>
    IList<ElementLabel> CustomLabels { get; }

    /// <summary>
    /// Gets a value indicating whether custom label are displayed or not
    /// </summary>
    /// <value>
    /// <c>true</c> if display custom labels;/<c>false</c> hide then they.
    /// </value>
    bool DrawCustomLabels { get; }
  }
}
