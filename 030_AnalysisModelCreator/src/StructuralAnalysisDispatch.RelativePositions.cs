/*
 * Turns structural segments into analysis-model nodes by way of relative positions along each
 * segment, where 0 is the start and 1 the end. Position lists start as {0, 1} from
 * CreateRelPositions, are refined by GetRelativePositions and AddRefinePositions, and are shared
 * between touching segments by UpdateRelativePositions and UnifyRelPositionsTwoSegments through
 * InsertSegmentPosition. CreatePointsFromRelativePositions then turns each list into Node objects
 * on the segment, shifted by any initial imperfection, and AddNodesToAnalysisModel or its Local
 * variant merges coincident nodes, numbers them and appends them to the analysis node list. The
 * BindedPointPosition overload fills mapTempBindedPointsAmSm, which the node-adding methods read
 * to build mapBindedPointSmAm, so it has to run before them.
 */
using GALVENO;
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using AnalysisModel;

namespace AnalysisModelCreator
{
    public partial class StructuralAnalysisDispatch
    {
        /// <summary>
        /// Merges the nodes of every segment list into analysisNodes, but it looks for duplicates
        /// only among nodes added during this call (allANodes). Nodes already in analysisNodes
        /// before the call are therefore never reused, unlike AddNodesToAnalysisModel.
        /// </summary>
        protected void AddNodesToAnalysisModelLocal(IDictionary<ISegment3D, IList<IPoint3D>> segmentNodes, IList<IPoint3D> analysisNodes)
        {
            IList<IPoint3D> allANodes = new List<IPoint3D>();
            // The structural-to-analysis map is rebuilt from scratch on every call, so only
            // bindings from the latest run survive.
            mapBindedPointSmAm = new Dictionary<IPoint3D, IPoint3D>();
            int id = 0;
            if (analysisNodes.Count > 0)
            {
                // New ids continue after the Id of the last node in the list. For example, if that
                // node has Id 7, the first new node gets 8. An empty list starts at 1.
                id = (analysisNodes[analysisNodes.Count - 1] as IModelItem).Id;
            }
            id++;

            foreach (KeyValuePair<ISegment3D, IList<IPoint3D>> segmentNode in segmentNodes)
            {
                IList<IPoint3D> nodes = segmentNode.Value;

                for (int i = 0; i < nodes.Count; i++)
                {
                    Node node = nodes[i] as Node;
                    Node thisNode = null;
                    // When a node within tolerance already exists, the segment list is pointed at
                    // that instance, so neighbouring segments share one node object instead of two
                    // equal copies.
                    if (FindNode(allANodes, node, ref thisNode))
                    {
                        nodes[i] = thisNode;
                    }
                    else
                    {
                        // Only nodes that are new get an id and are appended, so each distinct
                        // location is numbered once.
                        thisNode = node;
                        node.Id = id++;
                        analysisNodes.Add(node);
                        allANodes.Add(node);
                    }
                    IPoint3D sNode;
                    // The lookup uses the node as created, before replacement. If two created
                    // nodes map to the same structural point, the later entry overwrites the earlier.
                    if (mapTempBindedPointsAmSm != null && mapTempBindedPointsAmSm.TryGetValue(node, out sNode) && sNode != null)
                    {
                        mapBindedPointSmAm[sNode] = thisNode;
                    }
                }
            }
        }

        /// <summary>
        /// Same as the Local variant, except that the duplicate search runs over the whole
        /// analysisNodes list. Nodes that existed before the call are reused, and newly added ones
        /// become candidates for later segments in the same loop.
        /// </summary>
        protected void AddNodesToAnalysisModel(IDictionary<ISegment3D, IList<IPoint3D>> segmentNodes, IList<IPoint3D> analysisNodes)
        {
            mapBindedPointSmAm = new Dictionary<IPoint3D, IPoint3D>();
            int id = 0;
            if (analysisNodes.Count > 0)
            {
                id = (analysisNodes[analysisNodes.Count - 1] as IModelItem).Id;
            }
            id++;

            foreach (KeyValuePair<ISegment3D, IList<IPoint3D>> segmentNode in segmentNodes)
            {
                IList<IPoint3D> nodes = segmentNode.Value;

                for (int i = 0; i < nodes.Count; i++)
                {
                    Node node = nodes[i] as Node;
                    Node thisNode = null;
                    // Because analysisNodes grows inside this loop, each node is compared against
                    // every node added so far, which makes the cost grow with the square of the
                    // node count.
                    if (FindNode(analysisNodes, node, ref thisNode))
                    {
                        nodes[i] = thisNode;
                    }
                    else
                    {
                        thisNode = node;
                        node.Id = id++;
                        analysisNodes.Add(node);
                    }
                    IPoint3D sNode;
                    if (mapTempBindedPointsAmSm != null && mapTempBindedPointsAmSm.TryGetValue(node, out sNode) && sNode != null)
                    {
                        mapBindedPointSmAm[sNode] = thisNode;
                    }
                }
            }
        }

        /// <summary>
        /// Linear scan that returns the first node within 0.0001 of thisNode through nodeAm. The
        /// foreach casts every entry to Node, so the list is expected to hold only Node objects.
        /// </summary>
        private bool FindNode(IList<IPoint3D> analysisNodes, Node thisNode, ref Node nodeAm)
        {
            foreach (Node node in analysisNodes)
            {
                if (node.IsEqualWithTolerance(thisNode, 0.0001))
                {
                    nodeAm = node;
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Creates a Node at each bound relative position of each segment that has no node list
        /// yet, and records in mapTempBindedPointsAmSm which structural point each new node stands
        /// for.
        /// </summary>
        protected void CreatePointsFromRelativePositions(IDictionary<ISegment3D, IList<BindedPointPosition>> relPositions,
             IDictionary<ISegment3D, IList<IPoint3D>> segmentNodes, IEnumerable<IInitialImperfectionOfPoint> initialImperfections)
        {
            // The temporary map is reset here and read later by AddNodesToAnalysisModel*, so this
            // overload has to run before those methods.
            mapTempBindedPointsAmSm = new Dictionary<IPoint3D, IPoint3D>();
            foreach (var item in relPositions)
            {
                var segment = item.Key;
                var nodesPos = item.Value;

                IList<IPoint3D> anodes = new List<IPoint3D>();

                // Segments that already have a node list are skipped entirely, so a second call
                // never adds positions to them.
                if (!segmentNodes.ContainsKey(segment))
                {
                    // Points are evaluated on the segment shifted by initial imperfections, while
                    // segmentNodes stays keyed by the unshifted segment.
                    var modSeg = TransformSegmentByInitialImperfection(segment, initialImperfections);
                    segmentNodes.Add(segment, anodes);

                    foreach (var node in nodesPos)
                    {
                        IPoint3D nodePos = null;
                        // A position that GetPointOnSegment cannot resolve is dropped, so that
                        // segment ends up with fewer nodes and no binding for that point.
                        if (GeomOperation.GetPointOnSegment(modSeg, node.Position, ref nodePos))
                        {
                            var aPoint = new Node(nodePos as Point3D);
                            anodes.Add(aPoint);

                            mapTempBindedPointsAmSm.Add(aPoint, node.Point);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds Node objects for each new segment from plain relative positions, without
        /// recording bindings. With mergePoints set, it also copies into every other segment each
        /// point that lies on that segment but has no coincident node there.
        /// </summary>
        protected void CreatePointsFromRelativePositions(IDictionary<ISegment3D, IList<double>> relPositions,
             IDictionary<ISegment3D, IList<IPoint3D>> segmentNodes,
           IEnumerable<IInitialImperfectionOfPoint> initialImperfections,
           bool mergePoints)
        {
            foreach (var item in relPositions)
            {
                var segment = item.Key;
                var nodesPos = item.Value;

                IList<IPoint3D> anodes = new List<IPoint3D>();

                if (!segmentNodes.ContainsKey(segment))
                {
                    var modSeg = TransformSegmentByInitialImperfection(segment, initialImperfections);
                    segmentNodes.Add(segment, anodes);

                    foreach (var node in nodesPos)
                    {
                        IPoint3D nodePos = null;
                        if (GeomOperation.GetPointOnSegment(modSeg, node, ref nodePos))
                        {
                            var aPoint = new Node(nodePos as Point3D);
                            anodes.Add(aPoint);
                        }
                    }
                }
            }

            // Each point of each segment is tested against every other segment, which makes the
            // merge step cost roughly segments squared times nodes.
            if (mergePoints)
            {
                foreach (var mainSeg in segmentNodes)
                {
                    foreach (var pt in mainSeg.Value)
                    {
                        // The point counts as already present when some node of the other segment
                        // is within 1e-4, because its squared distance is below 1e-8.
                        foreach (var otherSeg in segmentNodes.Where(it => it.Key != mainSeg.Key))
                        {
                            bool exist = false;
                            foreach (IPoint3D pt2 in otherSeg.Value)
                            {
                                var aVector = new Vector3D(pt.X - pt2.X, pt.Y - pt2.Y, pt.Z - pt2.Z);
                                if (Math.Abs(aVector.MagnitudeSquared) < 1e-8)
                                {
                                    exist = true; break;
                                }
                            }
                            if (!exist)
                            {
                                double param = 0;
                                var length = GeomOperation.GetLength(otherSeg.Key);
                                // IsPointOnSegment is called with tolerances of 1e-6 and 1e-6
                                // divided by the other segment's length.
                                if (GeomOperation.IsPointOnSegment(otherSeg.Key, pt, ref param, 1e-6, 1e-6 / length))
                                {
                                    if (otherSeg.Value.Count > 0)
                                    {
                                        // Offsets from pt to consecutive nodes are compared in
                                        // order. Following the inline note, a negative sign means
                                        // two neighbouring offsets point opposite ways, so pt lies
                                        // between nodes i-1 and i.
                                        var prevVector = GeomOperation.Subtract(pt, otherSeg.Value[0]);
                                        for (int i = 1; i < otherSeg.Value.Count; i++)
                                        {
                                            var vect = GeomOperation.Subtract(pt, otherSeg.Value[i]);
                                            if (Math.Sign(prevVector | vect) < 0) // prevVector in opposite
                                            {
                                                // The same point object is inserted, so both
                                                // segments share the instance. If no sign change is
                                                // found, for example when pt lies beyond the last
                                                // node, nothing is inserted.
                                                otherSeg.Value.Insert(i, pt); break;
                                            }
                                            prevVector = vect;
                                        }
                                    }
                                    else
                                    {
                                        // A segment with no nodes yet simply receives the point.
                                        otherSeg.Value.Add(pt);
                                    }
                                }
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the segment unchanged unless an imperfection is attached to one of its defining
        /// points. Otherwise it returns a clone whose start, end and, for arcs, intermediate point
        /// are moved by the matching displacements, leaving the input segment untouched.
        /// </summary>
        private static ISegment3D TransformSegmentByInitialImperfection(ISegment3D segment, IEnumerable<IInitialImperfectionOfPoint> initialImperfections)
        {
            if (initialImperfections == null || !initialImperfections.Any())
                return segment;

            // Because these are interface-typed values, == compares references here, so an
            // imperfection applies only to the very same point object. The first match wins.
            var imPointBeg = initialImperfections.FirstOrDefault(ii => ii.Point == segment.StartPoint);
            var imPointEnd = initialImperfections.FirstOrDefault(ii => ii.Point == segment.EndPoint);

            if (segment is IArcSegment3D arcSegment)
            {
                var imPointMid = initialImperfections.FirstOrDefault(ii => ii.Point == arcSegment.IntermedPoint);
                if (imPointBeg != null || imPointEnd != null || imPointMid != null)
                {
                    var startPoint = imPointBeg == null ? segment.StartPoint : GeomOperation.Add(segment.StartPoint, imPointBeg.Displacement);
                    var endPoint = imPointEnd == null ? segment.EndPoint : GeomOperation.Add(segment.EndPoint, imPointEnd.Displacement);
                    var midPoint = imPointMid == null ? arcSegment.IntermedPoint : GeomOperation.Add(arcSegment.IntermedPoint, imPointMid.Displacement);

                    // A clone is needed so the original segment keeps its unshifted geometry for
                    // other users.
                    var cloned = segment.CloneSegment(false);
                    cloned.StartPoint = startPoint;
                    cloned.EndPoint = endPoint;
                    (cloned as IArcSegment3D).IntermedPoint = midPoint;
                    return cloned;
                }
            }
            else
            {
                if (imPointBeg != null || imPointEnd != null)
                {
                    var startPoint = imPointBeg == null ? segment.StartPoint : GeomOperation.Add(segment.StartPoint, imPointBeg.Displacement);
                    var endPoint = imPointEnd == null ? segment.EndPoint : GeomOperation.Add(segment.EndPoint, imPointEnd.Displacement);
                    var cloned = segment.CloneSegment(false);
                    cloned.StartPoint = startPoint;
                    cloned.EndPoint = endPoint;
                    return cloned;
                }
            }
            return segment;

        }

        /// <summary>
        /// Takes every unordered pair of distinct segments once and exchanges their relative
        /// positions in both directions. Each segment's list then contains the positions where
        /// points of the other segment lie on it.
        /// </summary>
        protected void UpdateRelativePositions(IDictionary<ISegment3D, IList<double>> relPositions, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The snapshot lets the inner loop index the entries that come after the current one.
            // Index i therefore starts just past mainPair, which skips repeated pairs.
            var segments = new List<KeyValuePair<ISegment3D, IList<double>>>(relPositions);

            int index = 0;
            foreach (var mainPair in relPositions)
            {
                index++;
                var segPos = mainPair.Value;
                var ideSegment = mainPair.Key;
                for (int i = index; i < segments.Count; i++)
                {
                    var pairNext = segments[i];
                    var ideSegmentNext = pairNext.Key;
                    if (ideSegment != ideSegmentNext)
                    {
                        var segPosNext = pairNext.Value;

                        // Both directions are needed because a position on the first segment may
                        // land on the second and the reverse.
                        UnifyRelPositionsTwoSegments(ideSegment, segPos, ideSegmentNext, segPosNext);
                        UnifyRelPositionsTwoSegments(ideSegmentNext, segPosNext, ideSegment, segPos);
                    }

                    // Cancellation is checked once per pair, so long runs can be stopped between
                    // pairs.
                    cancellationToken.ThrowIfCancellationRequested();
                }
            }
        }

        /// <summary>
        /// Add relative position of already created analysis nodes
        /// </summary>
        private void AddRelativePositionsFromNodes(IDictionary<ISegment3D, IList<double>> relPositions, IList<IPoint3D> analysisNodes)
        {
            // Does nothing when no nodes exist.
            if (analysisNodes == null || !analysisNodes.Any())
                return;

            // Working copy from which nodes are removed once they are matched, so each node is
            // used by at most one segment.
            List<IPoint3D> restNodes = analysisNodes.ToList();

            foreach (var mainPair in relPositions)
            {
                if (!restNodes.Any())
                    return;

                var segPos = mainPair.Value;
                var ideSegment = mainPair.Key;

                var length = GeomOperation.GetLength(ideSegment);
                // Relative tolerance equal to 0.0001 of absolute length. For example, on a 2 m
                // segment it is 0.00005.
                double eps = 0.0001 / length;

                foreach (var node in restNodes.ToList())
                {
                    double param = 0;
                    // A node is taken by the first segment it lies on, even when its parameter is
                    // an end (0 or 1), which InsertSegmentPosition then ignores.
                    if (GeomOperation.IsPointOnSegment(ideSegment, node, ref param, eps, 0.0001, false))
                    {
                        InsertSegmentPosition(param, segPos, length);
                        restNodes.Remove(node);
                    }
                }
            }
        }

        /// <summary>
        /// Relative position is updated between two segments
        /// </summary>
        public void UnifyRelPositionsTwoSegments(ISegment3D ideSegment, IList<double> segPos, ISegment3D ideSegmentNext, IList<double> segPosNext)
        {
            // Each position on the first segment is turned into a point. If that point lies on the
            // second segment, its parameter there is inserted into segPosNext. Positions that are
            // already present are only snapped, so nothing is duplicated.
            for (int i = 0; i < segPos.Count; i++)
            {
                double value = segPos[i];
                IPoint3D point = null;
                if (GeomOperation.GetPointOnSegment(ideSegment, value, ref point))
                {
                    var length = GeomOperation.GetLength(ideSegmentNext);
                    double eps = 0.0001 / length;
                    double paramNext = 0;
                    if (GeomOperation.IsPointOnSegment(ideSegmentNext, point, ref paramNext, 0.0001, eps))
                    {
                        InsertSegmentPosition(paramNext, segPosNext, GeomOperation.GetLength(ideSegmentNext));
                    }
                }
            }
        }
        /// <summary>
        /// Keeps segPosNext sorted and free of near duplicates. Ends at or beyond 0 and 1 are
        /// ignored, and a value matching an entry within 0.0001/segLen replaces only interior
        /// entries, so the end values stay exact. For example, with {0, 1} and 0.5, the pair (0, 1)
        /// brackets 0.5 and the result is {0, 0.5, 1}.
        /// </summary>
        private void InsertSegmentPosition(double relPosNext, IList<double> segPosNext, double segLen)
        {
            double eps = 0.0001 / segLen;

            if (relPosNext <= 0)
            {
                return;
            }

            if (relPosNext >= 1)
            {
                return;
            }

            // The loop only inspects neighbouring pairs, so a list with fewer than two entries is
            // never changed.
            for (int i = 0; i < segPosNext.Count - 1; i++)
            {
                var param = segPosNext[i];
                var param1 = segPosNext[i + 1];
                if (Extension.IsEqual(param, relPosNext, eps))
                {
                    // Index 0 is the segment start and is never overwritten.
                    if (0 < i) segPosNext[i] = relPosNext;
                    break;
                }

                if (Extension.IsEqual(param1, relPosNext, eps))
                {
                    // The last entry is the segment end and is likewise kept.
                    if (i < segPosNext.Count - 2) segPosNext[i + 1] = relPosNext;
                    break;
                }

                if (param < relPosNext && relPosNext < param1)
                {
                    segPosNext.Insert(i + 1, relPosNext);
                    break;
                }
            }
        }

        /// <summary>
        /// Gives every segment of the polyline its own fresh {0, 1} list.
        /// </summary>
        private IDictionary<ISegment3D, IList<double>> CreateRelPositions(IPolyLine3D polyLine)
        {
            IDictionary<ISegment3D, IList<double>> relPositions = new Dictionary<ISegment3D, IList<double>>();

            foreach (var modelSegment in polyLine.Segments)
            {
                var list = GetInitialRelativePositions();

                relPositions.Add(modelSegment, list);
            }
            return relPositions;
        }

        /// <summary>
        /// Gathers every outline, opening and inner-line segment of all 2D elements of every
        /// IMember2D, plus each line-support segment, and gives each distinct segment object one
        /// {0, 1} list.
        /// </summary>
        private IDictionary<ISegment3D, IList<double>> CreateRelPositions(IContainerStorage structuralStorage)
        {
            IDictionary<ISegment3D, IList<double>> relPositions = new Dictionary<ISegment3D, IList<double>>();
            var memberCont = structuralStorage.GetContainer<IMember2D>();
            if (memberCont != null)
            {
                foreach (var member in memberCont.GetElements())
                {
                    foreach (var element2D in member.Value.Elements2D)
                    {
                        foreach (var outLine in element2D.GeometricRegion.Outline.Segments)
                        {
                            // Segment objects shared between elements get a single list, so later
                            // refinement is seen by all of them.
                            if (!relPositions.ContainsKey(outLine))
                            {
                                var list = GetInitialRelativePositions();

                                relPositions.Add(outLine, list);
                            }

                        }
                        foreach (var hole in element2D.GeometricRegion.Openings)
                        {
                            foreach (var holeSegment in hole.Segments)
                            {
                                if (!relPositions.ContainsKey(holeSegment))
                                {
                                    var list = GetInitialRelativePositions();

                                    relPositions.Add(holeSegment, list);
                                }
                            }
                        }
                        foreach (var aline in element2D.InnerLines)
                        {
                            foreach (var modelSegment in aline.Segments)
                            {
                                if (!relPositions.ContainsKey(modelSegment))
                                {
                                    var list = GetInitialRelativePositions();

                                    relPositions.Add(modelSegment, list);
                                }
                            }
                        }
                    }
                }
            }

            // Line supports are added after the members, so a support on a segment a member
            // already uses shares that member's list.
            var lineContainer = structuralStorage.GetContainer<ILineSupportSegment>();
            if (lineContainer != null)
            {
                foreach (var sup in lineContainer.GetElements())
                {
                    var modelSegment = sup.Value.GeoSegment;
                    if (!relPositions.ContainsKey(modelSegment))
                    {
                        var list = GetInitialRelativePositions();
                        relPositions.Add(modelSegment, list);
                    }
                }
            }

            return relPositions;
        }


        /// <summary>
        /// Returns a new list on each call so that no two segments share position storage by
        /// accident.
        /// </summary>
        protected IList<double> GetInitialRelativePositions()
        {
            List<double> list = new List<double>() { 0.0 };
            list.Add(1.0);
            return list;
        }

        /// <summary>
        /// Appends evenly spaced relative positions from relBeg up to relEnd to relPosSegment.
        /// relEnd itself is added only when it equals 1, after which refinement zones are inserted
        /// and near duplicates removed. For example, with length 10, range 0 to 1 and elementSize
        /// 3, round(10/3) = 3 steps give 0, 0.333 and 0.667, and then 1.0 is appended.
        /// </summary>
        public void GetRelativePositions(ISegment3D segment, double relBeg, double relEnd,
            double elementSize, IList<AddPosition> addPossition, IList<double> relPosSegment)
        {

            var totalLength = GeomOperation.GetLength(segment);
            var begAbs = totalLength * relBeg; var endAbs = totalLength * relEnd;

            var deltaAbs = endAbs - begAbs;
            // The span is rounded to 0.0001 before being divided by elementSize, and any count
            // below 1 is raised to 1.
            var reSize = Math.Round(Math.Round(deltaAbs * 10000) / 10000 / elementSize);//it can be zero if elementSize * 10.000 > totalLength
            var sizeSegment = (int)reSize;
            if (sizeSegment < 1)
                sizeSegment = 1;

            int sizeRadius = 0;
            if (segment is IArcSegment3D aArcSegment)
            {
                // Arcs are split into pieces spanning roughly 20 degrees, each clamped between the
                // minimum mesh size and elementSize. For example, a quarter circle of radius 1
                // (length 1.5708) gives 0.3491 per piece and ceil(4.5) = 5, which replaces the 2
                // steps from elementSize 1.
                double minSize = meshSetup == null ? 0.01 : meshSetup.MinSize;
                double radius = GeomOperation.GetRadius2(aArcSegment, 0.0001);
                // A radius of 500 or more is treated as the arc length, so nearly straight arcs
                // fall back to the length-based count.
                radius = (radius >= 500) ? totalLength : radius;
                double sizeTemp = radius * (20 * Math.PI / 180);
                sizeTemp = SetLimit(sizeTemp, minSize, elementSize);
                sizeRadius = (int)Math.Ceiling(totalLength / sizeTemp);
                if (sizeSegment < sizeRadius)
                    sizeSegment = sizeRadius;
            }

            var deltaSeg = (endAbs - begAbs) / totalLength;

            double relPos = relBeg;
            double relDelta = deltaSeg / sizeSegment;
            // Positions are accumulated by adding relDelta, so the last value added is relBeg plus
            // (count-1) steps and never relEnd itself.
            for (int step = 0; step < sizeSegment; step++)
            {
                relPosSegment.Add(relPos);
                relPos += relDelta;
            }

            var eps = 0.0001 / totalLength;
            // When the range reaches the segment end, any trailing value within tolerance of 1 is
            // dropped and an exact 1.0 is appended, so the end is stored as exactly 1.
            if (Extension.IsEqual(relEnd, 1.0, 0.0001))
            {
                if (relPosSegment.Any())//last must be 1.0
                {
                    var last = relPosSegment.Last();
                    if (Extension.IsEqual(last, 1.0, eps))
                    {
                        relPosSegment.Remove(last);
                    }
                }
                relPos = 1.0;
                relPosSegment.Add(relPos);
            }

            // Refinement runs on the list after the end point has been added, so zones near the
            // end can use the last interval.
            AddRefinePositions(relPosSegment, addPossition, totalLength);

            //this is for case when element size is too small and size was multiple by 10000
            for (int i = relPosSegment.Count - 1; i > 0; i--)
            {
                // Scanning backwards, the earlier of two near-equal values is removed. Resetting i
                // makes the loop check the same spot again against the new neighbour.
                if (Extension.IsEqual(relPosSegment[i], relPosSegment[i - 1], eps))
                {
                    relPosSegment.RemoveAt(i - 1);
                    i = Math.Min(i + 1, relPosSegment.Count);
                }
            }
        }

        /// <summary>
        /// Clamps rsize to the range from min to max. If min exceeds max, max wins because it is
        /// applied last.
        /// </summary>
        private double SetLimit(double rsize, double min, double max)
        {
            if (rsize < min)
                rsize = min;

            if (max < rsize) //must be smaller than mesh size
                rsize = max;

            return rsize;
        }

        /// <summary>
        /// For each refinement zone given in absolute distances, finds the grid intervals that
        /// cover it, widening by one interval on each side when the zone edge is more than MinSize
        /// from the grid point. Any interval longer than MinSize is then subdivided and the new
        /// relative positions are merged into relPosSegment.
        /// </summary>
        private void AddRefinePositions(IList<double> relPosSegment, IList<AddPosition> addPoss, double length)
        {
            if (addPoss == null)
                return;

            // Absolute positions are taken once, before any insertion, so zone lookups use the
            // original grid even though relPosSegment grows.
            IList<double> localAbsPos = new List<double>(relPosSegment.Select(it => it * length));

            // Inserts pos in sorted order unless a value within 1e-6 already exists. On an empty
            // list the loop never runs and nothing is added.
            void AddRelPos(IList<double> positions, double pos)
            {
                for (int i = 0; i < positions.Count; i++)
                {
                    if (i == 0 && Extension.IsLesser(pos, positions[i], 1e-6))
                    {
                        positions.Insert(i, pos);
                        return;
                    }
                    else if (Extension.IsEqual(pos, positions[i], 1e-6))
                    {
                        return; //no insertion needed
                    }
                    else if (i < positions.Count - 1 && Extension.IsGreater(pos, positions[i], 1e-6) && Extension.IsLesser(pos, positions[i + 1], 1e-6))
                    {
                        positions.Insert(i + 1, pos);
                        return;
                    }
                    else if (i == positions.Count - 1 && Extension.IsGreater(pos, positions[i], 1e-6))
                    {
                        positions.Add(pos);
                        return;
                    }
                }
            }

            // Returns (i, i) when pos matches grid point i within 1e-4, or (i, i+1) when it lies
            // strictly between two grid points. It returns null when pos falls outside the grid,
            // and such zones are skipped.
            Tuple<int, int> GetIndexPos(double pos, IList<double> positions)
            {
                for (int i = 0; i < positions.Count; i++)
                {
                    if (Extension.IsEqual(pos, positions[i], 1e-4))
                    {
                        return Tuple.Create(i, i);
                    }
                    else if (i < positions.Count - 1 && Extension.IsGreater(pos, positions[i], 1e-4) && Extension.IsLesser(pos, positions[i + 1], 1e-4))
                    {
                        return Tuple.Create(i, i + 1);
                    }
                }
                return null;
            }

            foreach (var addPos in addPoss)
            {
                var ibeg = GetIndexPos(addPos.AbsBegin, localAbsPos);
                var iend = GetIndexPos(addPos.AbsEnd, localAbsPos);
                if (ibeg != null && iend != null)
                {
                    int begIndex = ibeg.Item1, endIndex = iend.Item2;

                    var posVal = addPos.AbsBegin;
                    var posValPrev = localAbsPos[ibeg.Item1];
                    var delta = posVal - posValPrev;
                    // If the zone starts more than MinSize past its grid point, one earlier
                    // interval is included as well. It is clamped at index 0.
                    if (Extension.IsGreater(delta, addPos.MinSize))
                    {
                        begIndex = Math.Max(begIndex - 1, 0);
                    }

                    posValPrev = addPos.AbsEnd;
                    posVal = localAbsPos[iend.Item2];
                    delta = posVal - posValPrev;
                    // Likewise, the range is extended one interval past the end, clamped at the
                    // last index.
                    if (Extension.IsGreater(delta, addPos.MinSize))
                    {
                        endIndex = Math.Min(endIndex + 1, localAbsPos.Count - 1);
                    }

                    for (int i = begIndex; i < endIndex; i++)
                    {
                        posVal = localAbsPos[i];
                        posValPrev = localAbsPos[i + 1]; //beg is 0th element
                        delta = posValPrev - posVal;

                        if (Extension.IsGreater(delta, addPos.MinSize))// it must be greater than minimum
                        {
                            // The interval is split into delta/MinSize parts, rounded, and bumped
                            // up by one when the fraction left is 0.1999 or more. For example,
                            // delta 1.0 with MinSize 0.3 gives 3.333, which rounds to 3 and then
                            // becomes 4, so points are added every 0.25 including both ends.
                            // AddRelPos ignores the ends when they already exist.
                            double reSize = delta / addPos.MinSize;
                            var reSizeRound = Math.Round(reSize);
                            reSize = reSize - reSizeRound >= 0.1999 ? reSizeRound + 1 : reSizeRound;
                            var relDelta = delta / reSize;
                            for (int ims = 0; ims <= reSize; ims++)
                            {
                                AddRelPos(relPosSegment, (posVal + ims * relDelta) / length);
                            }
                        }
                    }

                }
            }
        }
    }
}
