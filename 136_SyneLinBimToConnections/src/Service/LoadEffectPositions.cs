/*
 * Finds, for one topological member, the positions on its underlying 1D members where load effects
 * are read, and returns them as MemberIdent records. The constructor builds one
 * LoadEffectCandidateNodes set from all the topological members, and each query asks that set for
 * the candidate nodes of a single member. An ended member yields at most one ident, placed at the
 * candidate farthest from its connection point. A continuous member yields up to two: one found by
 * walking the design member's elements from the first, and one by walking back from the last.
 * Positions can be moved by Epsilon so that they fall just inside an element.
 */
using GALVENO.StructModel.Structure;
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.Connections.Topology;

namespace SyneLin.BimToConnections.Service
{
    internal class LoadEffectPositions
    {
        private readonly LoadEffectCandidateNodes _loadEffectCandidateNodes;
        /// <summary>
        /// Offset applied to positions that lie inside a member, toward the interior: a start
        /// position of 2.0 becomes 2.0001 and an end position of 2.0 becomes 1.9999.
        /// </summary>
        private const double Epsilon = 0.0001;

        public LoadEffectPositions(IEnumerable<ITopologicalMember> topologicalMembers)
        {
            _loadEffectCandidateNodes = new LoadEffectCandidateNodes(topologicalMembers);
        }

        /// <summary>
        /// The ended path returns null when it finds no usable node, and that null becomes an empty
        /// sequence, so callers always get an enumeration.
        /// </summary>
        public IEnumerable<MemberIdent> GetMemberIdents(ITopologicalMember topologicalMember)
        {
            if (topologicalMember.IsContinuous)
            {
                return GetMemberIdentsContinuous(topologicalMember);
            }
            else
            {
                var member = GetMemberIdentsEnded(topologicalMember);
                if (member == null)
                {
                    return Enumerable.Empty<MemberIdent>();
                }

                return new[] { member };
            }
        }

        /// <summary>
        /// Picks a connection point and then the farthest non-member candidate from it. Returns
        /// null only when the member has neither a node of its own marked as a connection point nor
        /// any non-member node.
        /// </summary>
        private MemberIdent GetMemberIdentsEnded(ITopologicalMember topologicalMember)
        {
            var designMember = (ConnectedDesignMember)topologicalMember.RelatedBeam;

            // Materialized once because the list is filtered several times below.
            var candidateNodes = _loadEffectCandidateNodes.GetCandidateNodes(topologicalMember).ToList();

            // Prefers a node that belongs to this member and is marked as a connection point.
            var connectionPointOpt = GetMemberConnectionPoint(topologicalMember, candidateNodes);

            var nonMemberNodes = candidateNodes
                .Where(x => !x.IsMemberNode)
                .ToList();

            LoadEffectCandidateNodes.CandidateNode connectionPoint;
            if (!connectionPointOpt.HasValue)
            {
                if (nonMemberNodes.Count == 0)
                {
                    return null;
                }

                // Fallback: the first non-member node stands in as the connection point and is
                // taken out of the pool for the farthest-node search.
                connectionPoint = nonMemberNodes[0];
                nonMemberNodes.RemoveAt(0);

                // If a member-node candidate sits at the same node Id, it replaces the fallback,
                // so positions come from the member-node entry. The Cast to nullable lets
                // FirstOrDefault return null instead of a default struct.
                if (candidateNodes.Count > 1)
                {
                    var sameConnectionCandidate = candidateNodes
                        .Where(x => x.IsMemberNode)
                        .Cast<LoadEffectCandidateNodes.CandidateNode?>()
                        .Where(x => x.Value.Node.Id == connectionPoint.Node.Id)
                        .FirstOrDefault();

                    if (sameConnectionCandidate != null)
                    {
                        connectionPoint = sameConnectionCandidate.Value;
                    }
                }
            }
            else
            {
                connectionPoint = connectionPointOpt.Value;
            }

            // Drops every non-member entry at the connection point's node, so that node is chosen
            // as the far end only when nothing else remains.
            nonMemberNodes.RemoveAll(x => x.Node.Id == connectionPoint.Node.Id);

            LoadEffectCandidateNodes.CandidateNode farthestCandidateNode;
            // With no other node left, the ident is placed at the connection point. With exactly
            // one, no sorting is needed.
            if (nonMemberNodes.Count == 0)
            {
                farthestCandidateNode = connectionPoint;
            }
            else if (nonMemberNodes.Count == 1)
            {
                farthestCandidateNode = nonMemberNodes[0];
            }
            else
            {
                farthestCandidateNode = GetFarthestNodeFromConnectionPoint(nonMemberNodes, connectionPoint);
            }

            // IsEnd comes from the connection point, while the position and the shift come from
            // the chosen far node.
            return GetMemberIdentEnded(designMember, farthestCandidateNode, connectionPoint.Node);
        }

        /// <summary>
        /// Yields up to two idents, a start and an end. Because this is an iterator, nothing runs
        /// until the result is enumerated.
        /// </summary>
        private IEnumerable<MemberIdent> GetMemberIdentsContinuous(ITopologicalMember topologicalMember)
        {
            var connectedDesignMember = (ConnectedDesignMember)topologicalMember.RelatedBeam;

            // Pairs of (member, element) in design-member order, scanned below from either end.
            var elements = GetElements(connectedDesignMember)
                .ToList();

            var candidateNodes = _loadEffectCandidateNodes.GetCandidateNodes(topologicalMember).ToList();

            var nonMemberNodes = candidateNodes
                .Where(x => !x.IsMemberNode)
                .ToList();

            // With no non-member nodes, the member's own connection-point nodes are used instead.
            // If there are none of those either, nothing is yielded.
            if (nonMemberNodes.Count == 0)
            {
                nonMemberNodes = candidateNodes
                    .Where(x => x.Node.TopologicalMember == topologicalMember)
                    .Where(x => x.Node.IsConnectionPoint)
                    .ToList();

                if (nonMemberNodes.Count == 0)
                {
                    yield break;
                }
            }

            // Both searches receive the same list. Each one reorders only its own copy, so the end
            // search still takes the original last entry as its reference.
            var start = GetMemberIdentsContinuousFromStart(elements, nonMemberNodes);
            var end = GetMemberIdentsContinuousFromEnd(elements, nonMemberNodes);

            // True when both searches landed on the same element, which turns on the Epsilon shift
            // for both idents. When only one side is found, one operand is null and the flag is
            // false.
            bool sameElement = start?.Item2.FoundOnElement.Id == end?.Item2.FoundOnElement.Id;

            var isReversed = false;
            if (start != null && end != null)
            {
                isReversed = IsMemberReversed(topologicalMember, start.Value.Item2, end.Value.Item2);
            }

            // When only one side is found, isReversed stays false. A lone start ident is then
            // marked as an end, and a lone end ident is not.
            if (start != null)
            {
                yield return GetMemberIdentContinuous(connectedDesignMember, start.Value.Item1, start.Value.Item2, !isReversed, sameElement);
            }

            if (end != null)
            {
                yield return GetMemberIdentContinuous(connectedDesignMember, end.Value.Item1, end.Value.Item2, isReversed, sameElement);
            }
        }

        /// <summary>
        /// Compares the direction from start to end against the member's ray using the sign of
        /// their dot product. Example: start (0,0,0), end (-3,0,0) and direction (1,0,0) give -3,
        /// so the member counts as reversed. The same node, or a dot product of exactly 0, counts
        /// as not reversed.
        /// </summary>
        private static bool IsMemberReversed(ITopologicalMember topologicalMember, LoadEffectCandidateNodes.CandidateNode start,
            LoadEffectCandidateNodes.CandidateNode end)
        {
            if (start.Node.Id == end.Node.Id)
            {
                return false;
            }

            var startPos = start.Node.Point3D;
            var endPos = end.Node.Point3D;

            var sx = endPos.X - startPos.X;
            var sy = endPos.Y - startPos.Y;
            var sz = endPos.Z - startPos.Z;

            var dir = topologicalMember.Ray.Direction;

            return sx * dir.X + sy * dir.Y + sz * dir.Z < 0d;
        }

        /// <summary>
        /// Returns the first node that belongs to this member and is a connection point, or null
        /// when there is none.
        /// </summary>
        private LoadEffectCandidateNodes.CandidateNode? GetMemberConnectionPoint(ITopologicalMember topologicalMember, IEnumerable<LoadEffectCandidateNodes.CandidateNode> nodes)
        {
            return nodes
                .Where(x => x.Node.TopologicalMember == topologicalMember)
                .Where(x => x.Node.IsConnectionPoint)
                .Cast<LoadEffectCandidateNodes.CandidateNode?>()
                .FirstOrDefault();
        }

        /// <summary>
        /// Orders candidates by distance along the design member from a fixed connection point. At
        /// equal distance on different elements, a node on the connection point's element sorts as
        /// smaller. All other ties compare equal and keep their input order, because LINQ sorting
        /// is stable.
        /// </summary>
        private sealed class FarthestCandidateNodeComparer : IComparer<LoadEffectCandidateNodes.CandidateNode>
        {
            private readonly LoadEffectCandidateNodes.CandidateNode _connectionPoint;

            public FarthestCandidateNodeComparer(LoadEffectCandidateNodes.CandidateNode connectionPoint)
            {
                _connectionPoint = connectionPoint;
            }

            public int Compare(LoadEffectCandidateNodes.CandidateNode x, LoadEffectCandidateNodes.CandidateNode y)
            {
                var distanceToX = GetDistanceToConnectionPoint(x);
                var distanceToY = GetDistanceToConnectionPoint(y);

                if (distanceToX > distanceToY)
                {
                    return 1;
                }

                if (distanceToX < distanceToY)
                {
                    return -1;
                }

                if (x.FoundOnElement.Id == y.FoundOnElement.Id)
                {
                    return 0;
                }

                if (IsOnSameElementAsConnectionPoint(x))
                {
                    return -1;
                }

                if (IsOnSameElementAsConnectionPoint(y))
                {
                    return 1;
                }

                return 0;
            }

            /// <summary>
            /// Distance is taken along PositionOnDesignMember, not in 3D: positions 1.5 and 4.0
            /// give 2.5.
            /// </summary>
            private double GetDistanceToConnectionPoint(LoadEffectCandidateNodes.CandidateNode x)
            {
                return Math.Abs(x.PositionOnDesignMember - _connectionPoint.PositionOnDesignMember);
            }

            private bool IsOnSameElementAsConnectionPoint(LoadEffectCandidateNodes.CandidateNode x)
            {
                return x.FoundOnElement.Id == _connectionPoint.FoundOnElement.Id;
            }
        }

        /// <summary>
        /// Returns the shift toward the element interior: -Epsilon at an end, +Epsilon otherwise,
        /// and 0 when the point is not inside.
        /// </summary>
        private double GetShift(bool isEnd, bool isInside)
        {
            var shift = isEnd ? -Epsilon : Epsilon;
            if (!isInside)
            {
                shift = 0;
            }

            return shift;
        }

        /// <summary>
        /// For continuous members the same-element flag is passed as isInside, so the shift is
        /// applied only when the start and end lie on one element.
        /// </summary>
        private MemberIdent GetMemberIdentContinuous(ConnectedDesignMember connectedDesignMember,
            IMember1D member, LoadEffectCandidateNodes.CandidateNode node, bool isEnd, bool isInside)
        {
            var shift = GetShift(isEnd, isInside);
            return new MemberIdent
            {
                IsEnd = isEnd,
                Member = member,
                PositionOnMember = node.AbsolutePositionOnMember + shift,
                RelativePositionOnElement = node.RelativeElementPosition + shift,
                Element = node.FoundOnElement,
                ConnectedDesignMember = connectedDesignMember
            };
        }

        private MemberIdent GetMemberIdentEnded(ConnectedDesignMember connectedDesignMember,
            LoadEffectCandidateNodes.CandidateNode candidateNode, LoadEffectCandidateNodes.Node connectionPoint)
        {
            var shift = GetShift(candidateNode.Node.IsSegmentEndPoint, candidateNode.Node.IsInsideOfMember);
            return new MemberIdent
            {
                IsEnd = connectionPoint.IsSegmentEndPoint,
                Member = candidateNode.FoundOnMember,
                PositionOnMember = candidateNode.AbsolutePositionOnMember + shift,
                RelativePositionOnElement = candidateNode.RelativeElementPosition + shift,
                Element = candidateNode.FoundOnElement,
                ConnectedDesignMember = connectedDesignMember
            };
        }

        /// <summary>
        /// Sorts the candidates by distance from the first candidate, then walks the elements from
        /// the first one. The first element that hosts any candidate returns its nearest candidate
        /// together with the owning member. Example: with candidates only on E2 and E3, a walk over
        /// E1, E2, E3 returns the nearest candidate on E2.
        /// </summary>
        private (IMember1D, LoadEffectCandidateNodes.CandidateNode)? GetMemberIdentsContinuousFromStart(
            IList<(IMember1D, IElement1D)> elements, List<LoadEffectCandidateNodes.CandidateNode> candidates)
        {
            var connectionPoint = candidates[0];

            // Reassigns the parameter to a new list, so the caller's list keeps its order.
            candidates = candidates
                .OrderBy(x => x, new FarthestCandidateNodeComparer(connectionPoint))
                .ToList();

            foreach (var (member, element) in elements)
            {
                foreach (var candidate in candidates)
                {
                    if (candidate.FoundOnElement.Id == element.Id)
                    {
                        return (member, candidate);
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Mirror of the start search: the reference is the last candidate, and the elements are
        /// walked from the last one backward.
        /// </summary>
        private (IMember1D, LoadEffectCandidateNodes.CandidateNode)? GetMemberIdentsContinuousFromEnd(
            IList<(IMember1D, IElement1D)> elements, List<LoadEffectCandidateNodes.CandidateNode> candidates)
        {
            var connectionPoint = candidates[candidates.Count - 1];

            candidates = candidates
                .OrderBy(x => x, new FarthestCandidateNodeComparer(connectionPoint))
                .ToList();

            for (int i = elements.Count - 1; i >= 0; i--)
            {
                var (member, element) = elements[i];
                foreach (var candidate in candidates)
                {
                    if (candidate.FoundOnElement.Id == element.Id)
                    {
                        return (member, candidate);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Flattens the design member's 1D members into (member, element) pairs, keeping the stored
        /// member order and each member's element order. Members that are not IMember1D are
        /// skipped.
        /// </summary>
        private IEnumerable<(IMember1D, IElement1D)> GetElements(ConnectedDesignMember connectedDesignMember)
        {
            foreach (var member in connectedDesignMember.DesignMember.Members.OfType<IMember1D>())
            {
                var elements = member.Elements1D;
                foreach (var element in elements)
                {
                    yield return (member, element);
                }
            }
        }

        /// <summary>
        /// Descending order puts the largest distance first. Among nodes at equal distance, one
        /// that is off the connection point's element wins over one that is on it.
        /// </summary>
        private static LoadEffectCandidateNodes.CandidateNode GetFarthestNodeFromConnectionPoint(
            List<LoadEffectCandidateNodes.CandidateNode> candidateNodes,
            LoadEffectCandidateNodes.CandidateNode connectionPoint)
        {
            return candidateNodes
                .OrderByDescending(x => x, new FarthestCandidateNodeComparer(connectionPoint))
                .First();
        }
    }
}
