using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheck.GeometricCalculations.ConcreteBlockAnchorsGeometryCalculator
{
    /// <summary>
    /// Anchor diameter is needed to calculate correct clear distances
    /// </summary>
    public class ConcreteBlockAnchorsGeometryCalculator : IConcreteBlockAnchorsGeometryCalculator
    {
        private readonly IEnumerable<IOpenAnchorGrid> anchorGrids;

        public ConcreteBlockAnchorsGeometryCalculator(IEnumerable<IOpenAnchorGrid> anchorGrids)
        {
            this.anchorGrids = anchorGrids ?? throw new ArgumentNullException(nameof(anchorGrids));
        }
        
        /// <summary>
        /// Calculate distance to nearest anchor which is not anchor itself, positive infinity when
        /// the anchor is alone on its concrete block
        /// </summary>
        public double GetDistanceToNearestAnchor(IConnector anchor)
        {
            return CalculateDistancesToAnotherAnchors(anchor).Values.DefaultIfEmpty(double.PositiveInfinity).Min();
        }


        /// <summary>
        /// Calculate clear distance to nearest anchor - distance without anchor halfs
        /// are substracted from individual anchors; positive infinity when the anchor is alone on its
        /// concrete block
        /// </summary>
        public double GetClearDistanceToNearestAnchor(IConnector anchor)
        {
            // Example: a centre distance of 100 between a 20 and a 16 diameter anchor gives a
            // clear distance of 100 - 10 - 8 = 82.
            return CalculateDistancesToAnotherAnchors(anchor).ToDictionary(kvp => kvp.Key, kvp =>
                kvp.Value - 0.5 * anchor.Properties.Diameter - 0.5 * kvp.Key.Properties.Diameter).Values.DefaultIfEmpty(double.PositiveInfinity).Min();
        }

        public double GetDistanceToNearestConcreteBlockEdge(IConnector anchor)
        {
            return CalculateDistancesToConcreteBlockEdges(anchor).Min(x => x.Value);
        }


        public double GetClearDistanceToNearestConcreteBlockEdge(IConnector anchor)
        {
            var distance = GetDistanceToNearestConcreteBlockEdge(anchor);
            // Only the anchor's own radius is subtracted, since the edge has no width.
            return distance - 0.5 * anchor.Properties.Diameter;
        }

        /// <summary>
        /// Calculate distance of anchor from the free edges of concrete block
        /// </summary>
        private IDictionary<ISegment3D, double> CalculateDistancesToConcreteBlockEdges(IConnector anchor)
        {
            // An anchor that belongs to no grid gives a null grid, and the next lines then fail
            // with a null reference.
            var anchorGrid = anchorGrids.FirstOrDefault(x => x.Fasteners.Contains(anchor));
            var anchorPointInGCS = GetAnchorPointInGCS(anchor, anchorGrid);
            var segments = anchorGrid.ConcreteBlock.Geometry.Outline.Segments.ToList();
            return AnalyticGeometryCalculator.Point2SegmentsDistances(anchorPointInGCS, segments);
        }

        /// <summary>
        /// Calculate distances of anchor position to all another anchors
        /// </summary>
        private Dictionary<IConnector, double> CalculateDistancesToAnotherAnchors(IConnector anchor)
        {
            var distancesToAnotherAnchors = new Dictionary<IConnector, double>();
            // Anchors are compared only with anchors on the same concrete block, even when they
            // belong to different grids.
            var groupdedAnchorGridsByConcreteBlocks = anchorGrids.GroupBy(x => x.ConcreteBlock);
            foreach (var other in groupdedAnchorGridsByConcreteBlocks)
            {
                var otherAnchors = other.SelectMany(x => x.Fasteners);
                if (otherAnchors.Contains(anchor))
                {
                    foreach (var anchorCompared in otherAnchors)
                    {
                        // The anchor itself is excluded by UniqueId rather than by reference. A
                        // duplicate instance among the fasteners would make Add throw.
                        if (anchorCompared.UniqueId != anchor.UniqueId)
                        {
                            var concreteBlock = other.Key;
                            var distance = CalculateDistanceBetweenTwoAnchors(anchor, anchorCompared, concreteBlock);
                            distancesToAnotherAnchors.Add(anchorCompared, distance);
                        }
                    }
                }
            }

            return distancesToAnotherAnchors;

        }

        private double CalculateDistanceBetweenTwoAnchors(IConnector anchor, IConnector anchorCompared, IConcreteBlock concreteBlock)
        {
            var anchor1PositionInGCS = GetAnchorPointInGCS(anchor,
                 anchorGrids.FirstOrDefault(x => x.Fasteners.Contains(anchor)));
            // Both points are flattened onto the block plane first, so any offset along the block
            // normal does not add to the distance.
            IPoint3D position1 = GetPointFlattenToConcreteBlockPlane(anchor1PositionInGCS, concreteBlock);

            var anchor2PositionInGCS = GetAnchorPointInGCS(anchorCompared,
                anchorGrids.FirstOrDefault(x => x.Fasteners.Contains(anchorCompared)));
            IPoint3D position2 = GetPointFlattenToConcreteBlockPlane(anchor2PositionInGCS, concreteBlock);

            return GeomOperation.Subtract(position1, position2).Magnitude;
        }

        /// <summary>
        /// Convert anchor position in gcs
        /// </summary>
        private static IPoint3D GetAnchorPointInGCS(IConnector anchor, IOpenAnchorGrid anchorGrid)
        {
            var anchorPositionInLCS = AnalyticGeometryCalculator.ConvertPointToIPoint3D(anchor.PositionInGrid);
            return anchorGrid.LCS.TransformToGCS(anchorPositionInLCS);
        }

        /// <summary>
        /// Concrete block in IS doesn't have to be always flat, to describe and calculate correct distance the point needs to be 
        /// flatten to plane of concrete block
        /// </summary>
        private static IPoint3D GetPointFlattenToConcreteBlockPlane(IPoint3D positionInGCS, IConcreteBlock concreteBlock)
        {
            var crtBlockNorm = CalculatorUtil.GetCrtBlockNormVec(concreteBlock);
            return AnalyticGeometryCalculator.FlattenPointToPlane(positionInGCS, crtBlockNorm, concreteBlock.LCS);
        }
    }
}
