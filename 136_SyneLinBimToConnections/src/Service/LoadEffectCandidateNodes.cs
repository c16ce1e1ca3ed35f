/*
 * Gathers the start and end nodes of every 1D element of the design members behind the given
 * topological members. For each topological member, it then finds which of those nodes lie on its
 * own elements and records their positions along the element, the member and the whole design
 * member. Nodes are matched by the model id of their point. While candidates are built, each node
 * is counted once for every element of another design member it falls on. GetCandidateNodes then
 * keeps a candidate only if its node was counted or it is the member's own connection point.
 */
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Topology;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connectivity;
using SyneLin.OpenModel.Topology;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.BimToConnections.Service;
internal class LoadEffectCandidateNodes
{
    public struct Node
    {
        public IPoint3D Point3D;
        public IElement1D Element;
        public ITopologicalMember TopologicalMember;
        public bool IsSegmentEndPoint;
        public bool IsConnectionPoint;
        public GALVENO.Common.CheckMember.IDesignMember DesignMember;
        public bool IsInsideOfMember;

        /// <summary>
        /// Nodes from different members that share one point object get the same Id, so they share
        /// one entry in the use counts.
        /// </summary>
        public int Id => GetPoint3DId(Point3D);
    }

    public struct CandidateNode
    {
        public Node Node;
        public double PositionOnDesignMember;
        public double AbsolutePositionOnMember;
        public double RelativeElementPosition;
        public IElement1D FoundOnElement;
        public IMember1D FoundOnMember;
        public bool IsMemberNode;
    }

    private readonly List<Node> _nodes;
    /// <summary>
    /// Keyed by point id, holding how many elements of other design members a node with that point
    /// was found on.
    /// </summary>
    private readonly Dictionary<int, int> _nodeUseCount = new();
    private readonly Dictionary<int, List<CandidateNode>> _candidateNodes = new();

    public LoadEffectCandidateNodes(IEnumerable<ITopologicalMember> topologicalMembers)
    {
        // All nodes are gathered before any search, so each member's search below sees the nodes
        // of every member, its own included.
        _nodes = topologicalMembers.SelectMany(x => GetNodes(x)).ToList();

        foreach (var topologicalMember in topologicalMembers)
        {
            // ToList runs the lazy iterator at once, which fills _nodeUseCount as a side effect,
            // so all counts are complete before any query; a repeated TopologicalId overwrites the
            // earlier list.
            _candidateNodes[topologicalMember.TopologicalId] = GetAllCandidateNodes(topologicalMember).ToList();
        }
    }

    public IEnumerable<CandidateNode> GetCandidateNodes(ITopologicalMember topologicalMember)
    {
        // The dictionary indexer throws for a member that was not passed to the constructor.
        return _candidateNodes[topologicalMember.TopologicalId]
            .Where(x => GetNodeUseCount(x.Node) > 0 || (x.Node.IsConnectionPoint && x.IsMemberNode));
    }

    private int GetNodeUseCount(Node node)
    {
        if (_nodeUseCount.TryGetValue(node.Id, out var count))
        {
            return count;
        }
        return 0;
    }

    private IEnumerable<CandidateNode> GetAllCandidateNodes(ITopologicalMember topologicalMember)
    {
        // The cast throws if RelatedBeam is not a ConnectedDesignMember.
        var m = (ConnectedDesignMember)topologicalMember.RelatedBeam;
        var designMember = m.DesignMember;
        // memberStart runs across all members of the design member, while elementStart restarts
        // for each member; with two members of elements 2 and 3, a point halfway along the second
        // member's first element gives 1 on the member and 6 on the design member.
        double memberStart = 0.0;

        foreach (var member in designMember.Members.OfType<IMember1D>())
        {
            double elementStart = 0.0;

            foreach (var element in member.Elements1D)
            {
                double elementLength = GeomOperation.GetLength(element.LineSegment);

                foreach (var node in _nodes)
                {
                    double positionOnElement = 0.0;
                    // Returns the relative position along the element, from 0 to 1, through the
                    // ref argument, within a tolerance of 0.0001.
                    if (GeomOperation.IsPointOnSegmentRelative(element.LineSegment, node.Point3D, ref positionOnElement, true, 0.0001))
                    {
                        // Nodes of the member's own design member are not counted as used by it.
                        var isMemberNode = ((GALVENO.DataModel.IModelItem)node.DesignMember).Id == ((GALVENO.DataModel.IModelItem)designMember).Id;
                        if (!isMemberNode)
                        {
                            // A node at the shared end of two adjacent elements of another member
                            // lies on both and is counted twice.
                            _nodeUseCount[node.Id] = GetNodeUseCount(node) + 1;
                        }

                        yield return new CandidateNode
                        {
                            Node = node,
                            AbsolutePositionOnMember = positionOnElement * elementLength + elementStart,
                            PositionOnDesignMember = positionOnElement * elementLength + memberStart,
                            FoundOnElement = element,
                            FoundOnMember = member,
                            RelativeElementPosition = positionOnElement,
                            IsMemberNode = isMemberNode,
                        };
                    }
                }

                memberStart += elementLength;
                elementStart += elementLength;
            }
        }
    }

    private static IEnumerable<Node> GetNodes(ITopologicalMember topologicalMember)
    {
        // -1 marks that the related beam has no connection point.
        int connectionPointNodeId = -1;

        if (topologicalMember.RelatedBeam.ConnectionPoint != null)
        {
            connectionPointNodeId = GetPoint3DId(topologicalMember.RelatedBeam.ConnectionPoint);
        }

        var relatedDesignMember = (ConnectedDesignMember)topologicalMember.RelatedBeam;
        var designMember = relatedDesignMember.DesignMember;

        foreach (var member in designMember.Members.OfType<IMember1D>())
        {
            int last = member.Elements1D.Count;

            // Each element yields both ends, so adjacent elements produce two nodes at the same
            // point; a start is inside unless on the first element, an end unless on the last.
            for (int i = 0; i < last; i++)
            {
                var element = member.Elements1D[i];

                var lineSegment = element.LineSegment;
                yield return new Node()
                {
                    Element = element,
                    Point3D = lineSegment.StartPoint,
                    TopologicalMember = topologicalMember,
                    IsSegmentEndPoint = false,
                    IsConnectionPoint = connectionPointNodeId == GetPoint3DId(lineSegment.StartPoint),
                    DesignMember = designMember,
                    IsInsideOfMember = i > 0,
                };

                yield return new Node()
                {
                    Element = element,
                    Point3D = lineSegment.EndPoint,
                    TopologicalMember = topologicalMember,
                    IsSegmentEndPoint = true,
                    IsConnectionPoint = connectionPointNodeId == GetPoint3DId(lineSegment.EndPoint),
                    DesignMember = designMember,
                    IsInsideOfMember = i < last - 1,
                };
            }
        }
    }

    private static int GetPoint3DId(IPoint3D point)
    {
        return ((GALVENO.DataModel.IModelItem)point).Id;
    }
}
