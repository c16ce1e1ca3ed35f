using GALVENO.GraphlorlaNex.GraphicEntities;

namespace GALVENO.GraphlorlaNex.Strategy.Common
{

  /// <summary>
  /// Provide data which draws labels in correct layer.
  /// </summary>
  public interface ILabelsWithLayerStrategyData
  {
    /// <summary>
    /// Gets layer of label.
    /// </summary>
    LabelLayer LabelsLayer {get;}
  }
}
