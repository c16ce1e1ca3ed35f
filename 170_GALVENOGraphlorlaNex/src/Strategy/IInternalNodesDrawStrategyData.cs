/*
 * Node data exposed as a count plus a label and a point per index, with a flag for drawing node
 * labels.
 */
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.Strategy
{
  public interface IInternalNodesDrawStrategyData
  {
    bool DrawNodeLabels { get; }
    int NodesCount { get; }
    string GetNodeLabel(int nodeIndex);
    IPoint3D GetNode(int nodeIndex);
  }
}
