/*
 * Computes prestress short-term loss records at arbitrary positions along a tendon by linear
 * interpolation between stored records, which are expected to run in ascending order of tendon
 * length. FindBracketingLosses locates a coordinate in that collection. It returns an exact
 * record, a pair of records sharing one position, or a new record blended by InterpolateLosses.
 * ComputeLossesAtLoads and ComputeLossesAtPoints call it for many positions and fill out-of-range
 * gaps by copying the previous result through CopyLossState. IntersectsPlane keeps a static
 * segment index, _lastPoint, between calls so later searches can resume where an earlier hit was
 * found.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using CI.Math2D;
using GALVENO.Services.Prestress;
using GALVENO.Common.Prestress;
using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Prestress
{
    /// <summary>
    /// Helper class for computations related to IShortTermLosses
    /// </summary>
    internal static class PrestressLossHelper
    {
        /// <summary>
        /// Gets mid short term loss on a line between two short term losses
        /// </summary>
        public static IShortTermLosses InterpolateLosses(IShortTermLosses c1, IShortTermLosses c2, double thirdCoordinate)
        {
            // Each scalar is blended as c1 + (c2 - c1) * t, so thirdCoordinate acts as a fraction
            // rather than a length: with c1 = 10, c2 = 30 and t = 0.25 the result is 15, t = 0
            // gives c1 and t = 1 gives c2.
            ShortTermLosses losses = new ShortTermLosses();
            losses.absLossAtEndAnchorage = InterpolateDouble(c1.absLossAtEndAnchorage, c2.absLossAtEndAnchorage, thirdCoordinate);
            losses.absFrictionLoss = InterpolateDouble(c1.absFrictionLoss, c2.absFrictionLoss, thirdCoordinate);
            losses.absElasticShorteningLoss = InterpolateDouble(c1.absElasticShorteningLoss, c2.absElasticShorteningLoss, thirdCoordinate);
            losses.absCreepLoss = InterpolateDouble(c1.absCreepLoss, c2.absCreepLoss, thirdCoordinate);
            losses.absShrinkageLoss = InterpolateDouble(c1.absShrinkageLoss, c2.absShrinkageLoss, thirdCoordinate);
            losses.relaxationLoss = InterpolateDouble(c1.relaxationLoss, c2.relaxationLoss, thirdCoordinate);
            losses.relAbsAtEndAnchoragePre = InterpolateDouble(c1.relAbsAtEndAnchoragePre, c2.relAbsAtEndAnchoragePre, thirdCoordinate);
            losses.relAbsFrictionLossPre = InterpolateDouble(c1.relAbsFrictionLossPre, c2.relAbsFrictionLossPre, thirdCoordinate);
            losses.relativeAbsLossPre = InterpolateDouble(c1.relativeAbsLossPre, c2.relativeAbsLossPre, thirdCoordinate);
            losses.relativeAbsLossPost = InterpolateDouble(c1.relativeAbsLossPost, c2.relativeAbsLossPost, thirdCoordinate);
            losses.relAbsAtEndAnchoragePost = InterpolateDouble(c1.relAbsAtEndAnchoragePost, c2.relAbsAtEndAnchoragePost, thirdCoordinate);
            losses.relAbsFrictionLossPost = InterpolateDouble(c1.relAbsFrictionLossPost, c2.relAbsFrictionLossPost, thirdCoordinate);
            // The result gets its own new tendon point, whose length, position and tangent are all
            // blended with the same fraction as the loss values.
            losses.TendonPoint3D = new TendonPoint3D();
            losses.TendonPoint3D.SetLength(InterpolateDouble(c1.TendonPoint3D.GetLength(), c2.TendonPoint3D.GetLength(), thirdCoordinate));

            Vector3D shift = c2.TendonPoint3D.GetPoint() - c1.TendonPoint3D.GetPoint();
            shift = shift * thirdCoordinate;
            losses.TendonPoint3D.SetPoint(c1.TendonPoint3D.GetPoint() + shift);

            // The tangent is blended component by component and no normalisation is applied here,
            // so between two differing directions its magnitude can change.
            shift = (c2.TendonPoint3D as TendonPoint3D).Tangent - (c1.TendonPoint3D as TendonPoint3D).Tangent;
            shift = shift * thirdCoordinate;
            (losses.TendonPoint3D as TendonPoint3D).Tangent = (c1.TendonPoint3D as TendonPoint3D).Tangent + shift;

            // Stage is not blended; the result always takes the stage of the second record.
            losses.Stage = c2.Stage;

            return losses;
        }

        /// <summary>
        /// Copies the loss values and a clone of the tendon point from source to target
        /// </summary>
        public static void CopyLossState(IShortTermLosses source, IShortTermLosses target)
        {
            // The target must be a ShortTermLosses. The tendon point is cloned so that callers
            // such as ComputeLossesAtLoads can call SetLength on the target without working on the
            // source's point object.
            ShortTermLosses stl = target as ShortTermLosses;
            stl.TendonPoint3D = source.TendonPoint3D.Clone() as ITendonPoint3D;

            stl.absLossAtEndAnchorage = source.absLossAtEndAnchorage;
            stl.absFrictionLoss = source.absFrictionLoss;
            stl.absElasticShorteningLoss = source.absElasticShorteningLoss;
            stl.absCreepLoss = source.absCreepLoss;
            stl.absShrinkageLoss = source.absShrinkageLoss;
            stl.relaxationLoss = source.relaxationLoss;
            stl.relAbsAtEndAnchoragePre = source.relAbsAtEndAnchoragePre;
            stl.relAbsFrictionLossPre = source.relAbsFrictionLossPre;
            stl.relativeAbsLossPre = source.relativeAbsLossPre;
            stl.relativeAbsLossPost = source.relativeAbsLossPost;
            stl.relAbsAtEndAnchoragePost = source.relAbsAtEndAnchoragePost;
            stl.relAbsFrictionLossPost = source.relAbsFrictionLossPost;
            stl.Stage = source.Stage;
        }

        /// <summary>
        /// Finds short term losses at the given coordinate, interpolating between neighbouring losses if needed
        /// </summary>
        public static IShortTermLosses[] FindBracketingLosses(IList<IShortTermLosses> collection, double thirdCoordinate, double tolerance = 0.000001)
        {
            // Null means out of range: a coordinate below zero, an empty collection, or a
            // coordinate beyond the last record's length, all compared within tolerance.
            if (MathUtils.Smaller(thirdCoordinate, 0, tolerance))
            {
                return null;
            }
            int count = collection.Count;
            if (count < 1)
            {
                return null;
            }
            if (MathUtils.Bigger(thirdCoordinate, collection[collection.Count - 1].TendonPoint3D.GetLength(), tolerance))
            {
                return null;
            }

            // lastLoss trails the loop, so when a record with a greater length is met, the
            // previous record is the lower bracket.
            var lastLoss = collection[0];
            for (int i = 0; i < count; i++)
            {
                var loss = collection[i];
                if (MathUtils.AlmostEqual(thirdCoordinate, loss.TendonPoint3D.GetLength(), tolerance))
                {
                    // Two consecutive records at the same point mark a jump in the losses. Both
                    // are returned so that callers keep the step instead of smoothing it over.
                    if (i < count - 1)
                    {
                        if (GeomOperation.IsEqual(collection[i + 1].TendonPoint3D.GetPoint(), loss.TendonPoint3D.GetPoint(), tolerance))
                        {
                            var newTendonPoint3D = collection[i + 1];
                            return new IShortTermLosses[] { loss, newTendonPoint3D };
                        }
                    }
                    return new IShortTermLosses[] { loss };
                }
                else if (MathUtils.Smaller(thirdCoordinate, loss.TendonPoint3D.GetLength(), tolerance))
                {
                    // The coordinate lies between zero and the first record's length. That first
                    // record is returned as it is, without its length being moved to the
                    // coordinate.
                    if (i == 0)
                    {
                        return new IShortTermLosses[] { loss };
                    }

                    // The fraction within the bracket: with lengths 2 and 6 and coordinate 3, a =
                    // (3 - 2) / (6 - 2) = 0.25. The denominator is positive here, because the
                    // previous record lay below the coordinate and this one lies above it.
                    double a = (thirdCoordinate - lastLoss.TendonPoint3D.GetLength()) / (loss.TendonPoint3D.GetLength() - lastLoss.TendonPoint3D.GetLength());
                    var newTendonPoint3D = InterpolateLosses(lastLoss, loss, a);
                    return new IShortTermLosses[] { newTendonPoint3D };
                }
                lastLoss = loss;
            }
            // This is reached only when no record is at or beyond the coordinate during the scan.
            return null;
        }


        /// <summary>
        /// Creates list of short time losses on each coordinate from the list of original losses
        /// </summary>
        public static IList<IShortTermLosses> ComputeLossesAtLoads(IList<IShortTermLosses> collection, IList<double> coordinates)
        {
            // The output can hold more entries than there are coordinates, because a jump yields
            // two records for one coordinate.
            IList<IShortTermLosses> points = new List<IShortTermLosses>();
            IShortTermLosses lastLoss;
            // With an empty collection, a default ShortTermLosses seeds the fallback for every
            // coordinate.
            if (collection.Any())
            {
                lastLoss = collection[0];
            }
            else
            {
                lastLoss = new ShortTermLosses();
            }

            foreach (var a in coordinates)
            {
                IShortTermLosses[] newPoints = FindBracketingLosses(collection, a);
                // For an out-of-range coordinate, the previous output record (or the first stored
                // record) is copied and only its length is set to the coordinate. Its position and
                // tangent stay those of the copied record.
                if (newPoints == null || newPoints.Length < 1)
                {
                    var loss = new ShortTermLosses();
                    CopyLossState(lastLoss, loss);
                    loss.TendonPoint3D.SetLength(a);
                    newPoints = new IShortTermLosses[] { loss };
                }

                for (int i = 0; i < newPoints.Length; i++)
                {
                    points.Add(newPoints[i]);
                }
                // The last record produced becomes the fallback, so a trailing run of out-of-range
                // coordinates repeats the final in-range values.
                lastLoss = newPoints[newPoints.Length - 1];
            }

            return points;
        }

        /// <summary>
        /// Creates list of short time losses on each point from the list of original losses
        /// </summary>
        public static IList<IShortTermLosses> ComputeLossesAtPoints(IList<IShortTermLosses> collection, IList<ITendonPoint3D> points)
        {
            IList<IShortTermLosses> newPoints = new List<IShortTermLosses>();
            IShortTermLosses lastLoss;
            // Unlike ComputeLossesAtLoads, an empty collection returns an empty list straight
            // away.
            if (!collection.Any())
            {
                lastLoss = new ShortTermLosses();
                return newPoints;
            }
            else
            {
                lastLoss = collection[0];
            }

            foreach (var a in points)
            {
                // Only the point's length drives the lookup; its 3D position plays no part.
                IShortTermLosses[] newPoints1 = FindBracketingLosses(collection, a.GetLength());
                if (newPoints1 == null || newPoints1.Length < 1)
                {
                    var loss = new ShortTermLosses();
                    CopyLossState(lastLoss, loss);
                    loss.TendonPoint3D.SetLength(a.GetLength());
                    newPoints1 = new IShortTermLosses[] { loss };
                }

                for (int i = 0; i < newPoints1.Length; i++)
                {
                    newPoints.Add(newPoints1[i]);
                }
                lastLoss = newPoints1[newPoints1.Length - 1];
            }

            return newPoints;
        }


        /// <summary>
        /// Computes length of tendon shape
        /// </summary>
        public static double ComputeTotalLength(IList<IShortTermLosses> points)
        {
            // Sums the straight distances between consecutive tendon points, walking from the end
            // to the start. The result ignores the stored lengths, and fewer than two points give
            // 0.
            double length = 0.0;
            for (int i = points.Count - 1; i > 0; i--)
            {
                var lastLength = length;
                Vector3D distance = points[i].TendonPoint3D.GetPoint() - points[i - 1].TendonPoint3D.GetPoint();
                length = lastLength + distance.Norm;
            }

            return length;
        }

        /// <summary>
        /// Finds the intersection of the plane with the tendon polyline and interpolates losses there
        /// </summary>
        [Obsolete]
        public static bool IntersectsPlane(IList<IShortTermLosses> points, Vector3D plane, IPoint3D point, ref IPoint3D newPoint, ref IShortTermLosses newLossPoint, double tolerance, bool savePoints = false)
        {
            // Segments are searched from the saved index to the end, then from the start up to
            // that index, so each segment is tried once. Math.Min keeps the start valid when the
            // list is shorter than an index saved earlier.
            int last = points.Count - 1;
            int start = Math.Min(_lastPoint, last);
            double newLossPoint1 = 0.0;
            for (int i = start; i < last; i++)
            {
                // PlaneLineIntersection fills newPoint and the segment parameter newLossPoint1,
                // which then serves as the interpolation fraction between the segment's two
                // records.
                if (ExtendedGeometry3D.PlaneLineIntersection(points[i].TendonPoint3D.GetPoint(), points[i+1].TendonPoint3D.GetPoint(), plane, point, ref newPoint, ref newLossPoint1, tolerance) == PlaneIntersectionResult.Intersection)
                {
                    // The hit segment is saved as the starting point for the next call only when
                    // savePoints is set.
                    if (savePoints)
                    {
                        _lastPoint = i;
                    }
                    // Losses are interpolated only when the caller passes a non-null newLossPoint,
                    // and the passed reference is replaced rather than filled in.
                    if (newLossPoint != null)
                    {
                        newLossPoint = InterpolateLosses(points[i], points[i + 1], newLossPoint1);
                    }
                    return true;
                }
            }
            for (int i = 0; i < start; i++)
            {
                if (ExtendedGeometry3D.PlaneLineIntersection(points[i].TendonPoint3D.GetPoint(), points[i + 1].TendonPoint3D.GetPoint(), plane, point, ref newPoint, ref newLossPoint1, tolerance) == PlaneIntersectionResult.Intersection)
                {
                    if (savePoints)
                    {
                        _lastPoint = i;
                    }
                    if (newLossPoint != null)
                    {
                        newLossPoint = InterpolateLosses(points[i], points[i + 1], newLossPoint1);
                    }
                    return true;
                }
            }

            // No segment crosses the plane; in that case newLossPoint is left unchanged.
            return false;
        }



        /// <summary>
        /// Being static, this start index is shared by all calls to IntersectsPlane and is written
        /// only when savePoints is true.
        /// </summary>
        static int _lastPoint = 0;

        #region private

        /// <summary>
        /// Linear blend used for every scalar; a fraction outside 0 to 1 extrapolates beyond c1 or
        /// c2.
        /// </summary>
        private static double InterpolateDouble(double c1, double c2, double thirdCoordinate)
        {
            return c1 + (c2 - c1) * thirdCoordinate;
        }
        #endregion
        
    }
}
