/*
 * Computes shear breakout areas for each concrete block edge that the anchor grid marks as
 * critical for one load case. CalculateAvcAreas copies the outline into the block's local system
 * and collects each critical edge's critical anchors, sorted by a position key. SeparateRelPosList
 * splits them into groups at large gaps, and each group's area is a clipped length times an
 * effective height. Results go into AvcAreas, keyed by the untransformed segment; the group and
 * item classes are the containers it fills.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using SyneLin.WsLibCssService;
using LanguageExt;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheck
{
    public class ShearBreakoutAreaCalculator
    {
        private GridGeometry anchorGridGeom { get; set; }
        private IConcreteBlock concreteBlock { get; set; }
        private int loadCaseId { get; set; }
        /// <summary>
        /// Filled only by CalculateAvcAreas; Dictionary.Add throws for a segment already present,
        /// so a second call on the same instance fails at the first critical segment.
        /// </summary>
        public IDictionary<ISegment3D, IList<ShearBreakoutAreaSegmentAnchorGroup>> AvcAreas { get; set; }

        public ShearBreakoutAreaCalculator(GridGeometry anchorGridGeom, IConcreteBlock concreteBlock, int loadCaseId)
        {
            this.anchorGridGeom = anchorGridGeom;
            this.concreteBlock = concreteBlock;
            this.loadCaseId = loadCaseId;

            AvcAreas = new Dictionary<ISegment3D, IList<ShearBreakoutAreaSegmentAnchorGroup>>();
        }

        public void CalculateAvcAreas()
        {
            SortedDictionary<double, ShearBreakoutAreaSegmentAnchorGroupItem> criticalAnchorGeoms;
            var segments = concreteBlock.Geometry.Outline.Segments.ToList();
            // A copy is transformed so that segments keeps the original objects, which are the
            // keys for IsSegmentCritical, EdgeDistances, CaNorm and AvcAreas.
            IList<ISegment3D> overallSegModified = new List<ISegment3D>(segments);

            for (int i = 0; i < overallSegModified.Count(); i++)
            {
                IPoint3D p1 = concreteBlock.LCS.TransformToLCS(overallSegModified[i].StartPoint);
                IPoint3D p2 = concreteBlock.LCS.TransformToLCS(overallSegModified[i].EndPoint);
                overallSegModified[i] = new LineSegment3D(p1, p2);
            }

            var flattenedSegments = overallSegModified.FlattenSegments();

            foreach (var segment in segments)
            {
                if (!anchorGridGeom.IsSegmentCritical(segment, loadCaseId))
                {
                    continue;
                }

                double avcMin = double.MaxValue;
                criticalAnchorGeoms = new SortedDictionary<double, ShearBreakoutAreaSegmentAnchorGroupItem>();
                var currentSegmentNorm = segment.GetVectorFromSegment();

                foreach (var anchorGeom in anchorGridGeom.ListOfAnchorGeoms)
                {
                    if (!anchorGeom.IsSegmentCritical(segment))
                    {
                        continue;
                    }

                    // The key is a double built from the start-to-anchor vector and the normalized
                    // segment vector; it orders the anchors, and an anchor whose key equals one
                    // already stored is left out.
                    var relSegPos = segment.StartPoint.GetVectorFromPoints(anchorGeom.PositionInGCS) | currentSegmentNorm.Normalize;
                    if (!criticalAnchorGeoms.ContainsKey(relSegPos))
                    {
                        // The stored distance is the edge distance less any reduction recorded for
                        // this load case and segment, floored at zero: edge 100 with reduction 30
                        // gives 70, with reduction 120 gives 0.
                        if (anchorGridGeom.CaReductionsPerLoadCase.TryGetValue(loadCaseId, out var caRedCoresSegMap) &&
                            caRedCoresSegMap.TryGetValue(segment, out double reduction))
                        {
                            criticalAnchorGeoms.Add(relSegPos, new ShearBreakoutAreaSegmentAnchorGroupItem(anchorGeom, Math.Max(anchorGeom.EdgeDistances[segment] - reduction, 0), relSegPos));
                        }
                        else
                        {
                            criticalAnchorGeoms.Add(relSegPos, new ShearBreakoutAreaSegmentAnchorGroupItem(anchorGeom, Math.Max(anchorGeom.EdgeDistances[segment], 0), relSegPos));
                        }
                    }
                }
                
                // Since avcMin starts at double.MaxValue, it ends as CaNorm[segment]; hEff is then
                // min(block depth, 1.5 × that), e.g. depth 300 and CaNorm 150 give 225.
                avcMin = Math.Min(avcMin, anchorGridGeom.CaNorm[segment]);

                var shearBreakoutAncAreaSegmentGroups = SeparateRelPosList(criticalAnchorGeoms);
                foreach (var shearBreakoutAncAreaSegmentGroup in shearBreakoutAncAreaSegmentGroups)
                {
                    // A fresh clipper per group, built from the flattened segment at the same
                    // index as segment has in the original list.
                    var segmentClipper = new SegmentClipperNonThread(flattenedSegments[segments.IndexOf(segment)], 1.5);

                    // A null item appears only when the segment had no critical anchor; then no
                    // positions reach the clipper. Keys come from a SortedDictionary, so
                    // ToDictionary meets no duplicate.
                    if (!shearBreakoutAncAreaSegmentGroup.Items.Contains(null))
                    {
                        var stdDict = shearBreakoutAncAreaSegmentGroup.Items.ToDictionary(item => item.RelativeSegPosition, item => item.Distance2Segment);
                        segmentClipper.AddRelativePositions(stdDict);
                    }

                    var hEff = Math.Min(concreteBlock.Depth, 1.5 * avcMin);
                    shearBreakoutAncAreaSegmentGroup.AvcArea = segmentClipper.GetClippedLength() * hEff;
                }

                AvcAreas.Add(segment, shearBreakoutAncAreaSegmentGroups);
            }
        }

        /// <summary>
        /// Starts a new group wherever the gap between consecutive keys is at least three times the
        /// first anchor's distance, which stays the threshold for the whole list. Example: keys 0,
        /// 50, 200 with first distance 40 give threshold 120, so 50 joins group one and 200 opens
        /// group two. Each group records the segment's total anchor count. Empty input yields one
        /// group holding a single null item.
        /// </summary>
        private IList<ShearBreakoutAreaSegmentAnchorGroup> SeparateRelPosList(SortedDictionary<double, ShearBreakoutAreaSegmentAnchorGroupItem> relPosList)
        {
            var dicts = new List<ShearBreakoutAreaSegmentAnchorGroup>
            {
                new ShearBreakoutAreaSegmentAnchorGroup(
                    new List<ShearBreakoutAreaSegmentAnchorGroupItem>
                    {
                        relPosList.FirstOrDefault().Value
                    },
                    relPosList.Count,
                    this.anchorGridGeom)
            };

            double lastAddedAnchorDist2Segment = 0;

            if (relPosList.Any())
            {
                lastAddedAnchorDist2Segment = relPosList.FirstOrDefault().Value.Distance2Segment;
            }

            for (int i = 0; i < relPosList.Count - 1; i++)
            {
                var currentKey = relPosList.ElementAt(i).Key;
                var nextKey = relPosList.ElementAt(i + 1).Key;

                if (nextKey - currentKey < 3 * lastAddedAnchorDist2Segment)
                {
                    dicts.Last().Items.Add(relPosList.ElementAt(i + 1).Value);
                }
                else
                {
                    dicts.Add(new ShearBreakoutAreaSegmentAnchorGroup(new List<ShearBreakoutAreaSegmentAnchorGroupItem>
                    {
                        relPosList.ElementAt(i + 1).Value
                    }, relPosList.Count, this.anchorGridGeom));
                }
            }

            return dicts;
        }
    }

    public class ShearBreakoutAreaSegmentAnchorGroup
    {
        public IList<ShearBreakoutAreaSegmentAnchorGroupItem> Items { get; set; }
        public double AvcArea { get; set; }
        public int SegmentItemsCount { get; set; }
        public GridGeometry GridGeometry { get; set; }

        public ShearBreakoutAreaSegmentAnchorGroup(IList<ShearBreakoutAreaSegmentAnchorGroupItem> items, int segmentItemsCount, GridGeometry gridGeometry)
        {
            Items = items;
            SegmentItemsCount = segmentItemsCount;
            GridGeometry = gridGeometry;
        }

        /// <summary>
        /// Matches by the anchor's UniqueId rather than by reference.
        /// </summary>
        public bool ContainsItem(AnchorGeometry anchorGeometry)
        {
            return Items.FirstOrDefault(item => item.AnchorGeometry.Anchor.UniqueId == anchorGeometry.Anchor.UniqueId) != null;
        }
    }

    public class ShearBreakoutAreaSegmentAnchorGroupItem
    {
        public AnchorGeometry AnchorGeometry { get; set; }
        public double Distance2Segment { get; set; }
        /// <summary>
        /// Distance2Segment holds the reduced edge distance and RelativeSegPosition the sort key
        /// set in CalculateAvcAreas.
        /// </summary>
        public double RelativeSegPosition { get; set; }

        public ShearBreakoutAreaSegmentAnchorGroupItem(AnchorGeometry anchorGeometry, double distance2Segment, double relSegPosition)
        {
            AnchorGeometry = anchorGeometry;
            Distance2Segment = distance2Segment;
            RelativeSegPosition = relSegPosition;
        }
    }
}
