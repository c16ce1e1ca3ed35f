namespace PrideZa.ConnectionCheck
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GALVENO.Geometry3D;
    using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
    using PrideZa.ConnectionCheck.GeometryCalculations;
    using SyneLin.Connections.Model;
    using SyneLin.ConnectionCalculator;


    /// <summary>
    /// Main BlowOut calculation object
    /// </summary>
    public class BlowOutAreaCalculator
    {
        /// <summary>
        /// Gets the geometry container class for the anchors
        /// </summary>
        private IList<AnchorGeometry> anchorGeoms { get; set; }

        /// <summary>
        /// Gets the concrete block
        /// </summary>
        private IConcreteBlock concreteBlock { get; set; }

        /// <summary>
        /// Gets the load case id
        /// </summary>
        private int loadCaseId { get; set; }

        /// <summary>
        /// Gets or sets the blow out data for individual edge segments of the concrete block
        /// </summary>
        public IDictionary<ISegment3D, BlowOutAnchorsData> BlowOutAreas { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BlowOutAreaCalculator"/> class
        /// </summary>
        /// <param name="anchorGeoms">Container for geometric anchor information</param>
        /// <param name="concreteBlock">IConcreteBlock</param>
        /// <param name="loadCaseId">Load case id</param>
        public BlowOutAreaCalculator(IList<AnchorGeometry> anchorGeoms, IConcreteBlock concreteBlock, int loadCaseId)
        {
            this.anchorGeoms = anchorGeoms;
            this.concreteBlock = concreteBlock;
            this.loadCaseId = loadCaseId;
            this.BlowOutAreas = new Dictionary<ISegment3D, BlowOutAnchorsData>();
        }

        /// <summary>
        /// Calculates blow out areas and other values for individual block edge segments between the anchor points is required
        /// </summary>
        public void CalculateBlowOutAreas()
        {
            // With no anchors the dictionary stays empty; the Min below would otherwise throw on
            // an empty sequence.
            if (this.anchorGeoms.Count == 0)
            {
                return;
            }

            double areaWidth;
            // Start at MaxValue so that, if no segment qualifies, no real height or depth is
            // implied.
            double areaHeight = double.MaxValue;
            double areaDepth = double.MaxValue;
            IDictionary<double, double> DistantCornerDistanceToEdge;

            IList<ISegment3D> concreteBlockEdgeSegs = this.concreteBlock.Geometry.Outline.Segments.ToList();
            IList<ISegment3D> lcsEdgeSegments = new List<ISegment3D>(concreteBlockEdgeSegs);
            // Segments are rebuilt in block LCS from a copy so the block's own outline segments
            // are left unchanged and remain usable as dictionary keys.
            for (int i = 0; i < lcsEdgeSegments.Count(); i++)
            {
                var startPoint = this.concreteBlock.LCS.TransformToLCS(lcsEdgeSegments[i].StartPoint);
                var endPoint = this.concreteBlock.LCS.TransformToLCS(lcsEdgeSegments[i].EndPoint);
                lcsEdgeSegments[i] = new LineSegment3D(startPoint, endPoint);
            }

            IList<ISegment3D> lcsDepthFlattenedEdgeSegments = AnalyticGeometryCalculator.FlattenSegments(lcsEdgeSegments);

            foreach (var segment in concreteBlockEdgeSegs)
            {
                DistantCornerDistanceToEdge = new Dictionary<double, double>();
                var edgeVec = AnalyticGeometryCalculator.GetVectorFromSegment(segment);

                // The cast throws if every anchor lacks a distance for this segment, since Min
                // over nulls gives null.
                double minDistance = (double)this.anchorGeoms.Select(a => a.GetEdgeDistance(segment)).Min();
                GeometryCalculations.AnchorBatch anchorBatch = new GeometryCalculations.AnchorBatch();

                // find anchors that correspond to the minimal cA1
                foreach (var anchorGeom in this.anchorGeoms)
                {
                    var edgeDist = anchorGeom.GetEdgeDistance(segment);
                    // A 1e-3 tolerance groups anchors sitting at the same minimal distance despite
                    // rounding noise.
                    if (edgeDist != null && edgeDist.Value.EqualsWithTolerance(minDistance, 1e-3))
                    {
                        // Only anchors whose edge distance is at most half their length count as
                        // blow-out candidates; for example length 200 allows distances up to 100.
                        if ((anchorGeom.Anchor.Length / 2) - Math.Round((double)edgeDist.Value, 3) >= 0)
                        {
                            anchorBatch.AddAnchorGeom(anchorGeom);
                        }
                    }
                }

                if (anchorBatch.ListOfAnchorGeoms.Count != 0)
                {
                    // for previously chosen anchors only
                    var blowOutAncData = new BlowOutAnchorsData();
                    blowOutAncData.LoadCaseId = this.loadCaseId;
                    blowOutAncData.BlowOutCriticalAnchorsCount = anchorBatch.ListOfAnchorGeoms.Count;
                    anchorBatch.CalculateIntegralAxialForces(this.loadCaseId);
                    blowOutAncData.BlowOutForce = anchorBatch.Ft;


                    double commonRefSpacing;
                    // The blow-out specific spacing is preferred; otherwise the x spacing is used,
                    // or the y spacing when x is zero.
                    if (anchorBatch.CalculateAnchorsSpacing_BlowOut(out commonRefSpacing))
                    {
                        blowOutAncData.BlowOutSpacing = commonRefSpacing;
                    }
                    else
                    {
                        anchorBatch.CalculateAnchorsSpacing();
                        blowOutAncData.BlowOutSpacing = anchorBatch.SxAnc != 0 ? anchorBatch.SxAnc : anchorBatch.SyAnc;
                    }

                    blowOutAncData.BlowOutC1 = anchorBatch.CalculateBlowOutC1Distance(segment);
                    blowOutAncData.BlowOutC2 = anchorBatch.CalculateBlowOutC2Distance(segment);

                    anchorBatch.CalculateTensionForceEccentricity(this.loadCaseId);
                    // Resultant eccentricity, for example eNx 30 and eNy 40 give 50.
                    blowOutAncData.BlowOutEccN = Math.Sqrt(Math.Pow(anchorBatch.eNx, 2) + Math.Pow(anchorBatch.eNy, 2));

                    blowOutAncData.ListOfBlowOutAnchorIDs = new List<int>();

                    // if anchor has exactly the same spacing from the edge and is not in the direction of another anchor: calculate expected shear area
                    foreach (var anchorGeom in anchorBatch.ListOfAnchorGeoms)
                    {
                        double normDist = AnalyticGeometryCalculator.GetVectorFromPoints(segment.StartPoint, anchorGeom.PositionInGCS) | edgeVec.Normalize;
                        // Anchors projecting to the same position along the edge are counted once,
                        // so only the first one's id is listed.
                        if (!DistantCornerDistanceToEdge.ContainsKey(normDist))
                        {
                            DistantCornerDistanceToEdge.Add(normDist, Math.Max(anchorGeom.EdgeDistances[segment], 0));
                            blowOutAncData.ListOfBlowOutAnchorIDs.Add(anchorGeom.Anchor.UniqueId);
                        }
                    }

                    // calculate blow top and bottom out areas
                    double refAnchLength = anchorBatch.ListOfAnchorGeoms.Max(a => a.Anchor.Length);
                    // Height and depth are each capped at twice c1, for example c1 60 and length
                    // 150 give height 120.
                    areaHeight = Math.Min(refAnchLength, 2 * blowOutAncData.BlowOutC1);
                    // A block thinner than the anchor length makes depth negative, which reduces
                    // the area.
                    areaDepth = Math.Min(this.concreteBlock.Depth - refAnchLength, 2 * blowOutAncData.BlowOutC1);

                    // calculate blow out areas
                    SegmentClipperNonThread segmentClipper = new SegmentClipperNonThread(lcsDepthFlattenedEdgeSegments[concreteBlockEdgeSegs.IndexOf(segment)], 2.0);
                    segmentClipper.AddRelativePositions(DistantCornerDistanceToEdge);
                    areaWidth = segmentClipper.GetClippedLength();

                    blowOutAncData.BlowOutArea = areaWidth * (areaHeight + areaDepth);
                    // Add throws if the outline repeats a segment instance.
                    this.BlowOutAreas.Add(segment, blowOutAncData);
                }
            }
        }
    }
}
