/*
 * Splits a grid's integral shear force for one load case into per-anchor shear vectors for each
 * outline segment of the concrete block, and from them derives one shear eccentricity per segment.
 * CalculateEccentricities drives all of it. It first sums the squared anchor-to-centre distances
 * and computes a signed moment from the anchors' internal shear forces. Then, for each segment, it
 * gives forces to the anchors critical for that segment and stores them in each anchor's
 * ShearForceVectors. Finally it picks the anchors whose force points across the segment and turns
 * their forces into an eccentricity capped by their spread. The grid must already have its centre
 * point, integral force vectors, critical segments, MinSpacings and CaNorm filled in.
 */
namespace PrideZa.ConnectionCheck.GeometricCalculations.ShearForceEccentricity
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SyneLin.Connections.Model;
    using SyneLin.ConnectionCalculator;
    using GALVENO.Geometry3D;

    public class ShearForceEccentricityCalculator
    {
        private const double th = 0.005;

        private const double sc = 0.0001;

        private GridGeometry anchorGridGeom { get; set; }

        private IConcreteBlock concreteBlock { get; set; }

        private int loadCaseId { get; set; }

        public IDictionary<ISegment3D, double> AvcAreas { get; set; }

        private Matrix44 rightHandedAnchorGridLcs { get; set; }

        /// <summary>
        /// Only stores the inputs; every result is tied to the single load case given here.
        /// </summary>
        public ShearForceEccentricityCalculator(GridGeometry anchorGridGeom, IConcreteBlock concreteBlock, int loadCaseId)
        {
            this.anchorGridGeom = anchorGridGeom;
            this.concreteBlock = concreteBlock;
            this.loadCaseId = loadCaseId;
            this.AvcAreas = new Dictionary<ISegment3D, double>();
        }

        /// <summary>
        /// The returned map holds only segments with at least one anchor whose total shear points
        /// across them; segments failing the spacing test map to 0. The map is empty when the grid
        /// has no anchors or no integral force vector for the load case. A second call for the same
        /// grid and load case throws, because Dictionary.Add meets segments already stored in the
        /// anchors' ShearForceVectors.
        /// </summary>
        public IDictionary<ISegment3D, double> CalculateEccentricities()
        {
            var anchorCount = this.anchorGridGeom.ListOfAnchorGeoms.Count();
            // totalSum is Σr² over all anchors, r being the distance from the grid centre; for
            // example, distances 3 and 4 give 25.
            double totalSum = GetSumOfSquaredDistancesFromGridCenter(anchorGridGeom, out IDictionary<int, double> anchToGrCenDistancesSumHashed);
            var normalVec = CalculatorUtil.GetCrtBlockNormVec(concreteBlock);
            Dictionary<ISegment3D, double> ecc_v_perSeg = new Dictionary<ISegment3D, double>();

            if (anchorGridGeom.gridIntegralForceVecs.TryGetValue(loadCaseId, out Vector3D gridIntForceVec) && anchorGridGeom.ListOfAnchorGeoms.Any())
            {
                var M_X = CalculateMx(loadCaseId, normalVec);
                var criticalSegments = concreteBlock.Geometry.Outline.Segments.ToList();
                foreach (var segment in criticalSegments)
                {
                    this.TransformToMainCS(segment, null);

                    Vector3D localZvec = AnalyticGeometryCalculator.GetVectorFromSegment(segment);
                    localZvec = localZvec.Normalize;
                    var planeNormVec = localZvec * normalVec;
                    planeNormVec = planeNormVec.Normalize;

                    var anchorGridAnchCount = anchorGridGeom.ListOfAnchorGeoms.Count;
                    // This count is never 0 where it is used as a divisor, because the loop body
                    // below runs only for anchors critical for this segment.
                    var relevantAnchorsCount = anchorGridGeom.ListOfAnchorGeoms.Count(a => a.IsSegmentCritical(segment));
                    var eccVgeoRelAnchors = new List<AnchorGeometry>();
                    foreach (var anchGeom in anchorGridGeom.ListOfAnchorGeoms)
                    {
                        var anchPoint = anchGeom.FlattenPositionInGCS;
                        var anchToGrCenDistVector = AnalyticGeometryCalculator.GetVectorFromPoints(anchorGridGeom.GridCenterPoint, anchGeom.FlattenPositionInGCS);
                        // Calculating eccentricity of anchor geometries only for those on critical segment
                        if (!anchGeom.IsSegmentCritical(segment))
                        {
                            continue;
                        }

                        // The grid force's projection onto planeNormVec is shared evenly among the
                        // critical anchors (into N), and its projection onto the segment direction
                        // among all anchors (into V); for example, a cross component of 12 with 3
                        // critical anchors gives 4 each.
                        var _V_tmp = (gridIntForceVec | planeNormVec) * planeNormVec;
                        var _N_tmp = (gridIntForceVec | localZvec) * localZvec;
                        var N = _V_tmp / relevantAnchorsCount;
                        var V = _N_tmp / anchorGridAnchCount;
                        var rJ = anchToGrCenDistVector * normalVec;
                        var R_j = anchToGrCenDistVector.Magnitude;
                        Vector3D M;
                        // The moment share M_X / Σr² · rJ grows with the anchor's distance from
                        // the centre; when totalSum is 0 (every anchor at the centre) a zero
                        // vector is used instead of dividing by zero.
                        if (totalSum == 0)
                        {
                            M = new Vector3D();
                        }
                        else
                        {
                            M = (M_X / totalSum * rJ);
                        }

                        var V_h = M;
                        var V_total = N + V + V_h;
                        if (!anchGeom.ShearForceVectors.TryGetValue(this.loadCaseId, out var shearForceVectorsPerSegment))
                        {
                            anchGeom.ShearForceVectors.Add(this.loadCaseId, new Dictionary<ISegment3D, Vector3D>() { { segment, V_total } });
                        }
                        else
                        {
                            shearForceVectorsPerSegment.Add(segment, V_total);
                        }

                        var tmpPoint = GeomOperation.Add(GeomOperation.Add(anchPoint, N * sc), V_h * sc);
                        var tmpPoint1 = GeomOperation.Add(anchPoint, V_total * sc);

                        // The segment, and a ray of length 1000 from the anchor along
                        // planeNormVec, are projected onto the block plane; the anchor is relevant
                        // when V_total is under 90° to that direction and the ray hits the
                        // segment.
                        var segmentToManagableCoordsys = CreateFlattenedLineFromSegment(segment, normalVec, concreteBlock.LCS);
                        var angleV_vert = AnalyticGeometryCalculator.GetAngleBetweenVectors(V_total, planeNormVec, false);
                        CreateFlattenedLineFromPoints(anchPoint, GeomOperation.Add(anchPoint, V_total.Normalize * 100), normalVec, concreteBlock.LCS);
                        var V_vertLine = CreateFlattenedLineFromPoints(anchPoint, GeomOperation.Add(anchPoint, planeNormVec * 1000), normalVec, concreteBlock.LCS);
                        IPoint3D foundIntresectionPointVert = new Point3D();
                        if (angleV_vert < (Math.PI / 2) && GeomOperation.IntersectSegment(V_vertLine, segmentToManagableCoordsys, ref foundIntresectionPointVert, 1e-14))
                        {
                            eccVgeoRelAnchors.Add(anchGeom);
                        }

                        // Checking the opposite direction of the segment normal
                        planeNormVec *= -1;
                        // The sign flip carries into the next anchor, so planeNormVec alternates
                        // sign per critical anchor. N is unaffected, since (F·n)n equals
                        // (F·(−n))(−n). An anchor passes at most one of the two tests, because
                        // V_total cannot be under 90° to both a direction and its opposite.
                        angleV_vert = AnalyticGeometryCalculator.GetAngleBetweenVectors(V_total, planeNormVec, false);
                        V_vertLine = CreateFlattenedLineFromPoints(anchPoint, GeomOperation.Add(anchPoint, planeNormVec * 1000), normalVec, concreteBlock.LCS);
                        foundIntresectionPointVert = new Point3D();
                        if (angleV_vert < (Math.PI / 2) && GeomOperation.IntersectSegment(V_vertLine, segmentToManagableCoordsys, ref foundIntresectionPointVert, 1e-14))
                        {
                            eccVgeoRelAnchors.Add(anchGeom);
                        }
                    }

                    var relevAnchCount = eccVgeoRelAnchors.Count;
                    if (relevAnchCount > 0)
                    {
                        // Missing entries default to 0; with both at 0 the test 0 ≤ 0 passes and
                        // an eccentricity is still computed.
                        if (!anchorGridGeom.MinSpacings.TryGetValue(segment, out double minSpacing))
                        {
                            minSpacing = 0;
                        }

                        if (!anchorGridGeom.CaNorm.TryGetValue(segment, out double caNorm))
                        {
                            caNorm = 0;
                        }

                        var relAnchCenterPoint = this.CalculateAnchorGroupCenterPointGCS(eccVgeoRelAnchors);

                        double eccV = 0;

                        // Computed only when the rounded minimum spacing is at most 3·CaNorm; for
                        // example, spacing 250 against CaNorm 100 (limit 300) passes, otherwise
                        // eccV stays 0.
                        if (Math.Round(minSpacing, 2) <= Math.Round(3 * caNorm, 2))
                        {
                            // M_X scaled by the share of relevant anchors; it is divided by the
                            // relevant anchors' stored shear vectors projected onto planeNormVec,
                            // whose overall sign depends on the flips above.
                            double sumOfAnchForces = M_X / anchorGridAnchCount * relevAnchCount;
                            double sumOfScalarPoducts = 0;

                            foreach (var anchGeom in eccVgeoRelAnchors)
                            {
                                if (anchGeom.ShearForceVectors.TryGetValue(loadCaseId, out var shearForceVecDict))
                                {
                                    if (shearForceVecDict.TryGetValue(segment, out var shearForceVector))
                                    {
                                        sumOfScalarPoducts += shearForceVector | planeNormVec;
                                    }
                                }
                            }

                            // We should actually be using absolute values of ecc_v here, as directionality could be against us.
                            eccV = Math.Abs(sumOfAnchForces / sumOfScalarPoducts);
                            // A zero projection sum makes the ratio infinite, and this cap then
                            // replaces it with the smallest anchor-to-centroid distance.
                            this.ApplyEccConstraints(eccVgeoRelAnchors, relAnchCenterPoint, ref eccV);

                            var eccentricVecShift = GeomOperation.Add(relAnchCenterPoint, localZvec.Normalize * eccV);
                        }

                        // Keys are the original outline segment objects, the same ones used as
                        // keys in the anchors' ShearForceVectors.
                        ecc_v_perSeg.Add(segment, eccV);
                    }
                }
            }

            return ecc_v_perSeg;
        }

        private ISegment3D TransformToMainCS(ISegment3D item, IMatrix44 currentLcs)
        {
            return new LineSegment3D(
                this.TransformToMainCS(item.StartPoint, currentLcs),
                this.TransformToMainCS(item.EndPoint, currentLcs));

        }

        /// <summary>
        /// Maps a point from currentLcs (or from GCS when it is null) into the block's LCS, snaps
        /// near-zero X and Y to 0 and forces Z to 0, giving its projection on the block plane.
        /// </summary>
        private IPoint3D TransformToMainCS(IPoint3D point, IMatrix44 currentLcs = null)
        {
            IPoint3D pointInGCS = currentLcs != null ? currentLcs.TransformToGCS(point) : point;
            point = this.concreteBlock.LCS.TransformToLCS(pointInGCS);
            point.X = FlattenValue(point.X);
            point.Y = FlattenValue(point.Y);
            point.Z = 0;
            return point;
        }

        /// <summary>
        /// For example, 3e-6 becomes 0 while 2e-5 is kept.
        /// </summary>
        private double FlattenValue(double value, double tolerance = 1e-5)
        {
            if (Math.Abs(value) < tolerance)
            {
                value = 0;
            }

            return value;
        }

        /// <summary>
        /// With one relevant anchor the centroid is that anchor, so eccV becomes 0; for anchors at
        /// (0,0) and (200,0) the centroid is (100,0) and eccV is capped at 100.
        /// </summary>
        private void ApplyEccConstraints(List<AnchorGeometry> relevantAnchorGeoms, IPoint3D relAnchCenterPoint, ref double eccV)
        {
            double minDistFromEcc = double.PositiveInfinity;
            // Eccentric vector must not exceed distances from relevant anchors
            foreach (var anch in relevantAnchorGeoms)
            {
                var distFromAnch = AnalyticGeometryCalculator.Point2PointDistanceIn3D(anch.FlattenPositionInGCS, relAnchCenterPoint);
                minDistFromEcc = Math.Min(minDistFromEcc, distFromAnch);
            }

            eccV = Math.Min(eccV, minDistFromEcc);
        }

        /// <summary>
        /// Anchors without an internal shear vector for the load case are skipped; each of the
        /// others adds the magnitude of rj * V_x_k, signed by its component along the block normal.
        /// </summary>
        private double CalculateMx(int loadCaseId, Vector3D normalVec)
        {
            double M_X = 0;
            foreach (var anchGeom in anchorGridGeom.ListOfAnchorGeoms)
            {
                var anchPoint = anchGeom.FlattenPositionInGCS;
                var rj = AnalyticGeometryCalculator.GetVectorFromPoints(anchorGridGeom.GridCenterPoint, anchPoint);
                if (!anchGeom.GetInternalShearForceVec(loadCaseId, out Vector3D V_x_k))
                {
                    continue;
                }

                var sign = Math.Sign(rj * V_x_k | normalVec);
                M_X += sign * (rj * V_x_k).Magnitude;
            }

            return M_X;
        }

        /// <summary>
        /// An empty list would divide by a zero count and give NaN coordinates; the caller passes
        /// this only non-empty lists.
        /// </summary>
        private IPoint3D CalculateAnchorGroupCenterPointGCS(IList<AnchorGeometry> anchorGeoms)
        {
            double sumX = 0;
            double sumY = 0;
            double sumZ = 0;

            foreach (var anchorGeom in anchorGeoms)
            {
                var anchPoint = anchorGeom.FlattenPositionInGCS;
                sumX += anchPoint.X;
                sumY += anchPoint.Y;
                sumZ += anchPoint.Z;
            }

            return new Point3D(
                sumX / anchorGeoms.Count,
                sumY / anchorGeoms.Count,
                sumZ / anchorGeoms.Count);
        }

        /// <summary>
        /// rs receives each anchor's unsquared distance keyed by UniqueId; Dictionary.Add throws if
        /// two anchors share a UniqueId.
        /// </summary>
        private double GetSumOfSquaredDistancesFromGridCenter(GridGeometry gridGeom, out IDictionary<int, double> rs)
        {
            double sum = 0;
            rs = new Dictionary<int, double>();
            foreach (var anchGeom in gridGeom.ListOfAnchorGeoms)
            {
                var hashedResult = AnalyticGeometryCalculator.Point2PointDistanceIn3D(
                    gridGeom.GridCenterPoint,
                    anchGeom.FlattenPositionInGCS);
                rs.Add(anchGeom.Anchor.UniqueId, hashedResult);
                sum += hashedResult * hashedResult;
            }

            return sum;
        }

        /// <summary>
        /// Both end points are projected onto one plane, so the intersection test compares lines
        /// lying in the same plane.
        /// </summary>
        private ILineSegment3D CreateFlattenedLineFromSegment(ISegment3D seg, Vector3D planeNormal, IMatrix44 lcs)
        {
            var sp = AnalyticGeometryCalculator.FlattenPointToPlane(seg.StartPoint, planeNormal, lcs);
            var ep = AnalyticGeometryCalculator.FlattenPointToPlane(seg.EndPoint, planeNormal, lcs);

            return new LineSegment3D(sp, ep);
        }

        private ILineSegment3D CreateFlattenedLineFromPoints(IPoint3D pt1, IPoint3D pt2, Vector3D planeNormal, IMatrix44 lcs)
        {
            var possiblePt = AnalyticGeometryCalculator.FlattenPointToPlane(pt1, planeNormal, lcs);
            var possiblePt1 = AnalyticGeometryCalculator.FlattenPointToPlane(pt2, planeNormal, lcs);

            return new LineSegment3D(possiblePt, possiblePt1);
        }
    }
}
