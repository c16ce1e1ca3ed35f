/*
 * Derives, per bolt and per connected plate, the distances used in bearing checks: e1 ahead of the
 * shear force, e2 beside it, and the spacings p1 and p2. ExecuteCalculations walks each grid's
 * fasteners that have internal forces. For each plate it builds the shear force coming from the
 * adjacent shear planes and turns it into a local system whose X axis follows that force.
 * CalculateBearingGeometryData splits the plate outline and openings into segments, keeps those
 * inside angular sectors around the force and within a radial limit, and takes the nearest
 * boundary point. GetInterDistances obtains the spacings from CheckBoltHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry3D;
using PrideZa.ConnectionBasicTypes;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using GALVENO.Analysis;
using ConModeler.ConnectionPlugIn;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.EN.BearingGeometryCalculation
{
    public class BearingGeometryCalculatorEN
    {      
        /// <summary>
        /// The rotated X axis is multiplied by this factor to make a finite boundary segment for
        /// each sector, so crossings farther out along a boundary ray are not found.
        /// </summary>
        private const double shearForceMagnification = 1000;
        /// <summary>
        /// Tolerance passed to every segment and line intersection test in this class.
        /// </summary>
        private const double intersectionTolerance = 0.0001;
        public BearingGeometryCalculatorEN()
        {

        }

        /// <summary>
        /// Returns a map from connector UniqueId to one BearingGeometryDataEN per connected plate,
        /// in ConnectedParts order. Fasteners without an entry in allBoltForces are skipped.
        /// boltLCS must hold every other fastener, and a UniqueId met twice across the grids makes
        /// Dictionary.Add throw.
        /// </summary>
        public Dictionary<int, IList<BearingGeometryDataEN>> ExecuteCalculations(IEnumerable<IOpenGrid> connectorGrids, BoltInternalForces allBoltForces, IDictionary<int, IMatrix44> boltLCS)
        {
            Dictionary<int, IList<BearingGeometryDataEN>> connectorBearingGeometryData = new Dictionary<int, IList<BearingGeometryDataEN>>();
            // Bolt positions of all grids are gathered once, then reused to pick the bolts lying
            // on each plate.
            var connectorLocations = CheckBoltHelper.ConnectorLocations(connectorGrids);

            foreach (var connectorGrid in connectorGrids)
            {
                foreach (var connector in connectorGrid.Fasteners)
                {
                    var connectorId = connector.UniqueId;
                    if (allBoltForces.BoltsForces.TryGetValue(connectorId, out var internalForces))
                    {
                        List<BearingGeometryDataEN> bearingGeometryDataENs = new List<BearingGeometryDataEN>();
                        for (int i = 0; i < connectorGrid.ConnectedParts.Count; i++)
                        {
                            var actualPlate = connectorGrid.ConnectedParts[i].Plate;
                            var plateBoltLocations = CheckBoltHelper.PlateConnectorLocations(actualPlate, connectorGrids, connectorLocations);
                            // Plate i is loaded by the shear planes on either side of it; see
                            // ShearForceInPlate.
                            Vector3D shearForce = ShearForceInPlate(i, connectorGrid.ConnectedParts.Count, internalForces);

                            // Local system whose X axis follows this plate's shear force, built on
                            // the bolt's own system; all bearing geometry below is measured in it.
                            IMatrix44 boltShearLCS = CheckBoltHelper.BoltShearSystem(shearForce, boltLCS[connectorId]);
                            BearingGeometryDataEN bearingGeometryDataEN = new BearingGeometryDataEN(actualPlate);
                            // Angles are in radians; 0.523599 is the 30 degree half-width of the
                            // e1 sector. LimitDistance scales with the diameter, e.g. a bolt of
                            // diameter 16 searches up to 320.
                            BearingCalculationConstraintsEN boltEN = new BearingCalculationConstraintsEN() { LimitAngleE1 = 0.523599, LimitAngleE2 = 1.65806, LimitDistance = 20 * connector.Properties.Diameter };
                            // e1 and e2 are filled first, then p1 and p2, on the same data object.
                            CalculateBearingGeometryData(actualPlate, boltShearLCS, boltEN, ref bearingGeometryDataEN);
                            GetInterDistances(connector, boltLCS[connectorId], plateBoltLocations, boltShearLCS, shearForce, actualPlate, ref bearingGeometryDataEN);
                            bearingGeometryDataENs.Add(bearingGeometryDataEN);
                        }
                        connectorBearingGeometryData.Add(connectorId, bearingGeometryDataENs);
                    }
                }
            }
            return connectorBearingGeometryData;
        }
      

        /// <summary>
        /// Sums the shear from the planes bounding plate plateInx, where n plates share n-1 planes
        /// indexed from 0. The first plate takes plane 0 as is, and the last plate takes plane n-2
        /// negated. A middle plate takes plane i-1 negated plus plane i; e.g. with 3 plates, plate
        /// 1 gets -F0 + F1. Only the Qy and Qz parts reach the result, whose first component is
        /// always 0.
        /// </summary>
        private Vector3D ShearForceInPlate(int plateInx, int numberOfPlates, BoltInternalForcesShearPlanes internalForces)
        {
            // An array left at zeros stands for a side with no shear plane, so an outer plate gets
            // just one plane's force.
            double[] shearForceBootom = new double[3];
            double[] shearForceUp = new double[3];
            if (plateInx == 0)
            {
                var internalForce = internalForces[0];
                shearForceUp = new[] { internalForce.N, internalForce.Qy, internalForce.Qz};                
            }
            else if (plateInx == numberOfPlates - 1)
            {
                var internalForce = internalForces[plateInx-1];
                shearForceBootom = new double[] { 0, -internalForce.Qy, -internalForce.Qz};
            }
            else
            {
                var internalForceBottom = internalForces[plateInx-1];
                shearForceBootom = new double[] { 0, -internalForceBottom.Qy, -internalForceBottom.Qz };
                
                var internalForceUp = internalForces[plateInx];
                shearForceUp = new[] { 0, internalForceUp.Qy, internalForceUp.Qz };                
                
            }
            var topInternalForce = new Vector3D(0, shearForceBootom[1], shearForceBootom[2]);
            var bottomInternalForce = new Vector3D(0, shearForceUp[1], shearForceUp[2]);
            return topInternalForce + bottomInternalForce;
        }

        /// <summary>
        /// Keeps the parts of segments that lie in the sector from limitAngleStart to
        /// limitAngleEnd. Angles are signed about the LCS, taken from its X axis and measured from
        /// projectedBoltOrigin. The tests are strict, so a point exactly on a limit counts as
        /// outside. Example: with limits of ±0.523599, a segment whose ends sit at 0.2 and 0.8
        /// keeps its start and is cut where it crosses the +0.523599 boundary.
        /// </summary>
        private IList<ILineSegment3D> GetSegmentsWithinRayArea(IPoint3D projectedBoltOrigin, IMatrix44 boltShearLCS, IList<ILineSegment3D> segments, double limitAngleStart, double limitAngleEnd)
        {
            IList<ILineSegment3D> segmentsWithinRayDomain = new List<ILineSegment3D>();
            Vector3D boltShearLCSAxisZ = boltShearLCS.AxisZ;
            IPoint3D localOrigin = projectedBoltOrigin;
            

            foreach (var segment in segments)
            {
                var startPoint = GeomOperation.Subtract(segment.StartPoint, projectedBoltOrigin);
                var thetaStartPoint = AnalyticGeometryCalculator.GetSignedAngleBetweenVectors(boltShearLCS.AxisX, startPoint, boltShearLCS);                
                var endPoint = GeomOperation.Subtract(segment.EndPoint, projectedBoltOrigin);
                var thetaEndPoint = AnalyticGeometryCalculator.GetSignedAngleBetweenVectors(boltShearLCS.AxisX, endPoint, boltShearLCS);                
                if (thetaStartPoint > limitAngleStart && thetaStartPoint < limitAngleEnd && thetaEndPoint > limitAngleStart && thetaEndPoint < limitAngleEnd)
                {
                    // both points of the segment are within the 30 deg
                    segmentsWithinRayDomain.Add(segment);
                    continue;
                }
                else if (thetaStartPoint > limitAngleStart && thetaStartPoint < limitAngleEnd) // thetaEndPoint is outside the 30 deg
                {
                    // segment start point is within the 30 deg area, end point is outside
                    // need to calculate projectedPoint of segment.Endpoint within 30 deg           
                    // need to cut segment to pieces within the 30 deg area
                    Vector3D dirVectorLimit1 = GeomOperation.Rotate(boltShearLCS.AxisX, boltShearLCSAxisZ, limitAngleStart);
                    IPoint3D projectedLine1EndPoint = GetProjectedPoint(GeomOperation.Add(projectedBoltOrigin, dirVectorLimit1 * shearForceMagnification), boltShearLCS);
                    ILineSegment3D boundaryLimit1Segment = new LineSegment3D(projectedBoltOrigin, projectedLine1EndPoint);
                    IPoint3D intersectionPointWithinLimit1 = new Point3D();

                    if (GeomOperation.IntersectSegment(segment, boundaryLimit1Segment, ref intersectionPointWithinLimit1, intersectionTolerance))
                    {
                        segmentsWithinRayDomain.Add(new LineSegment3D(segment.StartPoint, intersectionPointWithinLimit1));
                    }

                    dirVectorLimit1 = GeomOperation.Rotate(boltShearLCS.AxisX, boltShearLCSAxisZ, limitAngleEnd);
                    projectedLine1EndPoint = GetProjectedPoint(GeomOperation.Add(projectedBoltOrigin, dirVectorLimit1 * shearForceMagnification), boltShearLCS);
                    boundaryLimit1Segment = new LineSegment3D(projectedBoltOrigin, projectedLine1EndPoint);
                    intersectionPointWithinLimit1 = new Point3D();

                    if (GeomOperation.IntersectSegment(segment, boundaryLimit1Segment, ref intersectionPointWithinLimit1, intersectionTolerance))
                    {
                        segmentsWithinRayDomain.Add(new LineSegment3D(segment.StartPoint, intersectionPointWithinLimit1));
                    }
                }
                else if (thetaEndPoint > limitAngleStart && thetaEndPoint < limitAngleEnd)
                {
                    // segment end point is within the 30 deg area, start point is outside
                    // need to calculate projectedPoint of segment.Endpoint within 30 deg           

                    Vector3D dirVectorLimit1 = GeomOperation.Rotate(boltShearLCS.AxisX, boltShearLCSAxisZ, limitAngleStart);
                    IPoint3D projectedLine1EndPoint = GetProjectedPoint(GeomOperation.Add(projectedBoltOrigin, dirVectorLimit1 * shearForceMagnification), boltShearLCS);
                    ILineSegment3D boundaryLimit1Segment = new LineSegment3D(projectedBoltOrigin, projectedLine1EndPoint);
                    IPoint3D intersectionPointWithinLimit1 = new Point3D();

                    if (GeomOperation.IntersectSegment(segment, boundaryLimit1Segment, ref intersectionPointWithinLimit1, intersectionTolerance))
                    {
                        segmentsWithinRayDomain.Add(new LineSegment3D(intersectionPointWithinLimit1, segment.EndPoint));
                    }

                    dirVectorLimit1 = GeomOperation.Rotate(boltShearLCS.AxisX, boltShearLCSAxisZ, limitAngleEnd);
                    projectedLine1EndPoint = GetProjectedPoint(GeomOperation.Add(projectedBoltOrigin, dirVectorLimit1 * shearForceMagnification), boltShearLCS);
                    boundaryLimit1Segment = new LineSegment3D(projectedBoltOrigin, projectedLine1EndPoint);
                    intersectionPointWithinLimit1 = new Point3D();

                    if (GeomOperation.IntersectSegment(segment, boundaryLimit1Segment, ref intersectionPointWithinLimit1, intersectionTolerance))
                    {
                        segmentsWithinRayDomain.Add(new LineSegment3D(intersectionPointWithinLimit1, segment.EndPoint));
                    }
                }
                else
                {                    
                    Vector3D dirVectorLimit1 = GeomOperation.Rotate(boltShearLCS.AxisX, boltShearLCSAxisZ, limitAngleStart);
                    IPoint3D projectedLine1EndPoint = GetProjectedPoint(GeomOperation.Add(projectedBoltOrigin, dirVectorLimit1 * shearForceMagnification), boltShearLCS);
                    ILineSegment3D boundaryLimit1Segment = new LineSegment3D(projectedBoltOrigin, projectedLine1EndPoint);
                    IPoint3D intersectionPointWithinLimit1 = new Point3D();

                    bool firstIntersection = GeomOperation.IntersectSegment(segment, boundaryLimit1Segment, ref intersectionPointWithinLimit1, intersectionTolerance);
                    
                   boltShearLCSAxisZ = boltShearLCS.AxisZ;
                    dirVectorLimit1 = GeomOperation.Rotate(boltShearLCS.AxisX, boltShearLCSAxisZ, limitAngleEnd);
                    localOrigin = projectedBoltOrigin;
                    projectedLine1EndPoint = GetProjectedPoint(GeomOperation.Add(localOrigin, dirVectorLimit1 * shearForceMagnification), boltShearLCS);
                    boundaryLimit1Segment = new LineSegment3D(localOrigin, projectedLine1EndPoint);
                    IPoint3D intersectionPointWithinLimit2 = new Point3D();
                    bool secondIntersection = GeomOperation.IntersectSegment(segment, boundaryLimit1Segment, ref intersectionPointWithinLimit2, intersectionTolerance);

                    if (firstIntersection && secondIntersection) // segment within boundaries
                    {
                        segmentsWithinRayDomain.Add(new LineSegment3D(intersectionPointWithinLimit1, intersectionPointWithinLimit2));
                    }

                }                
            }
            return segmentsWithinRayDomain;
        }

        private ILineSegment3D GetFlattenedSegment(ILineSegment3D seg, IMatrix44 boltShearLCS)
        {
            double xMultiplier = Math.Abs(boltShearLCS.AxisZ | new Vector3D(1, 0, 0)) < 0.2 ? 1 : 0;
            double yMultiplier = Math.Abs(boltShearLCS.AxisZ | new Vector3D(0, 1, 0)) < 0.2 ? 1 : 0;
            double zMultiplier = Math.Abs(boltShearLCS.AxisZ | new Vector3D(0, 0, 1)) < 0.2 ? 1 : 0;
            return new LineSegment3D(new Point3D(seg.StartPoint.X * xMultiplier, seg.StartPoint.Y * yMultiplier, seg.StartPoint.Z * zMultiplier),

        new Point3D(seg.EndPoint.X * xMultiplier, seg.EndPoint.Y * yMultiplier, seg.EndPoint.Z * zMultiplier));
        }
      
        private IPoint3D GetProjectedPoint(IPoint3D pt, IMatrix44 lcs)
        {
            return pt;
        }

        /// <summary>
        /// Keeps a segment when the infinite line through it meets the ray along the system's X
        /// axis ahead of projectedBoltOrigin (param1 &gt; 0) and closer than limitDistance. param2
        /// is not checked, so the crossing may fall on the segment's extension. Parallel segments
        /// are dropped.
        /// </summary>
        private IList<ILineSegment3D> FilterSegmentsWithIntersectionWithinLimitDistance(IPoint3D projectedBoltOrigin, IMatrix44 boltShearLCS, IList< ILineSegment3D> segments, double limitDistance)
        {
            IList<ILineSegment3D> segmentsWithinRadialDistance = new List<ILineSegment3D>(); 
            foreach (var segment in segments)
            {
                IPoint3D endPoint = projectedBoltOrigin;
                IPoint3D bearingForceProjectedEndPoint = GetProjectedPoint(GeomOperation.Add(endPoint, boltShearLCS.AxisX), boltShearLCS);
                ILineSegment3D bearingForceLine = new LineSegment3D(endPoint, bearingForceProjectedEndPoint);

                double param1 = 0;
                double param2 = 0;
                var isParallel = false;
                GeomOperation.GetIntersectionOfLines(bearingForceLine, segment, ref param1, ref param2, ref isParallel, intersectionTolerance);
                if (!isParallel && param1 > 0)
                {
                    var intersectionPoint = GeomOperation.GetLinearPoint(bearingForceLine.StartPoint, bearingForceLine.EndPoint,param1);
                    var srcPoint = bearingForceLine.StartPoint;
                    if ( AnalyticGeometryCalculator.Point2PointDistanceIn3D(srcPoint, intersectionPoint) < limitDistance)
                        segmentsWithinRadialDistance.Add(segment);
                }
            }
            return segmentsWithinRadialDistance;
        }



        /// <summary>
        /// Candidates are each segment's end points, plus the foot of the perpendicular from the
        /// origin when it falls strictly inside the segment. Returns the shortest distance to a
        /// candidate and sets distanceVector to point at that candidate. An empty list returns
        /// Double.MaxValue and leaves distanceVector unchanged.
        /// </summary>
        private double GetSmallestBearingDistance(IPoint3D projectedBoltOrigin, IMatrix44 boltShearLCS, IMatrix44 plateLCS, IList<ILineSegment3D> segments, ref Vector3D distanceVector)
        {
            IList<IPoint3D> boundaryPoints = new List<IPoint3D>();
            var smallestBearingDistance = Double.MaxValue;
            foreach (var segment in segments)
            {
                boundaryPoints.Add(segment.StartPoint);
                boundaryPoints.Add(segment.EndPoint);                
                double perpendicularParameter = 0;
                if (GeomOperation.GetPerpendicuralPoint(segment, projectedBoltOrigin, ref perpendicularParameter))
                { 
                    if (perpendicularParameter > 0 && perpendicularParameter < 1 )
                    boundaryPoints.Add(GeomOperation.GetLinearPoint(segment.StartPoint, segment.EndPoint, perpendicularParameter));                
                }
            }

            foreach (var boundaryPoint in boundaryPoints)
            {
                var distance = AnalyticGeometryCalculator.Point2PointDistanceIn3D(projectedBoltOrigin, boundaryPoint);
                if ( distance < smallestBearingDistance)
                {
                    smallestBearingDistance = distance;
                    distanceVector = GeomOperation.Subtract(boundaryPoint,projectedBoltOrigin);                    
                }
            }
            return smallestBearingDistance;
        }
       
     
        /// <summary>
        /// Turns a polyline into straight segments through the library's point-list conversion. The
        /// result is rebuilt closed when the source is closed, and zero-length segments, such as
        /// those from repeated points, are removed.
        /// </summary>
        private IList<ILineSegment3D> DiscretizePolyline(IPolyLine3D polyLine)
        {
            List<IPoint3D> discretizedPoints = new List<IPoint3D>();
            GeomOperation.ConvertPolylineToPointList(polyLine, discretizedPoints, false, 5);
            return GeomOperation.GetPolylineFromPointList(discretizedPoints, polyLine.IsClosed).Segments.ToList().Select(s=> s as ILineSegment3D).ToList().Where(s => GeomOperation.GetLength(s) != 0).ToList();
        }

        private IList<ILineSegment3D> FlattenSegments(IList<ILineSegment3D> segments, IMatrix44 boltShearLCS)
        {
            return segments;
        }

        /// <summary>
        /// Fills e1 and e2 for one plate. Outline and opening segments are pooled, so a hole edge
        /// counts like the outer boundary. e1 is the nearest boundary in the ±LimitAngleE1 sector
        /// ahead of the force; e2 is the nearer of the boundaries found in two side sectors. A
        /// search that finds no segment gives Double.MaxValue.
        /// </summary>
        public void CalculateBearingGeometryData(IOpenPlate actualPlate, IMatrix44 boltShearLCS, BearingCalculationConstraintsEN calculationConstraints, ref BearingGeometryDataEN bearingGeometryDataEN)
        {
            var outline = DiscretizePolyline(actualPlate.Geometry.Outline);

            foreach (var currentPolyLine3D in actualPlate.Geometry.Openings)
            {
                var discretizedPolyline = DiscretizePolyline(currentPolyLine3D);
                (outline as List<ILineSegment3D>).AddRange(discretizedPolyline);
            }

            // Moves the shear system's origin to where the line through it along its Z axis
            // crosses the plate plane (the plane through the plate LCS origin, normal to its Z
            // axis), keeping the axes. The reassignment is local to this method.
            boltShearLCS = new Matrix44(
                   new Plane3D(actualPlate.LCS.Origin.ToMediaPoint(), actualPlate.LCS.AxisZ.ToMediaVector())
                   .GetIntersection(boltShearLCS.Origin.ToMediaPoint(), boltShearLCS.AxisZ.ToMediaVector()
                   ).ToIndoPoint3D(), boltShearLCS.AxisX, boltShearLCS.AxisY);

            var flattenedSegments = FlattenSegments(outline, boltShearLCS);

            // Equals the new boltShearLCS origin, since GetProjectedPoint returns its input.
            var projectedBoltOrigin = GetProjectedPoint(boltShearLCS.Origin, actualPlate.LCS);
            
            Vector3D distanceVector = new Vector3D();
            var segmentsWithinRaydomain = GetSegmentsWithinRayArea(projectedBoltOrigin, boltShearLCS, flattenedSegments, -calculationConstraints.LimitAngleE1, calculationConstraints.LimitAngleE1);
            var segmentsWithRadialDistance = FilterSegmentsWithIntersectionWithinLimitDistance(projectedBoltOrigin, boltShearLCS, segmentsWithinRaydomain, calculationConstraints.LimitDistance);
            double BearingDistance = GetSmallestBearingDistance(projectedBoltOrigin, boltShearLCS, actualPlate.LCS, segmentsWithRadialDistance, ref distanceVector);
            


            // A copy turned a quarter turn about Z is the angle reference for one side sector; its
            // X axis is also the ray direction used by the radial filter.
            var reverseBoltShearLCS = new Matrix44(boltShearLCS);
            reverseBoltShearLCS.Rotate(0.5 * Math.PI, boltShearLCS.AxisZ);
            Vector3D distanceVector90 = new Vector3D();
            // The limits are shifted by -π/2 to offset the rotation, e.g. 0.523599 - 1.570796 =
            // -1.047197. If Rotate and the signed angle turn the same way, this sector spans
            // LimitAngleE1 to LimitAngleE2 from the original force direction.
            var segmentsWithinRaydomainNear90 = GetSegmentsWithinRayArea(projectedBoltOrigin, reverseBoltShearLCS, flattenedSegments, calculationConstraints.LimitAngleE1-0.5 * Math.PI, calculationConstraints.LimitAngleE2 - 0.5 * Math.PI );
            var segmentsWithRadialDistanceNear90 = FilterSegmentsWithIntersectionWithinLimitDistance(projectedBoltOrigin, reverseBoltShearLCS, segmentsWithinRaydomainNear90, calculationConstraints.LimitDistance);
            double BearingDistanceNear90 = GetSmallestBearingDistance(projectedBoltOrigin, boltShearLCS, actualPlate.LCS, segmentsWithRadialDistanceNear90, ref distanceVector90);

            var reverseBoltShearLCS180 = new Matrix44(boltShearLCS);
            reverseBoltShearLCS180.Rotate(-0.5 * Math.PI, boltShearLCS.AxisZ);
            Vector3D distanceVector180 = new Vector3D();
            // The opposite quarter turn, with limits from π/2 - LimitAngleE2 to π/2 -
            // LimitAngleE1, gives the mirrored sector on the other side of the force.
            var segmentsWithinRaydomainNear180 = GetSegmentsWithinRayArea(projectedBoltOrigin, reverseBoltShearLCS180, flattenedSegments, 0.5 * Math.PI - calculationConstraints.LimitAngleE2, 0.5 * Math.PI - calculationConstraints.LimitAngleE1);
            var segmentsWithRadialDistanceNear180 = FilterSegmentsWithIntersectionWithinLimitDistance(projectedBoltOrigin, reverseBoltShearLCS180, segmentsWithinRaydomainNear180, calculationConstraints.LimitDistance);
            double BearingDistanceNear180 = GetSmallestBearingDistance(projectedBoltOrigin, boltShearLCS, actualPlate.LCS, segmentsWithRadialDistanceNear180, ref distanceVector180);
            
            
            bearingGeometryDataEN.BoltEdgeDist_e1 = BearingDistance;
            // e2 takes the nearer of the two sides.
            bearingGeometryDataEN.BoltEdgeDist_e2 = Math.Min(BearingDistanceNear90, BearingDistanceNear180);
            
        }
      
        /// <summary>
        /// Fills the spacings p1 and p2 through CheckBoltHelper, passing the bore hole diameter. p1
        /// is measured along this plate's shear direction. p2 is the smaller of the distances found
        /// in two more shear systems, built from the products of the shear vector with global +X
        /// and -X.
        /// </summary>
        public void GetInterDistances(IConnector bolt, IMatrix44 boltLCS, Dictionary<int, IPoint3D> plateBoltLocations, IMatrix44 boltShearLCS, Vector3D shearForceVec, IOpenPlate plate, ref BearingGeometryDataEN bearingGeometryDataEN)
        {
            double boreHoleDiam = bolt.Properties.BoreHole;

            CheckBoltHelper.GetBoltDistanceInBearingDirectionX(bolt.UniqueId, boreHoleDiam, boltShearLCS, plateBoltLocations, out var dx);
            bearingGeometryDataEN.BoltInterDist_p1 = dx;
           
            Vector3D bearingForce = new Vector3D(1, 0, 0);
            var boltShearLCS1 = CheckBoltHelper.BoltShearSystem(shearForceVec * bearingForce, boltLCS);
            CheckBoltHelper.GetBoltDistanceInBearingDirectionX(bolt.UniqueId, boreHoleDiam, boltShearLCS1, plateBoltLocations, out double dx1);

            Vector3D bearingForceMinus = new Vector3D(-1, 0, 0);
            var boltShearLCS2 = CheckBoltHelper.BoltShearSystem(shearForceVec * bearingForceMinus, boltLCS);
            CheckBoltHelper.GetBoltDistanceInBearingDirectionX(bolt.UniqueId, boreHoleDiam, boltShearLCS2, plateBoltLocations, out double dx2);

            bearingGeometryDataEN.BoltInterDist_p2 = Math.Min(dx1, dx2);
        }
    }
}
