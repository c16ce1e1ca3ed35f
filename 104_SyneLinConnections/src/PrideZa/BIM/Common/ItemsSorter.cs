/*
 * Groups the model's members, plates, fastener grids and welds into joints. Sort gives each member
 * two search nodes, one per end, each holding a box of surroundings measured from the node in that
 * member's local frame. It then links each node to nearby nodes of other members and to members
 * whose parameter at the node falls in 0..1. Nodes with the most links are processed first: each
 * unvisited node absorbs its linked members and plates, growing its box through ConnectNode and
 * ConnectPoints, and marks what it absorbed as visited. SelectBestTuple, using the size, filter
 * and tilt helpers below, then chooses which member is listed first in each joint.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using GALVENO;
using GALVENO.Geometry3D;
using Singletons;
using BoundingBox3D = GALVENO.Common.BoundingBox3D;
using GeomVector3D = GALVENO.Geometry3D.Vector3D;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace PrideZa.BIM.Common
{
    /// <summary>
    /// Sorting scheme for the items.
    /// </summary>
    public class ItemsSorter
    {
        /// <summary>
        /// Threshold handed to MemberGeometryExtensions.IsZeroLength and IsZeroLengthAfterRefresh
        /// by WhereAlmostParallel and WhereNotAlmostParallel, which split candidate members for
        /// SelectBestTuple.
        /// </summary>
        private const double AlmostParallelSine = 0.087156;
        /// <summary>
        /// In radians, compared with angles from Math.Acos in IsOblique; 0.08727 rad is about 5
        /// degrees, so directions within that of parallel or of perpendicular do not count as
        /// oblique.
        /// </summary>
        private const double AngleTolerance = 0.08726646259971647;

        /// <summary>
        /// Members must be set, while Plates, FastenerGrids and Welds may be null and are then
        /// treated as empty. The collections on data are replaced by their de-duplicated forms, so
        /// the caller sees that change. One joint is returned per processed node that keeps at
        /// least one left member.
        /// </summary>
        public SorterResult Sort(SorterData data, SorterSettings settings)
        {
            // Distinct compares through ItemEqualityComparer as Item, and Cast restores the
            // concrete type; the result is a deferred query, so every later pass over data.Members
            // runs the de-duplication again.
            data.Members = data.Members?.Distinct<Item>(new ItemEqualityComparer()).Cast<Member>();
            data.Plates = data.Plates?.Distinct<Item>(new ItemEqualityComparer()).Cast<Plate>();
            data.FastenerGrids = data.FastenerGrids?.Distinct<Item>(new ItemEqualityComparer()).Cast<FastenerGrid>();
            data.Welds = data.Welds?.Distinct<Item>(new ItemEqualityComparer()).Cast<Weld>();

            // Builds two nodes per member; their boxes are relative to the node's own location in
            // the member's local frame, which is how IsNear tests points.
            var nodes = data.Members.SelectMany(
                (member, index) =>
                {
                    var bounds = member.NodesBoundingBox();
                    // The smaller side of the member's node bounding box scales the search length
                    // along local X, e.g. Width 0.3 and Height 0.2 give size 0.2.
                    var size = Math.Min(bounds.Width, bounds.Height);
                    // Start box reaches size*LengthSearchCoefficient toward +X and
                    // size*OuterLengthSearchCoefficient toward -X; with size 0.2, coefficients 2
                    // and 0.5, X spans -0.1 to 0.4. Y and Z take the bounds' Left/Right and
                    // Top/Bottom scaled by the width and depth coefficients.
                    var startSurroundings = new BoundingBox3D
                    {
                        MaxX = size * settings.LengthSearchCoefficient,
                        MaxY = bounds.Right * settings.WidthSearchCoefficient,
                        MaxZ = bounds.Bottom * settings.DepthSearchCoefficient,
                        MinX = -size * settings.OuterLengthSearchCoefficient,
                        MinY = bounds.Left * settings.WidthSearchCoefficient,
                        MinZ = bounds.Top * settings.DepthSearchCoefficient
                    };
                    // The end box mirrors the start box in X, so with the same numbers it spans
                    // -0.4 to 0.1; Y and Z match the start box.
                    var endSurroundings = new BoundingBox3D
                    {
                        MaxX = size * settings.OuterLengthSearchCoefficient,
                        MaxY = bounds.Right * settings.WidthSearchCoefficient,
                        MaxZ = bounds.Bottom * settings.DepthSearchCoefficient,
                        MinX = -size * settings.LengthSearchCoefficient,
                        MinY = bounds.Left * settings.WidthSearchCoefficient,
                        MinZ = bounds.Top * settings.DepthSearchCoefficient
                    };
                    // Member at position index gets ids 2*index+1 and 2*index+2, e.g. index 2
                    // gives 5 and 6; the ids are only shown by DebuggerDisplay.
                    return new[]
                    {
                        new SortNode(index * 2 + 1, member.StartPoint, startSurroundings, member),
                        new SortNode(index * 2 + 2, member.EndPoint, endSurroundings, member)
                    };
                }).ToArray();

            // This pass only fills ConnectedMembers; no box has grown yet, so every node is tested
            // with its original surroundings.
            foreach (var node in nodes)
            {
                // Nodes of other members whose location lies in this node's box become candidates
                // carrying that node and its SideIndex, which is 0 or 1, so these candidates
                // always count as at a boundary.
                node.ConnectedMembers.AddRange(
                    nodes.Where(other => !ReferenceEquals(other.Master, node.Master) && node.IsNear(other.Location, 1e-10))
                        .Select(other => new SortCandidate(other, other.SideIndex)));

                // Every other member is then tested as a member the node lies along; members
                // already reached through one of their nodes are skipped so each member is listed
                // once per node.
                foreach (var member in data.Members.Where(item => !ReferenceEquals(item, node.Master)))
                {
                    if (node.ConnectedMembers.Find(item => ReferenceEquals(item.ResolvedMember, member)) != null)
                    {
                        continue;
                    }

                    var position = MemberGeometryExtensions.GetPointParameterAlongMember(member, node.Location, settings);
                    // Only parameters from 0 to 1 inclusive are kept; exactly 0 or 1 later gives
                    // the tuple flag true, anything in between gives false.
                    if (position >= 0d && position <= 1d)
                    {
                        node.ConnectedMembers.Add(new SortCandidate(member, position));
                    }
                }
            }

            // visited holds nodes already used or absorbed by a joint; plates is a mutable pool
            // and each claimed plate is removed from it, so a plate joins at most one joint.
            var joints = new List<Joint>();
            var visited = new List<SortNode>();
            var plates = data.Plates?.ToList() ?? new List<Plate>();
            // Busiest nodes go first and become the joint's main node; a node without candidates
            // never starts a joint, though it can still be absorbed.
            var orderedNodes = nodes.Where(item => item.ConnectedMembers.Count > 0).OrderByDescending(item => item.ConnectedMembers.Count);
            foreach (var node in orderedNodes)
            {
                // A node absorbed earlier, through CollectConnectedMembers or as an end of a right
                // member, starts no joint of its own.
                if (visited.Contains(node))
                {
                    continue;
                }

                visited.Add(node);
                // The master is flagged true because the node sits at one of its ends.
                var leftMembers = new List<(Member Member, bool IsLeft)> { (node.Master, true) };
                // Adds tuples for the candidates and grows this node's box to cover them; with
                // MultiConnectionChecking the candidates' own nodes are followed transitively.
                CollectConnectedMembers(node, node.ConnectedMembers, settings, visited, leftMembers);

                var nodePlates = new List<Plate>();
                // Repeats because each claimed plate enlarges the box and can bring more plates in
                // range; the loop ends on a pass that claims nothing, which must come as the pool
                // shrinks on each success.
                while (CollectPlates(plates, nodePlates, node))
                {
                }

                // Tested against the grown box; grids are not removed from data.FastenerGrids, so
                // one grid can appear in several joints.
                var fastenerGrids = data.FastenerGrids?.Where(
                                        fastenerGrid => node.IsNear(fastenerGrid.Position.Origin, 1e-10))
                                    .ToArray() ?? new FastenerGrid[0];

                var items = leftMembers.Select(item => item.Member).OfType<Item>().Concat(nodePlates).ToArray();
                // A weld is kept only when both welded items are among this joint's members or
                // plates.
                var welds = data.Welds?.Where(weld => items.Contains(weld.FirstItem) && items.Contains(weld.SecondItem))
                                .ToArray() ?? new Weld[0];

                // Members with both ends inside the box lie wholly within the joint and become
                // right members; a member with only one end inside stays left.
                var rightMembers = leftMembers.Where(
                        item => node.IsNear(item.Member.StartPoint, 1e-10) && node.IsNear(item.Member.EndPoint, 1e-10))
                    .ToList();
                // After removing those, duplicates of one member reached through different
                // candidates are merged; the merged flag is true if any copy was true, e.g. (M,
                // false) and (M, true) become (M, true).
                leftMembers = leftMembers.Except(rightMembers)
                    .GroupBy(item => item.Member)
                    .Select(group => (group.Key, group.Any(item => item.IsLeft)))
                    .ToList();
                // Also adds every member, linked or not, whose ends both lie inside the box under
                // settings.Tolerance, flagged true.
                rightMembers.AddRange(
                    data.Members.Where(
                            member => node.IsNear(member.StartPoint, settings.Tolerance) && node.IsNear(member.EndPoint, settings.Tolerance))
                        .Select(member => (member, true)));
                // Nodes at either end of a right member are marked visited by reference identity
                // of the point objects, so those ends start no joint later.
                visited.AddRange(
                    rightMembers.SelectMany(
                        item => nodes.Where(
                            other => ReferenceEquals(other.Location, item.Member.StartPoint) || ReferenceEquals(other.Location, item.Member.EndPoint))));

                // A node whose members all became right members yields no joint, and plates it
                // claimed are not returned to the pool.
                if (leftMembers.Count > 0)
                {
                    // The chosen tuple is moved to the front so it becomes LeftMembers[0]; a
                    // (null, false) result, meaning nothing chosen, leaves the order unchanged.
                    var best = SelectBestTuple(leftMembers, node);
                    var (member, isLeft) = best;
                    if ((member != null) || isLeft)
                    {
                        leftMembers.Remove(best);
                        leftMembers.Insert(0, best);
                    }

                    // RightMembers needs Distinct because a member can come both from the tuples
                    // and from the tolerance scan above.
                    var joint = new Joint(node.Location)
                    {
                        LeftMembers = leftMembers.Select(item => item.Member).Distinct().ToArray(),
                        RightMembers = rightMembers.Select(item => item.Member).Distinct().ToArray(),
                        Plates = nodePlates,
                        FastenerGrids = fastenerGrids,
                        Welds = welds
                    };
                    joints.Add(joint);
                }
            }

            return new SorterResult(joints);
        }

        /// <summary>
        /// Chooses the main member of a joint. A false flag comes only from a member candidate
        /// whose parameter at the node is strictly between 0 and 1; true marks members ending at
        /// the node. Tuples with a false flag are preferred when present; otherwise direction
        /// filters and the Z position of member ends decide. Every branch returns the largest match
        /// by GetSize, and a (null, false) tuple means nothing matched.
        /// </summary>
        internal static (Member Member, bool IsLeft) SelectBestTuple(IEnumerable<(Member Member, bool IsLeft)> tuples, SortNode node)
        {
            var unflagged = tuples.Where(item => !item.IsLeft);
            if (unflagged.Any())
            {
                var others = tuples.Except(unflagged);
                // Exactly one false-flagged member: it wins unless IsVertical holds for it and a
                // true-flagged member is significantly larger by IsSignificantlyLarger, in which
                // case the largest such member wins.
                if (!unflagged.Skip(1).Any())
                {
                    var single = unflagged.First();
                    var larger = SelectLargest(
                        others.Where(
                            item => RectExtensions.IsSignificantlyLarger(item.Member.NodesBoundingBox(), single.Member.NodesBoundingBox())));
                    if (IsVertical(single.Member) && (larger.Member != null || larger.IsLeft))
                    {
                        return larger;
                    }

                    return single;
                }

                var largest = SelectLargest(others);
                // With no true-flagged members largest is (null, false) and the size check is
                // skipped, since largest.Member would be null.
                var largerThanLargest = largest.Member == null && !largest.IsLeft
                    ? default((Member Member, bool IsLeft))
                    : SelectLargest(
                        unflagged.Where(
                            item => RectExtensions.IsSignificantlyLarger(item.Member.NodesBoundingBox(), largest.Member.NodesBoundingBox())));
                // A false-flagged member significantly larger than the largest true-flagged one
                // wins outright.
                if (largerThanLargest.Member != null || largerThanLargest.IsLeft)
                {
                    return largerThanLargest;
                }

                // Otherwise false-flagged members go through the not-parallel filter, then the
                // parallel filter, then size alone, each step taking the largest match.
                var notParallel = SelectLargestNotAlmostParallel(unflagged);
                if (notParallel.Member != null || notParallel.IsLeft)
                {
                    return notParallel;
                }

                var parallel = SelectLargestAlmostParallel(unflagged);
                if (parallel.Member != null || parallel.IsLeft)
                {
                    return parallel;
                }

                return SelectLargest(unflagged);
            }

            // From here every member has flag true.
            var notParallelTuples = WhereNotAlmostParallel(tuples);
            if (notParallelTuples.Any())
            {
                // Prefers members with an end below the node's Z that is not at the node itself,
                // e.g. a member from Z=0 to Z=3 at a node at Z=3 qualifies, while one from Z=3 to
                // Z=6 does not.
                var preferred = notParallelTuples.Where(
                    item => (item.Member.StartPoint.Z < node.Location.Z && !node.IsNear(item.Member.StartPoint, 1e-10))
                            || (item.Member.EndPoint.Z < node.Location.Z && !node.IsNear(item.Member.EndPoint, 1e-10)));
                if (preferred.Any())
                {
                    return SelectLargest(preferred);
                }

                return SelectLargest(notParallelTuples);
            }

            var parallelTuples = WhereAlmostParallel(tuples);
            if (parallelTuples.Any())
            {
                // The largest of all tuples beats the largest vertical member of the parallel set
                // only when that vertical member exists and is significantly smaller; otherwise
                // the largest of the parallel set wins.
                var largest = SelectLargest(tuples);
                var largestVertical = SelectLargest(parallelTuples.Where(item => IsVertical(item.Member)));
                if ((largestVertical.Member != null || largestVertical.IsLeft)
                    && RectExtensions.IsSignificantlyLarger(largest.Member.NodesBoundingBox(), largestVertical.Member.NodesBoundingBox()))
                {
                    return largest;
                }

                return SelectLargest(parallelTuples);
            }

            // Reached only when both filters match nothing.
            return SelectLargest(tuples);
        }

        /// <summary>
        /// Compares by GetSize; callers treat a (null, false) result as no match.
        /// </summary>
        private static (Member Member, bool IsLeft) SelectLargest(IEnumerable<(Member Member, bool IsLeft)> tuples)
        {
            return tuples.MaxByOrDefault(GetSize);
        }

        private static IEnumerable<(Member Member, bool IsLeft)> WhereAlmostParallel(IEnumerable<(Member Member, bool IsLeft)> tuples)
        {
            return tuples.Where(item => MemberGeometryExtensions.IsZeroLength(item.Member, AlmostParallelSine));
        }

        private static IEnumerable<(Member Member, bool IsLeft)> WhereNotAlmostParallel(IEnumerable<(Member Member, bool IsLeft)> tuples)
        {
            return tuples.Where(item => MemberGeometryExtensions.IsZeroLengthAfterRefresh(item.Member, AlmostParallelSine));
        }

        private static (Member Member, bool IsLeft) SelectLargestAlmostParallel(IEnumerable<(Member Member, bool IsLeft)> tuples)
        {
            return WhereAlmostParallel(tuples).MaxByOrDefault(GetSize);
        }

        private static (Member Member, bool IsLeft) SelectLargestNotAlmostParallel(IEnumerable<(Member Member, bool IsLeft)> tuples)
        {
            return WhereNotAlmostParallel(tuples).MaxByOrDefault(GetSize);
        }

        /// <summary>
        /// Same measure that scales node search boxes: the smaller side of the node bounding box,
        /// e.g. 0.3 by 0.2 gives 0.2.
        /// </summary>
        private static double GetSize((Member Member, bool IsLeft) tuple)
        {
            var bounds = tuple.Member.NodesBoundingBox();
            return Math.Min(bounds.Width, bounds.Height);
        }

        /// <summary>
        /// When IsZeroLength holds at 1e-09, local Z is compared with global Z; when only
        /// IsZeroLengthAfterRefresh holds, the answer is false; otherwise local Z is compared with
        /// the normal described below. The result is true only when IsOblique finds the angle clear
        /// of both parallel and perpendicular.
        /// </summary>
        private static bool IsVertical(Member member)
        {
            GeomVector3D direction = default;
            if (MemberGeometryExtensions.IsZeroLength(member, 1e-09))
            {
                direction = member.Lcs.AxisZ;
                return IsOblique(GeomVector3D.DotProduct(direction.Normalize(), new GeomVector3D(0d, 0d, 1d)));
            }

            if (MemberGeometryExtensions.IsZeroLengthAfterRefresh(member, 1e-09))
            {
                return false;
            }

            // Dropping Z projects local X onto the horizontal plane; crossing local X (a,b,c) with
            // (a,b,0) gives (-bc, ac, 0), a horizontal normal to the vertical plane holding local
            // X, which is then compared with local Z.
            direction.CopyFrom(member.Lcs.AxisX);
            direction.DirectionZ = 0d;
            var horizontal = direction;
            direction = GeomVector3D.CrossProduct(member.Lcs.AxisX, horizontal);
            return IsOblique(GeomVector3D.DotProduct(direction.Normalize(), member.Lcs.AxisZ));
        }

        /// <summary>
        /// Appends a tuple per unvisited candidate to tuples and merges each candidate's box into
        /// node, so the root node's box ends up covering everything it absorbs.
        /// </summary>
        private static void CollectConnectedMembers(
            SortNode node,
            List<SortCandidate> candidates,
            SorterSettings settings,
            List<SortNode> visited,
            List<(Member Member, bool IsLeft)> tuples
        )
        {
            foreach (var candidate in candidates)
            {
                // Member candidates have no node and visited never holds null, so they are never
                // skipped here.
                if (visited.Contains(candidate.Node))
                {
                    continue;
                }

                // Node candidates always carry true, since SideIndex is 0 or 1; member candidates
                // carry true only at exactly 0 or 1.
                tuples.Add((candidate.ResolvedMember, candidate.IsAtBoundary));
                if (candidate.Node != null)
                {
                    node.ConnectNode(candidate.Node);
                }
                else
                {
                    // For a member candidate a temporary node with id -1 is made at the
                    // candidate's parameter on the member, with a box built like a start node's;
                    // e.g. RelativePosition 0.5 puts it at the midpoint. Only its box is used,
                    // merged into the root.
                    var member = candidate.ResolvedMember;
                    var bounds = member.NodesBoundingBox();
                    var size = Math.Min(bounds.Width, bounds.Height);
                    var surroundings = new BoundingBox3D
                    {
                        MaxX = size * settings.LengthSearchCoefficient,
                        MaxY = bounds.Right * settings.WidthSearchCoefficient,
                        MaxZ = bounds.Bottom * settings.DepthSearchCoefficient,
                        MinX = -size * settings.OuterLengthSearchCoefficient,
                        MinY = bounds.Left * settings.WidthSearchCoefficient,
                        MinZ = bounds.Top * settings.DepthSearchCoefficient
                    };
                    var location = GeomOperation.Add(
                        member.StartPoint,
                        GeomOperation.Multiply(
                            GeomOperation.Subtract(member.EndPoint, member.StartPoint),
                            candidate.RelativePosition));
                    var memberNode = new SortNode(-1, location, surroundings, member);
                    node.ConnectNode(memberNode);
                }

                // Marked visited so it starts no joint later and is not expanded again during
                // recursion.
                if (candidate.Node != null)
                {
                    visited.Add(candidate.Node);
                }

                // Recursion feeds the neighbour's own candidates into the same root node and tuple
                // list, so chains of touching nodes form one joint; repeated members are merged
                // later by Sort.
                if (settings.MultiConnectionChecking)
                {
                    if (candidate.Node != null)
                    {
                        CollectConnectedMembers(node, candidate.Node.ConnectedMembers, settings, visited, tuples);
                    }
                }
            }
        }

        /// <summary>
        /// Moves every pool plate near the node into nodePlates and grows the box by its vertices;
        /// returns whether any plate was claimed.
        /// </summary>
        private static bool CollectPlates(List<Plate> plates, List<Plate> nodePlates, SortNode node)
        {
            var found = false;
            // Walks backwards so RemoveAt(j) shifts only entries already checked.
            for (var j = plates.Count - 1; 0 <= j; j--)
            {
                var plate = plates[j];
                Point3D[] vertices = plate.Vertices.Select(vertex => vertex.ToMediaPoint()).ToArray();
                var vertexCentroid = GetVertexCentroid(vertices);
                var perimeterCentroid = GetPerimeterCentroid(vertices);
                var areaCentroid = GetAreaCentroid(vertices);
                // Tolerance is twice the plate thickness, e.g. 0.02 for a plate 0.01 thick.
                var tolerance = plate.Thickness * 2d;
                // A plate is claimed if any of its three centroids or any single vertex lies in
                // the box.
                if (!node.IsNear(vertexCentroid, tolerance)
                    && !node.IsNear(perimeterCentroid, tolerance)
                    && !node.IsNear(areaCentroid, tolerance)
                    && !vertices.Any(vertex => node.IsNear(vertex, tolerance)))
                {
                    continue;
                }

                // Claimed vertices grow the box, which is why the caller repeats the pass.
                found = true;
                node.ConnectPoints(vertices);
                plates.RemoveAt(j);
                nodePlates.Add(plate);
            }

            return found;
        }

        /// <summary>
        /// Plain mean of the vertices, e.g. (0,0,0),(2,0,0),(2,2,0),(0,2,0) gives (1,1,0); an empty
        /// list yields NaN from 0/0.
        /// </summary>
        private static Point3D GetVertexCentroid(IList<Point3D> points)
        {
            double sx = 0, sy = 0, sz = 0;
            int length = points.Count;
            for (int i = 0; i < length; ++i)
            {
                sx += points[i].X;
                sy += points[i].Y;
                sz += points[i].Z;
            }

            var result = new Point3D();
            result.X = sx / length;
            result.Y = sy / length;
            result.Z = sz / length;
            return result;
        }

        /// <summary>
        /// Mean of edge midpoints weighted by edge length over a closed loop whose first edge runs
        /// from the last vertex to the first. For the square (0,0,0),(2,0,0),(2,2,0),(0,2,0) each
        /// edge has length 2 and the midpoints (1,0),(2,1),(1,2),(0,1) average to (1,1,0). Repeated
        /// vertices form zero-length edges that add no weight.
        /// </summary>
        private static Point3D GetPerimeterCentroid(IList<Point3D> points)
        {
            double sx = 0, sy = 0, sz = 0, sw = 0;
            int length = points.Count;
            double a_x = points[length - 1].X;
            double a_y = points[length - 1].Y;
            double a_z = points[length - 1].Z;
            for (int i = 0; i < length; ++i)
            {
                double b_x = points[i].X;
                double b_y = points[i].Y;
                double b_z = points[i].Z;
                double dx = b_x - a_x, dy = b_y - a_y, dz = b_z - a_z;
                var w = Math.Sqrt(dx * dx + dy * dy + dz * dz);
                sx += (a_x + b_x) / 2 * w;
                sy += (a_y + b_y) / 2 * w;
                sz += (a_z + b_z) / 2 * w;
                sw += w;
                a_x = b_x;
                a_y = b_y;
                a_z = b_z;
            }

            var result = new Point3D();
            result.X = sx / sw;
            result.Y = sy / sw;
            result.Z = sz / sw;
            return result;
        }

        /// <summary>
        /// Fans triangles (p0, p[i-1], p[i]) from the first vertex and averages their centroids
        /// weighted by area, each area taken as positive. The square
        /// (0,0,0),(2,0,0),(2,2,0),(0,2,0) splits into two triangles of area 2 with centroids
        /// (4/3,2/3,0) and (2/3,4/3,0), giving (1,1,0). Needs at least two vertices, and with fewer
        /// than three the weight sum is zero and the result is NaN.
        /// </summary>
        private static Point3D GetAreaCentroid(IList<Point3D> points)
        {
            double sx = 0, sy = 0, sz = 0, sw = 0;
            Point3D a = points[0];
            Point3D b = points[1];
            int l = points.Count;
            for (int i = 2; i < l; ++i)
            {
                var c = points[i];
                // ab and ac hold c-a and c-b; their cross product still has length twice the
                // triangle's area, the same as (b-a)×(c-a).
                var ab = Point3D.Subtract(c, a);
                var ac = Point3D.Subtract(c, b);
                var abXac = Vector3D.CrossProduct(ab, ac);
                var w = abXac.Length / 2;
                sx += w * (a.X + b.X + c.X) / 3;
                sy += w * (a.Y + b.Y + c.Y) / 3;
                sz += w * (a.Z + b.Z + c.Z) / 3;
                sw += w;
                b = c;
            }

            var result = new Point3D();
            result.X = sx / sw;
            result.Y = sy / sw;
            result.Z = sz / sw;
            return result;
        }

        /// <summary>
        /// Takes the cosine between two unit directions; its sign is ignored, so opposite
        /// directions count as parallel.
        /// </summary>
        internal static bool IsOblique(double cosine)
        {
            // d0 is the angle to parallel, from 0 to π/2, and d90 the angle to perpendicular;
            // cosine 0.5 gives d0≈1.047 and d90≈0.524, both above AngleTolerance, so true, while
            // cosine 1 or 0 gives false.
            var d0 = Math.Acos(Math.Abs(cosine));
            var d90 = Math.PI / 2 - d0;
            if (MathHelper.IsLessOrEqual(d0, AngleTolerance, 1e-10)
                || MathHelper.IsLessOrEqual(d90, AngleTolerance, 1e-10))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Items sorter node.
        /// </summary>
        [DebuggerDisplay("{Id}: {Location}")]
        internal sealed class SortNode
        {
            /// <summary>
            /// Default tolerance used to compare points with the node.
            /// </summary>
            private const double DefaultTolerance = 1.0e-10;

            /// <summary>
            /// Node ID.
            /// </summary>
            private readonly int id;

            /// <summary>
            /// Node location.
            /// </summary>
            private readonly IPoint3D location;

            /// <summary>
            /// Node surroundings.
            /// </summary>
            private readonly BoundingBox3D surroundings;

            /// <summary>
            /// Node master member.
            /// </summary>
            private readonly Member master;

            /// <summary>
            /// Location of node in the local coordinate system of the master member.
            /// </summary>
            private readonly IPoint3D locationInLcs;

            /// <summary>
            /// Members connected to this node.
            /// </summary>
            private readonly List<SortCandidate> connectedMembers = new List<SortCandidate>();

            /// <summary>
            /// Initializes a new instance of the <see cref="SortNode"/> class.
            /// </summary>
            /// <param name="id">Node ID.</param>
            /// <param name="location">Node location.</param>
            /// <param name="surroundings">Node surroundings.</param>
            /// <param name="member">Node master member.</param>
            public SortNode(
                int id,
                IPoint3D location,
                BoundingBox3D surroundings,
                Member member)
            {
                this.id = id;
                this.location = location;
                this.surroundings = surroundings;
                master = member;
                // Fixed at construction; IsNear, ConnectNode and ConnectPoints all measure from
                // this local point.
                locationInLcs = member.Lcs.TransformToLCS(location);
            }

            /// <summary>
            /// Gets node ID.
            /// </summary>
            /// <value>Node ID.</value>
            internal int Id => id;

            /// <summary>
            /// Gets node location.
            /// </summary>
            /// <value>Node location.</value>
            public IPoint3D Location => location;

            /// <summary>
            /// Gets node surroundings.
            /// </summary>
            /// <value>Node surroundings.</value>
            public BoundingBox3D Surroundings => surroundings;

            /// <summary>
            /// Gets node master member.
            /// </summary>
            /// <value>Node master.</value>
            public Member Master => master;

            /// <summary>
            /// Gets the members connected to this node.
            /// </summary>
            /// <value>Members connected to this node.</value>
            public List<SortCandidate> ConnectedMembers => connectedMembers;

            /// <summary>
            /// Gets the side of the master member where the node lies.
            /// </summary>
            /// <value>0 if the node is at the start of the master member; otherwise 1.</value>
            public double SideIndex => ReferenceEquals(Location, Master.StartPoint) ? 0 : 1;

            /// <summary>
            /// Gets the location in the lcs of the master member.
            /// </summary>
            /// <value>The location in the lcs of the master member.</value>
            internal IPoint3D LocationInLCS => locationInLcs;

            /// <summary>
            /// Indicates whether the specified 3D point lies in the surroundings of this node.
            /// </summary>
            /// <param name="point">
            /// A point to compare with this node's location.
            /// </param>
            /// <param name="tolerance">
            /// A value that represents the tolerance used for comparison.
            /// </param>
            public bool IsNear(
                IPoint3D point,
                double tolerance = DefaultTolerance)
            {
                return IsNear(point.ToMediaPoint(), tolerance);
            }

            /// <summary>
            /// Indicates whether the specified 3D point lies in the surroundings of this node.
            /// </summary>
            /// <param name="point">
            /// A point to compare with this node's location.
            /// </param>
            /// <param name="tolerance">
            /// A value that represents the tolerance used for comparison.
            /// </param>
            public bool IsNear(
                Point3D point,
                double tolerance = DefaultTolerance)
            {
                // The point is moved into the master's frame and made relative to the node,
                // matching how the box is stored; a point 0.1 along local X from the node tests
                // the box at (0.1, 0, 0).
                var local = (Point3D)(Master.Lcs.TransformToLCS(point) - LocationInLCS.ToMediaPoint());
                return Surroundings.Contains(local, tolerance);
            }

            /// <summary>
            /// Extends the surroundings of this node by the surroundings of the specified node.
            /// </summary>
            /// <param name="node">
            /// A node whose surroundings are added.
            /// </param>
            public void ConnectNode(SortNode node)
            {
                // The other node's box corners are offsets from its own local location, so adding
                // that location gives coordinates in the other master's frame; these go to global,
                // then into this master's frame relative to this node. The box stays axis-aligned
                // here, so a rotated box is covered by the extent of its corners.
                var offset = (Vector3D)node.LocationInLCS.ToMediaPoint();
                var origin = LocationInLCS.ToMediaPoint();
                IList<Point3D> corners = BoundingBoxExtensions.GetCorners(node.Surroundings);

                for (var i = corners.Count - 1; 0 <= i; i--)
                {
                    var corner = corners[i] + offset;
                    corner = node.Master.Lcs.TransformToGCS(corner);
                    Point3D position = (Vector3D)Master.Lcs.TransformToLCS(corner) - origin;
                    Surroundings.MergeWith(ref position);
                }
            }

            /// <summary>
            /// Extends the surroundings of this node by the specified points given in global coordinates.
            /// </summary>
            /// <param name="points">
            /// Points to add.
            /// </param>
            public void ConnectPoints(IList<Point3D> points)
            {
                // Same conversion as ConnectNode, for points already given in global coordinates.
                var origin = LocationInLCS.ToMediaPoint();

                for (var i = points.Count - 1; 0 <= i; i--)
                {
                    Point3D position = (Vector3D)Master.Lcs.TransformToLCS(points[i]) - origin;
                    Surroundings.MergeWith(ref position);
                }
            }
        }

        /// <summary>
        /// Member join sorter node end joint.
        /// </summary>
        internal sealed class SortCandidate
        {
            /// <summary>
            /// Member.
            /// </summary>
            private readonly Member member;
            /// <summary>
            /// Set only by the node constructor, while member is set only by the member
            /// constructor, so one of the two stays null.
            /// </summary>
            private readonly SortNode node;

            /// <summary>
            /// Relative position of member end joint in the range from 0 to 1.
            /// </summary>
            private readonly double relativePosition;

            /// <summary>
            /// Initializes a new instance of the <see cref="SortCandidate"/> class.
            /// </summary>
            /// <param name="member">Member.</param>
            /// <param name="relativePosition">Relative position of member end joint in the range from 0 to 1.</param>
            public SortCandidate(Member member, double relativePosition)
            {
                this.member = member;
                this.relativePosition = relativePosition;
            }

            /// <summary>
            /// Initializes a new instance of the <see cref="SortCandidate"/> class.
            /// </summary>
            /// <param name="node">Node.</param>
            /// <param name="relativePosition">Relative position of member end joint in the range from 0 to 1.</param>
            public SortCandidate(SortNode node, double relativePosition)
            {
                this.node = node;
                this.relativePosition = relativePosition;
            }

            /// <summary>
            /// Gets node.
            /// </summary>
            /// <value>Node.</value>
            public SortNode Node => node;

            /// <summary>
            /// Gets member.
            /// </summary>
            /// <value>The member, or the master member of the node when no member is set.</value>
            public Member ResolvedMember
            {
                get
                {
                    // A member set directly wins; otherwise the node's master is used, and null
                    // results when neither is set.
                    if (member != null || Node == null)
                    {
                        return member;
                    }

                    return Node.Master;
                }
            }

            /// <summary>
            /// Gets relative position of member end joint in the range from 0 to 1.
            /// </summary>
            /// <value>Relative position of member end joint in the range from 0 to 1.</value>
            public double RelativePosition => relativePosition;

            /// <summary>
            /// Gets a value indicating whether <see cref="RelativePosition"/> is at an end of the member.
            /// </summary>
            /// <value><see langword="true"/> if the position is 0 or 1; otherwise <see langword="false"/>.</value>
            public bool IsAtBoundary => RelativePosition == 0 || RelativePosition == 1;
        }
    }
}
