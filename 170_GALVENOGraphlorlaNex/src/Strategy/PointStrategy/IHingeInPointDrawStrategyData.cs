/*
 * Hinge at a point: one HingeTypeInDirrection value for each of X, Y, Z, Rx, Ry and Rz, plus an
 * IsBegin flag.
 */
using GALVENO.StructModel.Structure;

namespace GALVENO.GraphlorlaNex.Strategy.PointStrategy
{
  public interface IHingeInPointDrawStrategyData : IPointDrawStrategyData, IDrawStrategyData
  {
    HingeTypeInDirrection X { get; }
    HingeTypeInDirrection Y { get; }
    HingeTypeInDirrection Z { get; }
    HingeTypeInDirrection Rx { get; }
    HingeTypeInDirrection Ry { get; }
    HingeTypeInDirrection Rz { get; }
    bool IsBegin { get; }
  }
}
