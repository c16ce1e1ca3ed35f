/*
 * Static helpers for grouping anchors into batches and measuring them. Identity tests compare
 * UniqueId values, while property tests compare anchor and grid design data, so distinct anchors
 * can be treated as equivalent. GroupAnchorsWithSameProperties turns the fasteners of all grids
 * into AnchorGeometry objects and partitions them into AnchorBatch instances. The distance helpers
 * work in a concrete block's local system or in global coordinates, and return minima over anchor
 * pairs.
 */
using GALVENO.Geometry3D;
using SyneLin.Connections;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConnectionCheck.GeometryCalculations
{
    public static class CalcHelper
    {
        /// <summary>
        /// Identity test by UniqueId, unlike AreAnchorsWithSameProperties, which matches diameter,
        /// length, name and washer diameter.
        /// </summary>
        public static bool AreAnchorsEqual(IConnector anchor1, IConnector anchor2)
        {
            return anchor1.UniqueId == anchor2.UniqueId;
        }

        public static bool AreAnchorsWithSameProperties(IConnector anchor1, IConnector anchor2)
        {
            return anchor1.Properties.Diameter == anchor2.Properties.Diameter &&
                anchor1.Length == anchor2.Length &&
                anchor1.Name == anchor2.Name &&
                anchor1.Properties.WasherDiameter == anchor2.Properties.WasherDiameter;
        }

        /// <summary>
        /// Grids count as equal when they share a base plate by UniqueId; the GridGeometry overload
        /// at the end applies the same rule.
        /// </summary>
        public static bool AreGridsEqual(IOpenAnchorGrid anchorGrid1, IOpenAnchorGrid anchorGrid2)
        {
            return anchorGrid1.BasePlate.UniqueId == anchorGrid2.BasePlate.UniqueId;
        }

        /// <summary>
        /// Only the first anchor of each batch is compared, so both batches must be non-empty.
        /// </summary>
        public static bool AreAnchorBatchesEqual(AnchorBatch anchorBatch1, AnchorBatch anchorBatch2)
        {
            var anchor1 = anchorBatch1.ListOfAnchorGeoms.FirstOrDefault().Anchor;
            var anchor2 = anchorBatch2.ListOfAnchorGeoms.FirstOrDefault().Anchor;
            return AreAnchorsWithSameProperties(anchor1, anchor2);
        }

        public static bool IsAnchorInGrid(IConnector anchor, IOpenAnchorGrid anchorGrid)
        {
            return anchorGrid.Fasteners.ToList().Any(a => a.UniqueId == anchor.UniqueId);
        }

        public static bool IsAnchorGeomInAnchorBatches(AnchorGeometry anchorGeom, IList<AnchorBatch> anchorBatches)
        {
            foreach (AnchorBatch batch in anchorBatches)
            {
                if (batch.IsAnchorGeomInBatch(anchorGeom))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds one AnchorGeometry per fastener of every grid, in grid order. Each geometry not
        /// yet in a batch opens a new batch with itself first, followed by every other geometry
        /// with equal properties from any grid. A batch can therefore span grids, and no anchor
        /// lands in two batches.
        /// </summary>
        public static IList<AnchorBatch> GroupAnchorsWithSameProperties(List<IOpenAnchorGrid> anchorGrids)
        {
            IList<AnchorBatch> batches = new List<AnchorBatch>();
            IList<AnchorGeometry> anchorGeoms = new List<AnchorGeometry>();

            foreach (IOpenAnchorGrid anchorGrid in anchorGrids)
            {
                foreach (IConnector anchor in anchorGrid.Fasteners)
                {
                    anchorGeoms.Add(new AnchorGeometry(anchor, anchorGrid, null));
                }
            }

            // Example: anchors A, B and C where only A and C match give the batches {A, C} and
            // {B}; C is skipped later because it is already batched.
            foreach (AnchorGeometry anchorGeom in anchorGeoms)
            {
                if (!IsAnchorGeomInAnchorBatches(anchorGeom, batches))
                {
                    AnchorBatch anchorBatch = new AnchorBatch();
                    anchorBatch.AddAnchorGeom(anchorGeom);

                    foreach (AnchorGeometry compareAnchorGeom in anchorGeoms)
                    {
                        // The identity test stops the seed anchor from being added to its own
                        // batch a second time.
                        if (CalcHelper.AreAnchorsWithSameProperties(anchorGeom.Anchor, compareAnchorGeom.Anchor) && !CalcHelper.AreAnchorsEqual(anchorGeom.Anchor, compareAnchorGeom.Anchor))
                        {
                            anchorBatch.AddAnchorGeom(compareAnchorGeom);
                        }
                    }
                    batches.Add(anchorBatch);
                }
            }
            return batches;
        }

        /// <summary>
        /// Returns true when either grid has no fasteners. Otherwise only the first fastener of
        /// each grid is compared, on diameter, length and grade, together with the grids' anchor
        /// type data, its size and hook length.
        /// </summary>
        public static bool AreAnchorsInGridsEqual(IOpenAnchorGrid anchorGrid1, IOpenAnchorGrid anchorGrid2)
        {
            if (anchorGrid1.Fasteners.Any() && anchorGrid2.Fasteners.Any())
            {
                IConnector anchor1 = anchorGrid1.Fasteners.FirstOrDefault();
                IConnector anchor2 = anchorGrid2.Fasteners.FirstOrDefault();

                if (anchor1.Properties.Diameter != anchor2.Properties.Diameter ||
                    anchor1.Length != anchor2.Length ||
                    anchor1.Properties.GradeName != anchor2.Properties.GradeName ||
                    anchorGrid1.AnchorTypeData != anchorGrid2.AnchorTypeData ||
                    anchorGrid1.AnchorTypeDataSize != anchorGrid2.AnchorTypeDataSize ||
                    anchorGrid1.AnchorHookLength != anchorGrid2.AnchorHookLength)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Both points are transformed into the local system of the first anchor's concrete block,
        /// then measured with the 2D point distance.
        /// </summary>
        public static double GetDistanceBetweenAnchors(AnchorGeometry anchor1, AnchorGeometry anchor2)
        {
            IMatrix44 crtBlockLCS = anchor1.AnchorGrid.ConcreteBlock.LCS;
            IPoint3D anchor1Point = crtBlockLCS.TransformToLCS(anchor1.PositionInGCS);
            IPoint3D anchor2Point = crtBlockLCS.TransformToLCS(anchor2.PositionInGCS);
            return AnalyticGeometryCalculator.Point2PointDistanceIn2D(anchor1Point, anchor2Point);
        }

        /// <summary>
        /// Follows list order: each consecutive pair's distance must be within 0.01 of the first
        /// pair's. Example: 100, 100.005 and 99.998 pass, while 100 and 100.02 fail. An equally
        /// spaced straight row also passes.
        /// </summary>
        public static bool IsGridPolar(IList<AnchorGeometry> anchorGeoms)
        {
            if (anchorGeoms.Count <= 2) //at least 3 anchors needed
            {
                return false;
            }
            double firstDistance = GetDistanceBetweenAnchors(anchorGeoms[0], anchorGeoms[1]);
            for (int i = 1; i < anchorGeoms.Count - 1; i++)
            {
                double nextDistance = GetDistanceBetweenAnchors(anchorGeoms[i], anchorGeoms[i + 1]);
                if (Math.Abs(firstDistance - nextDistance) > 0.01)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Finds the closest pair by global 3D distance. Without a segment it returns that
        /// distance; with one it returns the absolute | product of the closest-pair vector and the
        /// segment vector. If either list is empty, no pair is found and, without a segment,
        /// double.MaxValue is returned.
        /// </summary>
        public static double GetDistanceBetweenGrids(IList<AnchorGeometry> listOfAnchorGeoms1, IList<AnchorGeometry> listOfAnchorGeoms2, ISegment3D segment = null)
        {
            double minDist = double.MaxValue;
            Vector3D distVector = new Vector3D();
            foreach (AnchorGeometry anchor1 in listOfAnchorGeoms1)
            {
                foreach (AnchorGeometry anchor2 in listOfAnchorGeoms2)
                {
                    Vector3D vector = AnalyticGeometryCalculator.GetVectorFromPoints(anchor1.PositionInGCS, anchor2.PositionInGCS);
                    if (vector.Magnitude < minDist)
                    {
                        minDist = vector.Magnitude;
                        distVector = vector;
                    }
                }
            }
            if (segment != null)
            {
                Vector3D segmentVector = AnalyticGeometryCalculator.GetVectorFromSegment(segment);
                return Math.Abs(distVector | segmentVector);
            }
            return Math.Abs(minDist);
        }

        /// <summary>
        /// Smallest local 2D distance over all anchor pairs, each pair measured in the block of the
        /// anchor from the first batch. Returns double.MaxValue if either batch is empty.
        /// </summary>
        public static double GetDistanceBetweenAnchorBatches(AnchorBatch anchorBatch1, AnchorBatch anchorBatch2)
        {
            double distance2Batches = double.MaxValue;
            foreach (AnchorGeometry ancGeom1 in anchorBatch1.ListOfAnchorGeoms)
            {
                foreach (AnchorGeometry ancGeom2 in anchorBatch2.ListOfAnchorGeoms)
                {
                    double d = GetDistanceBetweenAnchors(ancGeom1, ancGeom2);
                    distance2Batches = Math.Min(distance2Batches, d);
                }
            }
            return distance2Batches;
        }

        /// <summary>
        /// Returns the previous and next index in a cyclic list. Example: with length 4, i = 0
        /// gives (3, 1), i = 3 gives (2, 0) and i = 2 gives (1, 3).
        /// </summary>
        public static Tuple<int, int> GetAdjacentIndexes(int i, int length)
        {
            int j;
            int k;

            if (i == 0) //first segment
            {
                j = length - 1;
                k = i + 1;
            }
            else if (i == length - 1) //last segment
            {
                j = i - 1;
                k = 0;
            }
            else //standard iteration
            {
                j = i - 1;
                k = i + 1;
            }

            return new Tuple<int, int>(j, k);
        }

        public static bool AreGridsEqual(GridGeometry anchorGridGeom1, GridGeometry anchorGridGeom2)
        {
            return anchorGridGeom1.anchorGrid.BasePlate.UniqueId == anchorGridGeom2.anchorGrid.BasePlate.UniqueId;
        }
    }
}
