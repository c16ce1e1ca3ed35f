using GALVENO.Geometry3D;
using System;
using PrideZa.ConnectionBasicTypes;
using System.Collections.Generic;
using GALVENO.Analysis;
using GALVENO.Geometry2D;
using SyneLin.Connections.Model;
using System.Linq;
using MathNet.Numerics;

namespace ConModeler.ConnectionPlugIn
{
    /// <summary>
    /// Static helpers for the bearing checks. Distances come back per bolt ID, with one entry per
    /// connected part in the grid's ConnectedParts order.
    /// </summary>
    public static class CheckBoltHelper
    {

        //classical calculation of bolts based on internal forces, expecting LSS of all bolts is aligned with GCS
        public static double[] ShearForcesPlate(List<float[]> vecs, int pl)
        {
            // Part 0 gets the first vector unchanged, and only this branch keeps the N component.
            if (pl == 0)
            {
                return new double[3] { vecs[0][0], vecs[0][1], vecs[0][2] }; //filtruje vrchni array u 2 velke matice == sila na podklad
            }
            else
            {
                float[] vecs2;
                // If pl is past the last shear plane, the part takes the last plane's shear with
                // its sign reversed and N set to zero. For example, a last vector (5, 12, -3)
                // gives (0, -12, 3).
                if (vecs.Count <= pl)
                {
                    vecs2 = vecs[vecs.Count - 1];
                    float[] vecfin1 = new float[3] { 0, vecs2[1] * -1, vecs2[2] * -1 }; //filtruje spodni array - jde o to ze zde jsou sily ze vsech plechu, aby se filtrovalo na konkretni plech SK
                    return new double[3] { vecfin1[0], vecfin1[1], vecfin1[2] }; //filtruje vrchni array u 2 velke matice == sila na podklad
                }
                else
                {
                    // Otherwise the part's shear is the jump between the two planes around it,
                    // with N set to zero. For example, vecs[pl-1] = (N, 10, 0) and vecs[pl] = (N,
                    // 25, 0) give (0, 15, 0).
                    float[] vecs1 = vecs[pl - 1];
                    float[] vecs3 = vecs[pl];
                    float diff2 = -vecs1[1] + vecs3[1];
                    float diff3 = -vecs1[2] + vecs3[2];


                    float[] vecfin = new float[3] { 0, diff2, diff3 };
                    return new double[3] { vecfin[0], vecfin[1], vecfin[2] };
                }
            }
        }
        /// <summary>
        /// reports edge distances in bolt shear direction for all bolts. Actual shear bolt system with X by v (bolt shear) x N (plate normal)
        /// </summary>
        public static BearingGeometryData EdgeDistancesInShearDirections(IEnumerable<IOpenGrid> connectorGrids, BoltInternalForces allBoltForces, IDictionary<int, IMatrix44> boltLCS)
        {
            var bearingControl = new BearingGeometryData();
            
            // Locations are collected once for all grids, so a bolt is measured against bolts of
            // other grids that clamp the same plate.
            var boltLocations = ConnectorLocations(connectorGrids);
            //stage 1) edge distances ei1, e3 and internal distances for bolts
            foreach (var grid in connectorGrids)
            {
                foreach (var actualBolt in grid.Fasteners) //prochazi enumerable uvnitr connector gridu
                {
                    var boltId = actualBolt.UniqueId;
                    IPoint3D boltLocation = boltLocations[boltId];
                    double boreHoleDiameter = grid.FastenerProperties.BoreHole;

                    BoltInternalForcesShearPlanes inForces;
                    if (allBoltForces.BoltsForces.TryGetValue(boltId, out inForces))
                    {
                        IList<double> edgeDists = new List<double>();
                        bearingControl.EdgeDistancesByBoltID.Add(boltId, edgeDists);

                        IList<double> intDist = new List<double>();
                        bearingControl.InternalDistancesByBoltID.Add(boltId, intDist);

                        for (int j = 0; j < grid.ConnectedParts.Count; j++) //prochazi dvojici ploch
                        {
                            var actualPlate = grid.ConnectedParts[j].Plate;
                            var plateBoltLocations = PlateConnectorLocations(actualPlate, connectorGrids, boltLocations);
                            // The force vector for part j depends on j, so each part has its own
                            // shear direction and its own edge.
                            double[] dblVect = ShearForcesPlate(VectorList(inForces), j);
                            Vector3D bearingForce = new Vector3D(dblVect[0], dblVect[1], dblVect[2]);
                            // The shear magnitude uses only Qy and Qz. N does not set a bearing
                            // direction.
                            var posF = Math.Sqrt(dblVect[1] * dblVect[1] + dblVect[2] * dblVect[2]);
                            //stage 1.1) edge distances in bearing direction ei1
                            //consider bolt shear system with X by v (shear force)
                            //e1 for connected object
                            var boltShear1 = posF > 0.0001 ? BoltShearSystem(bearingForce, boltLCS[boltId]) : null;
                            double e1;
                            ISegment3D contributingSegment;
                            //select closest edge in X direction
                            IList<ISegment3D> allSegments;
                            // Nothing is added when the part carries no shear or when no edge
                            // crossing is found, so edgeDists can hold fewer entries than the
                            // number of parts.
                            if (posF > 0.0001 && GetEdgeInBearingDirectionX(actualPlate.Geometry.Outline, boltShear1, out e1, out contributingSegment, out allSegments))
                            {
                                edgeDists.Add(e1);
                            };
                            //stage 1.2) internal distances between bolts in bearing direction
                            if (posF > 0.0001)
                            {
                                double intDistance;
                                // The bool result is ignored. With no bolt ahead, intDistance
                                // stays double.MaxValue and is stored as it is.
                                GetBoltDistanceInBearingDirectionX(boltId, boreHoleDiameter, boltShear1, plateBoltLocations, out intDistance);
                                intDist.Add(intDistance);
                            }
                        }
                    }


                }

            }
            return bearingControl;
        }
        //shear plane forces of the bolt as float vectors (N, Qy, Qz)
        private static List<float[]> VectorList(BoltInternalForcesShearPlanes vecs)
        {
            var failureVecsPos = new List<float[]>();
            foreach (var item in vecs)
            {
                var add = new float[] { (float)item.N, (float)item.Qy, (float)item.Qz };
                failureVecsPos.Add(add);
            }
            return failureVecsPos;
        }

        /// <summary>
        ///  stage 2) edge distances in direction perpendicular to bolt shear direction 
        /// result is filled as first double in middle row and second value in right row in second table in Bearing Control of EN1993-1-8 
        /// </summary>
        /// <param name="connectorGrids"></param>
        /// <param name="allBoltForces"></param>
        /// <param name="boltLCS"></param>
        /// <returns></returns>
        public static IDictionary<int, IList<double>> EdgeDistancesPerpendicularToShearDirections (IEnumerable<IOpenGrid> connectorGrids, BoltInternalForces allBoltForces, IDictionary<int, IMatrix44> boltLCS)
        {
            IDictionary<int, IList<double>> edgeDists = new Dictionary<int, IList<double>>();

            var boltLocations = ConnectorLocations(connectorGrids);
            
            foreach (var grid in connectorGrids)
            {
                foreach (var actualBolt in grid.Fasteners) //prochazi enumerable uvnitr connector gridu
                {
                    var boltId = actualBolt.UniqueId;
                    BoltInternalForcesShearPlanes inForces;
                    if (allBoltForces.BoltsForces.TryGetValue(boltId, out inForces))
                    {
                        IList<double> edgeDistsForActualBolt = new List<double>();
                        edgeDists.Add(boltId, edgeDistsForActualBolt);
                        
                        for (int j = 0; j < grid.ConnectedParts.Count; j++) //prochazi dvojici ploch
                        {
                            var actualPlate = grid.ConnectedParts[j].Plate;
                            var plateBoltLocations = PlateConnectorLocations(actualPlate, connectorGrids, boltLocations);
                            double[] dblVect = ShearForcesPlate(VectorList(inForces), j);
                            //stage 2) 
                            //consider bolt shear system with X by perpendicular to v lying in plane of the plate and v
                            var posF = Math.Sqrt(dblVect[1] * dblVect[1] + dblVect[2] * dblVect[2]);
                            if (posF > 0.0001)
                            {
                                var shearForcePositive = new Vector3D(0, dblVect[1], dblVect[2]);
                                var dirX = new Vector3D(1, 0, 0);
                                // Cross product of (0, Vy, Vz) with X gives (0, Vz, -Vy). This is
                                // the in-plane direction perpendicular to the shear. For example,
                                // shear (0, 3, 4) gives (0, 4, -3).
                                var crossV = shearForcePositive * dirX;
                                var boltShear2Pos = BoltShearSystem(new Vector3D(crossV.DirectionX, crossV.DirectionY, crossV.DirectionZ), boltLCS[boltId]);
                                double e2;
                                ISegment3D contributingSegment;
                                //select closest edge in X direction , side depending on direction of the bolt shear
                                if (!GetEdgeInBearingDirectionX(actualPlate.Geometry.Outline, boltShear2Pos, out e2, out contributingSegment, out _))
                                {
                                    // No edge on this side. MaxValue lets Math.Min pick the other
                                    // side, and if neither side has an edge, MaxValue is stored.
                                    e2 = double.MaxValue;
                                };
                                // The opposite perpendicular direction is checked as well, because
                                // the nearer side edge may lie on either side of the bolt.
                                var boltShear2Neg = BoltShearSystem(new Vector3D(crossV.DirectionX, -crossV.DirectionY, -crossV.DirectionZ), boltLCS[boltId]);
                                double e3;
                                ISegment3D contributingSegment2;
                                //select closest edge in X direction , side depending on direction of the bolt shear
                                if (!GetEdgeInBearingDirectionX(actualPlate.Geometry.Outline, boltShear2Neg, out e3, out contributingSegment2, out _))
                                {
                                    e3 = double.MaxValue;
                                };
                                edgeDistsForActualBolt.Add(Math.Min(e2,e3));
                            }
                            else
                            {
                                // When there is no shear, 1 keeps the list aligned with the part
                                // index. It is a placeholder, not a measured distance.
                                edgeDistsForActualBolt.Add(1);
                            }

                        }
                    }


                }
            }
            return edgeDists;
        }

        /// <summary>
        ///  stage 2) edge distances in direction perpendicular to bolt shear direction - first in first sum to right in second chart in Bearing Control of EN1993-1-8 
        /// result is filled as first double in middle row and second value in right row in second table in Bearing Control of EN1993-1-8 
        /// </summary>
        /// <param name="anchorGrids"></param>
        /// <param name="allBoltForces"></param>
        /// <param name="boltLCS"></param>
        /// <returns></returns>
        public static IDictionary<int, IList<double>> AnchorEdgeDistancesPerpendicularToShearDirections(IEnumerable<IOpenGrid> anchorGrids, BoltInternalForces allBoltForces, IDictionary<int, IMatrix44> boltLCS)
        {
            IDictionary<int, IList<double>> edgeDists = new Dictionary<int, IList<double>>();

            var boltLocations = ConnectorLocations(anchorGrids);

            foreach (var grid in anchorGrids)
            {
                foreach (var actualBolt in grid.Fasteners) //prochazi enumerable uvnitr connector gridu
                {
                    var boltId = actualBolt.UniqueId;
                    BoltInternalForcesShearPlanes inForces;
                    if (allBoltForces.BoltsForces.TryGetValue(boltId, out inForces))
                    {
                        IList<double> edgeDistsForActualBolt = new List<double>();
                        edgeDists.Add(boltId, edgeDistsForActualBolt);
                        var isAnchor = false;
                        float multiplicatorWhenReversedVector = 1;
                        int indexContactSurfaceAnchor = 0; 
                        for (int j = 0; j < grid.ConnectedParts.Count; j++) //prochazi dvojici ploch
                        {
                            var actualPlate = grid.ConnectedParts[j].Plate;
                            var plateBoltLocations = PlateConnectorLocations(actualPlate, anchorGrids, boltLocations);

                            //for anchors the second part of bolimt a concrete is commonly not modeled - we need to obtain correct internal force vector from concrete in this case
                            if (j == grid.ConnectedParts.Count - 1 && grid.ConnectedParts.Count > 1)
                            {

                                isAnchor = true;
                                indexContactSurfaceAnchor = j - 1; 
                                multiplicatorWhenReversedVector = -1;
                            }

                            // The raw plane vector is used here, not the per-part difference from
                            // ShearForcesPlate.
                            var actualBoltforce = inForces[indexContactSurfaceAnchor];//index of the contact surface next to concrete
                            double[] dblVect = new double[] { actualBoltforce.N, actualBoltforce.Qy, actualBoltforce.Qz};

                            // The sign reversal gives the force acting on the other side of the
                            // contact surface. Reversing N has no effect on the distances, since
                            // only Qy and Qz are used below.
                            dblVect[0] *= multiplicatorWhenReversedVector;
                            dblVect[1] *= multiplicatorWhenReversedVector;
                            dblVect[2] *= multiplicatorWhenReversedVector;

                            //stage 2) 
                            //consider bolt shear system with X by perpendicular to v lying in plane of the plate and v
                            var posF = Math.Sqrt(dblVect[1] * dblVect[1] + dblVect[2] * dblVect[2]);
                            if (posF > 0.0001)
                            {
                                var shearForcePositive = new Vector3D(0, dblVect[1], dblVect[2]);
                                var dirX = new Vector3D(1, 0, 0);
                                var crossV = shearForcePositive * dirX;
                                var boltShear2Pos = BoltShearSystem(new Vector3D(crossV.DirectionX, crossV.DirectionY, crossV.DirectionZ), boltLCS[boltId]);
                                double e2;
                                ISegment3D contributingSegment;
                                //select closest edge in X direction , side depending on direction of the bolt shear
                                if (!GetEdgeInBearingDirectionX(actualPlate.Geometry.Outline, boltShear2Pos, out e2, out contributingSegment, out _))
                                {
                                    e2 = double.MaxValue;
                                };
                                var boltShear2Neg = BoltShearSystem(new Vector3D(crossV.DirectionX, -crossV.DirectionY, -crossV.DirectionZ), boltLCS[boltId]);
                                double e3;
                                ISegment3D contributingSegment2;
                                //select closest edge in X direction , side depending on direction of the bolt shear
                                if (!GetEdgeInBearingDirectionX(actualPlate.Geometry.Outline, boltShear2Neg, out e3, out contributingSegment2, out _))
                                {
                                    e3 = double.MaxValue;
                                };
                                edgeDistsForActualBolt.Add(Math.Min(e2, e3));
                            }
                            else
                            {
                                edgeDistsForActualBolt.Add(1);
                            }
                            // Exits after the anchor's contact part, so the list has no entry
                            // beyond the last part.
                            if (isAnchor) 
                            { 
                                break; 
                            } //anchor has onlz ine plate - do not cycle contrary to bolt that has two plates and an implusive second "passive" concrete plate
                        }
                    }


                }
            }
            return edgeDists;
        }
        /// <summary>
        /// search edge in X direction
        /// </summary>
        /// <param name="plateOutline"></param>
        /// <param name="boltLCS"></param>
        /// <param name="e1">distance</param>
        /// <param name="actualSegment"></param>
        /// <param name="allSegments"></param>
        /// <returns></returns>
        public static bool GetEdgeInBearingDirectionX(IPolyLine3D plateOutline, IMatrix44 boltLCS, out double e1, out ISegment3D actualSegment, out IList<ISegment3D> allSegments)
        {
            // 0 means "nothing found yet". A crossing at exactly 0 can never be stored.
            e1 = 0;
            actualSegment = null;
            Point3D p000 = new Point3D(0, 0, 0);
            IPoint3D p100 = new Point3D(1, 0, 0); //x direction
            ILineSegment3D xAxis = new LineSegment3D(p000, p100);
            List<IPoint3D> listOfPoints = new List<IPoint3D>();
            // A 5 degree angle tolerance turns curved outline parts into straight segments, so the
            // distances are chord-based.
            GeomOperation.ConvertPolylineToPointList(plateOutline, listOfPoints, toleranceAngle: 5);
            PolyLine3D polyline = GeomOperation.GetPolylineFromPointList(listOfPoints, plateOutline.IsClosed);
            allSegments = polyline.Segments.ToList();
            foreach (var outlineSegment in polyline.Segments)
            {
                IPoint3D startPoint = new Point3D(outlineSegment.StartPoint);
                IPoint3D endPoint = new Point3D(outlineSegment.EndPoint);
                startPoint = boltLCS.TransformToLCS(startPoint);
                endPoint = boltLCS.TransformToLCS(endPoint);
                // Dropping local Z projects the outline onto the bolt's shear plane, so the
                // segment and the X axis are coplanar and can intersect.
                startPoint.Z = 0; //need to be co-planar
                endPoint.Z = 0;
                LineSegment3D segment = new LineSegment3D(startPoint, endPoint);
                IPoint3D cross = null;
                if (GeomOperation.IntersectLineAndSegment(xAxis, segment, ref cross))
                {
                    // Only edges in front of the bolt (positive X) count. Edges behind it are
                    // ignored.
                    if (cross.X > 0)
                    {
                        if (e1 < 0.000001)
                        {
                            e1 = cross.X;
                        }
                        else
                        {
                            e1 = Math.Min(e1, cross.X);
                        }
                        // This tracks the last segment crossed, which is not necessarily the one
                        // that gave the minimum e1.
                        actualSegment = outlineSegment;

                    }
                }
            }
            return e1 > 0;
        }
        /// <summary>
        /// get distance between bolt center a neighbour bolts
        /// </summary>
        /// <param name="partUniqueId"></param>
        /// <param name="boltHolePerimeter"></param>
        /// <param name="boltShearLCS"></param>
        /// <param name="boltlocations"></param>
        /// <param name="bearDist"></param>
        /// <returns></returns>
        public static bool GetBoltDistanceInBearingDirectionX(int partUniqueId, double boltHolePerimeter, IMatrix44 boltShearLCS,  Dictionary<int, IPoint3D> boltlocations, out double bearDist)
        {
            bearDist = double.MaxValue;
            // boltlocations must contain partUniqueId, or the indexer throws.
            var boltLocTrans = boltShearLCS.TransformToLCS(boltlocations[partUniqueId]);
            var directionX = new Vector3D(1, 0, 0);
            foreach(var actualBolt2 in boltlocations.Values)
            {
                var actualBolt2inLoc = boltShearLCS.TransformToLCS(actualBolt2);
                var act2 = new Vector3D(actualBolt2inLoc.X,actualBolt2inLoc.Y,0);
                // The distance is taken in 3D, but the angle below uses only local X and Y.
                var distance = GeomOperation.Distance(boltLocTrans, actualBolt2inLoc);
                // Skips the bolt itself, which is also in boltlocations, and any bolt at the same
                // position.
                if (distance != 0)
                {
                    // acos(sqrt(d^2 - p^2) / d) equals asin(p/d). For d = 60 and p = 20:
                    // sqrt(3200) = 56.57, and 56.57 / 60 = 0.943, which gives about 0.34 rad. If d
                    // < p, the result is NaN, the comparison below is false, and the neighbour is
                    // skipped.
                    var angleMax = Math.Acos(Math.Sqrt(distance * distance - boltHolePerimeter * boltHolePerimeter) / distance); //simple 2D
                    if (Math.Abs(GeomOperation.GetAngle(act2, directionX)) < angleMax)
                    {
                        bearDist = Math.Min(bearDist, distance);
                    }

                }



            }
            return !(bearDist == double.MaxValue);
        }

        /// <summary>
        /// Builds a bolt frame with X along the in-plane shear. Only Y and Z of forceVector are
        /// used, read in bushLCS axes.
        /// </summary>
        public static IMatrix44 BoltShearSystem(Vector3D forceVector, IMatrix44 bushLCS)
        {
            var bearingForceShearAction = new Vector3D(0, forceVector.DirectionY, forceVector.DirectionZ);// forces are supposed to be in grid LCS 
            // Normalize fails or is degenerate for zero shear. Callers guard with posF > 0.0001.
            var aXShear = bushLCS.TransformToGCS(bearingForceShearAction.Normalize);
            // The second axis is the cross product of the bolt's local X with the shear direction.
            var oy = bushLCS.AxisX * aXShear;
            return new Matrix44(bushLCS.Origin, aXShear, oy); //local system of bolt shear action where x is in shear direction z is in plate normal direction and y is perpendicular to shear
        }
        /// <summary>
        /// point locations of fasteners belonging to the inspected plate
        /// </summary>
        /// <param name="actualPlate"></param>
        /// <param name="connectorGrids"></param>
        /// <param name="connectorLocations"></param>
        /// <returns></returns>
        internal static Dictionary<int, IPoint3D> PlateConnectorLocations(IOpenPlate actualPlate, IEnumerable<IOpenGrid> connectorGrids, Dictionary<int, IPoint3D> connectorLocations)
        {
            //filter of bolts to be considered
            Dictionary<int, IPoint3D> plateBoltLocations = new Dictionary<int, IPoint3D>();
            foreach (var grid in connectorGrids)
            {
                foreach (var actualBolt in grid.Fasteners) //prochazi enumerable uvnitr connector gridu
                {
                    var boltId = actualBolt.UniqueId;
                    foreach (var item in grid.ConnectedParts)
                    {
                        IPoint3D boltLocation;
                        if (item.Plate.UniqueId == actualPlate.UniqueId)
                        {
                            if (connectorLocations.TryGetValue(boltId, out boltLocation))
                            {
                                // A bolt listed twice for the same plate is stored once, so a
                                // repeat does not throw.
                                if (!plateBoltLocations.ContainsKey(boltId)) //should not happen
                                {
                                    plateBoltLocations.Add(boltId, boltLocation);
                                }

                            }
                        }

                    }
                }
            }
            return plateBoltLocations;
        }
        /// <summary>
        /// point location of the fastener in GCS
        /// </summary>
        /// <param name="connectorGrids"></param>
        /// <returns></returns>
        internal static Dictionary<int, IPoint3D> ConnectorLocations(IEnumerable<IOpenGrid> connectorGrids)
        {
            Dictionary<int, IPoint3D> connectorLocations = new Dictionary<int, IPoint3D>();
            foreach (var grid in connectorGrids)
            {
                foreach (var actualBolt in grid.Fasteners) //prochazi enumerable uvnitr connector gridu
                {
                    var boltId = actualBolt.UniqueId;
                    var xy = actualBolt.PositionInGrid;//local grid position z = 0
                    Point3D boltLocationLcs = new Point3D(xy.X, xy.Y, 0);
                    IPoint3D boltLocation = grid.LCS.TransformToGCS(boltLocationLcs);
                    // Add throws if two fasteners share a UniqueId.
                    connectorLocations.Add(boltId, boltLocation);
                }
            }
            return connectorLocations;
        }
        /// <summary>
        /// returns anchor grids 
        /// </summary>
        /// <param name="connectionModel"></param>
        /// <returns></returns>
        public static IEnumerable<IOpenAnchorGrid> GetAnchorsConnectorGrids(IConnectionModel connectionModel)
        {
            // ToArray materialises the grids now, so later changes to the model are not reflected
            // in the result.
            return connectionModel.ConnectorGrids.Values
                .OfType<IAnchorGrid>()
                .Select(g => g.ToSimpleConnectorGrid()).ToArray();
        }
        /// <summary>
        /// returns bolts & preloaded bolts grids 
        /// </summary>
        /// <param name="connectionModel"></param>
        /// <returns></returns>
        public static IEnumerable<IOpenConnectorGrid> GetBoltsAndPreloadedBoltsConnectorGrids(IConnectionModel connectionModel)
        {
            return connectionModel.ConnectorGrids.Values.OfType<IBoltGrid>().Select(g => g.ToSimpleConnectorGrid()).ToArray();
        }

        /// <summary>
        /// returns all connector grids in the model
        /// </summary>
        /// <param name="connectionModel"></param>
        /// <returns></returns>
        public static IEnumerable<IOpenConnectorGrid> GetAllConnectorGrids(IConnectionModel connectionModel)
        {
            foreach (var item in connectionModel.ConnectorGrids.Values)
            {
                var g = item.ToSimpleConnectorGrid();
                yield return g;
            }
        }
        
        /// <summary>
        /// Grip length is the sum of all connected plate thicknesses in the fastener's grid. If a
        /// fastener appears in several grids, the first grid's value is kept.
        /// </summary>
        public static IDictionary<int, double> GetConnectorGripLengths(IEnumerable<IOpenConnectorGrid> grids)
        {
            IDictionary<int, double> lengths = new Dictionary<int, double>();
            foreach (var grid in grids)
            {
                var len = grid.ConnectedParts.Sum(c => c.Plate.Thickness);
                foreach (var fastener in grid.Fasteners)
                {
                    double l;
                    if (!lengths.TryGetValue(fastener.UniqueId, out l))
                    {
                        lengths.Add(fastener.UniqueId, len);
                    }
                }
            }

            return lengths;
        }
    }
}
