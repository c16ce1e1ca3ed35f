/*
 * Builds the 2D outline that stiffeners are fitted into for a connected beam, and then places
 * stiffeners at connection points. CreateStiffenerPolygon projects each plate's adjacent top and
 * bottom segments onto a plane normal to the beam direction. It keeps the shape with the largest
 * Area2 and returns it closed and clockwise. OffsetBeamOutline offsets that outline by a negative
 * distance taken from the first plate's thickness, and for each plate records the index of the
 * outline segment that lies on it. ApplyConnectionPoints calls CreateStiffeners once per point,
 * and shared state flows between those calls through one ExecutionState passed by reference.
 */
namespace SyneLin.Connections.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Media.Media3D;
    using GALVENO;
    using GALVENO.Geometry2D;
    using GALVENO.Geometry3D;
    using GALVENO.StructModel.Libraries.Material;
    using ClipperLib;
    using SyneLin.Connections.Model;
    using Point = System.Windows.Point;
    using Point3D = System.Windows.Media.Media3D.Point3D;

    /// <summary>
    /// StiffenerCommand
    /// </summary>
    public sealed partial class StiffenerCommand : ConnectionCommandBase
    {
        /// <summary>
        /// Calculate plate silhouette
        /// </summary>
        private static IPolygon2D CreateStiffenerPolygon(IConnectedBeam connectedBeam)
        {
            // The plane passes through the origin with its normal along the beam direction, so
            // projecting onto it removes each point's component along the beam.
            Plane3D plane3D = new Plane3D(new Point3D(), connectedBeam.GetDirection());
            
            var connectedPlates = connectedBeam.GetAllPlates();
            var local = connectedBeam.GetOCS();

            List<PolyLine2D> tmpPlatePolylines = new List<PolyLine2D>();

            foreach (var plate in connectedPlates)
            {
                // A negative index means no matching segment was found, and that plate adds
                // nothing to the outline.
                ConnectedBeamTools.FindAdjacentSegments(connectedBeam, plate, out var placeTopIndexFinal, out var placeBottomIndexFinal);
                if (placeTopIndexFinal >= 0 && placeBottomIndexFinal >= 0)
                {
                    // The projected segment is moved into the beam's OCS, and only its X and Y are
                    // kept as the 2D point.
                    var topPoint = plane3D.ProjectToPlane(plate.PlateProfile.GetOriginCurve().GetSegments()[placeTopIndexFinal] as LineSegment3D);
                    topPoint = local.Multiply(topPoint);
                    var topPointMoved = new Point(topPoint.X, topPoint.Y);

                    var bottomLine = plane3D.ProjectToPlane(plate.PlateProfile.GetOriginCurve().GetSegments()[placeBottomIndexFinal] as LineSegment3D);
                    bottomLine = local.Multiply(bottomLine);
                    
                    var bottomPointMoved = new Point(bottomLine.X, bottomLine.Y);
                    var moveCoef = new LineSegment2D(bottomPointMoved);
                    {
                        var topComPoint = new IdaComPoint2D(topPointMoved.X, topPointMoved.Y);
                        var bottomComPoint = new IdaComPoint2D(bottomPointMoved.X, bottomPointMoved.Y);
                        // Each plate contributes a two-point polyline: the top point, then one
                        // segment ending at the bottom point.
                        var plateProjection = new PolyLine2D(1);
                        plateProjection.AddPoint(topComPoint);
                        plateProjection.AddSegment(moveCoef);



                        {
                            bool addToActive = true;
                            // A projection is skipped if an earlier one has the same endpoints in
                            // either direction within 1e-6. For example, (0,100)->(0,0) is dropped
                            // when (0,0)->(0,100) is already stored.
                            foreach (var polylineOnTop in tmpPlatePolylines)
                            {
                                var startOnTopComPoint = polylineOnTop.StartPoint;
                                var endOnTopComPoint = polylineOnTop.GetSegments().Last().EndPoint;
                                if (!(Geometry2D.IsNearEqual(startOnTopComPoint, topComPoint, 0.000001) 
                                    && Geometry2D.IsNearEqual(endOnTopComPoint, bottomComPoint, 0.000001)) &&
                                    !(Geometry2D.IsNearEqual(startOnTopComPoint, bottomComPoint, 0.000001) 
                                    && Geometry2D.IsNearEqual(endOnTopComPoint, topComPoint, 0.000001)))
                                    continue;

                                addToActive = false;
                                break;
                            }

                            if (addToActive)
                                tmpPlatePolylines.Add(plateProjection);

                        }
                    }
                }
            }
            // A second duplicate pass runs with the full-equality comparer at the same 1e-6
            // tolerance.
            tmpPlatePolylines = tmpPlatePolylines.Distinct(new PolyLine2DTotalEqualityComparer(0.000001)).ToList();

            // If no plate yields both indices, this empty Polygon2D is what gets returned.
            IPolygon2D resultPolyline2D = new Polygon2D();
            // When there are plate silhouettes
            if (tmpPlatePolylines != null && tmpPlatePolylines.Count() >= 1)
            {
                // Get last item when orderby area2
                resultPolyline2D =
                    tmpPlatePolylines.OrderBy(i => i.Polygonize(2).Area2).Last().Polygonize(2);
                // Consecutive duplicates from polygonizing are collapsed by near-equality before
                // the closure test below.
                resultPolyline2D = new Polygon2D(resultPolyline2D.Distinct((first, second) => first.IsNearEqualTo(second)));

                // When there isnt a closed loop, the polygon is closed
                if (!resultPolyline2D.GetVertexIGeometryPoint(0)
                        .IsNearEqualTo(resultPolyline2D.GetVertexIGeometryPoint(resultPolyline2D.GetLastIndex()), 0.00001))
                    resultPolyline2D.Close();
              // Clockwise winding is enforced because OffsetBeamOutline compares the orientation
              // of this outline with the offset result.
              if (!resultPolyline2D.GetIsClockWiseOriented())
                {
                    resultPolyline2D.ReverseDirection();
                }
            }
            return resultPolyline2D;
        }

        private static IPolyLine2D OffsetBeamOutline(IConnectedBeam baseBeam, double maxError, 
            Matrix44 MatrixTransformToDotNetLocal, out IList<ValueTuple<IPlate, int>> cannectedPlatesIndexes)
        {
            // The closed polygon is wrapped as a polyline so it can be passed to the contour
            // offset and segment transform.
            IPolyLine2D silhouette = new PolyLine2D(CreateStiffenerPolygon(baseBeam));
            // First() throws InvalidOperationException when the beam has no plates; only the first
            // plate's thickness sets the offset.
            var firstPlate = baseBeam.GetAllPlates().First();
            // The offset distance is minus half the plate thickness minus maxError. For example,
            // thickness 10 and maxError 0.5 give -5.5. Only the first resulting contour is kept,
            // and the result is null when there is none.
            var result = ToolsGeometry2DSilhouette.GetContourWithOffset(
                new ClipperPrecision(5, 1e8, false),
                silhouette,
                -firstPlate.Thickness / 2 - maxError, 
                ClipperLib.JoinType.jtMiter, 
                EndType.etClosedPolygon, 0, true, 5).FirstOrDefault();

            // Segment indexes are collected only when an offset exists and it kept the
            // silhouette's winding; otherwise the out list is returned empty.
            var keepReversed = result != null &&
                silhouette.GetIsClockWiseOriented() == 
                result.GetIsClockWiseOriented();
            cannectedPlatesIndexes = new List<ValueTuple<IPlate, int>>();
            if (keepReversed)
            {
                // The segments are transformed with MatrixTransformToDotNetLocal before being
                // tested against each plate profile.
                var ls = silhouette.Transform(MatrixTransformToDotNetLocal).GetSegments().ToList();

                foreach (var plate in baseBeam.GetAllPlates())
                {
                    var idxInPlate = 0;
                    while (idxInPlate < ls.Count)
                    {
                        var segTop = ls[idxInPlate];
                        // A segment counts as lying on the plate only when both of its endpoints
                        // report SegmentContainsSegment within 1e-5.
                        var intTop = plate.PlateProfile.InteractionWith(segTop.StartPoint, 0.00001);
                        var intBottom = plate.PlateProfile.InteractionWith(segTop.EndPoint, 0.00001);
                        if (intTop == IntersectionResults.SegmentContainsSegment && intBottom == IntersectionResults.SegmentContainsSegment)
                        {
                            // Only the first matching segment index is stored per plate, and
                            // plates with no match get no entry.
                            cannectedPlatesIndexes.Add((plate, idxInPlate));
                            break;
                        }
                        idxInPlate++;
                    }
                }
            }

           // The caller receives the offset contour, not the silhouette the indexes were measured
           // on.
           return result;
        }


        private static double GetBeamBoundsWidth(IConnectedBeam joint)
        {
            // The width is taken from the profile's dimension rectangle.
            var r = joint.GetProfile().GetProfileDimensionRectangle();
            return r.Width;
        }

        /// <summary>
        /// Stiffener parameters.
        /// </summary>
        private partial class StiffenerGeometry
        {
            /// <summary>
            /// Plain settings holder: each field below is read and written only through its
            /// internal property.
            /// </summary>
            private IScriptExecutionContext scriptContext;

            private IConnectionModel connectionModelRef;

            private IStiffenerParam stiffenerParam;

            private Rect boundsRect;

            private double centerWebOffset;

            private double topFlangeThick;

            private double bottomFlangeThick;

            private double webThick;

            private double offsetValue;

            private double angleValue;

            private double thicknessValue;

            private IMaterial materialRef;

            private bool isOnRightSide;

            private IPlate[] connectedPlateArray;

            private double chamferValue;

            private bool mirrorYFlag;

            private bool mirrorZFlag;

            private bool referenceOnWeb;

            internal IScriptExecutionContext Context { get { return scriptContext; } set { scriptContext = value; } }

            internal IConnectionModel Model { get { return connectionModelRef; } set { connectionModelRef = value; } }

            internal IStiffenerParam Parameters { get { return stiffenerParam; } set { stiffenerParam = value; } }

            internal Rect CssBounds { get { return boundsRect; } set { boundsRect = value; } }

            internal double CenterWebPosition { get { return centerWebOffset; } set { centerWebOffset = value; } }

            internal double TopFlangeThickness { get { return topFlangeThick; } set { topFlangeThick = value; } }

            internal double BottomFlangeThickness { get { return bottomFlangeThick; } set { bottomFlangeThick = value; } }

            internal double WebThickness { get { return webThick; } set { webThick = value; } }

            internal double Offset { get { return offsetValue; } set { offsetValue = value; } }

            internal double Angle { get { return angleValue; } set { angleValue = value; } }

            internal double Thickness { get { return thicknessValue; } set { thicknessValue = value; } }

            internal IMaterial Material { get { return materialRef; } set { materialRef = value; } }

            internal bool IsOnRightSide { get { return isOnRightSide; } set { isOnRightSide = value; } }

            internal IPlate[] ConnectedPlates { get { return connectedPlateArray; } set { connectedPlateArray = value; } }

            internal double ChamferSize { get { return chamferValue; } set { chamferValue = value; } }

            internal bool MirrorY { get { return mirrorYFlag; } set { mirrorYFlag = value; } }

            internal bool MirrorZ { get { return mirrorZFlag; } set { mirrorZFlag = value; } }

            internal bool ReferenceMemberLocatedOnMemberWeb { get { return referenceOnWeb; } set { referenceOnWeb = value; } }
        }


        private static void ApplyConnectionPoints(IEnumerable<(Point3D point, Plane3D planeOneMember)> ccPoints,
            ref ExecutionState requestsParameters)
        {
            // Each connection point produces one CreateStiffeners call with its own plane.
            foreach (var points in ccPoints)
            {
                // The point is copied into a local because foreach iteration values cannot be
                // passed by ref.
                Point3D location = points.point;
                // Bounds, Origin and Direction are passed by ref, so changes made for one point
                // carry into the next point's call and back to the caller through
                // requestsParameters.
                CreateStiffeners(requestsParameters.Context2, requestsParameters.Model2, requestsParameters.Parameters2, 
                    requestsParameters.Beam, requestsParameters.CrossSection,
                    ref requestsParameters.Bounds, requestsParameters.Plates, 
                        ref requestsParameters.Origin, ref requestsParameters.Direction,
                    requestsParameters.Plate, requestsParameters.Material2, ref location, points.planeOneMember);
            }
        }
    }
}
