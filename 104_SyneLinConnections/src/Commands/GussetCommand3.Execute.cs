/*
 * Builds a gusset plate on a member, or takes one that already exists, then trims the member and
 * the plate and joins them with welds or a bolt grid. Execute checks the parameters and gets the
 * plate, which is offset for side positions. It builds the plane between the member and the plate,
 * cuts the member (or shortens a virtual member's axis) and tests that the plate still overlaps
 * the member's plates. For non-standard centred gussets it cuts a strip out of the plate and moves
 * the member onto the plate. It then adds welds or bolts and returns the refreshed plate. One
 * clipper instance, the cut parameter and the surfacePairs list carry data from the trimming steps
 * to the fastening steps, so those steps must run in this order.
 */
using GALVENO;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Shapes.Steel;
using GALVENO.Geometry3D;
using ClipperLib;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using MediaPoint3D = System.Windows.Media.Media3D.Point3D;
using MediaVector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
    public sealed partial class GussetCommand3 : ConnectionCommandBase
    {
        public static IPlate Execute(IScriptExecutionContext context, object param, IConnectionModel model)
        {
            // The pattern test fails both for a null param and for any object that is not an
            // IGussetParam, and both cases throw here.
            if (!(param is IGussetParam gussetParam))
                throw new ArgumentNullException(nameof(gussetParam));

            // Member1 is the member the gusset is attached to and cut against. Member2 and Member3
            // are used here only for the uniqueness check.
            var stiffenedMember = gussetParam.Member1;

            if (stiffenedMember == null)
                throw new ConnectionException(Resource.Message2);

            if (stiffenedMember is IConnectedVirtualStiffener)
                throw new ConnectionException(Resource.Message7);

            // Member2 and Member3 go through an "as" cast, so a value that is not an
            // IConnectedBeam reaches the check as null.
            ConnectedBeamTools.ValidateUniqueBeams(new IConnectedBeam[] { stiffenedMember, gussetParam.Member2 as IConnectedBeam, gussetParam.Member3 as IConnectedBeam });

            var gussetConnectedTo = gussetParam.ConnectedToType;
            // This offset stays zero unless the CreateNew branch below computes one. It is passed
            // on only when it is non-zero.
            var offsetOfGussetParam = 0d;
            IPlate stiffenerPlate;

            if (gussetConnectedTo == ConnectedToType.CreateNew)
            {
                // The second tuple value is used as the plate thickness. It is halved below so the
                // plate's mid-plane sits half a thickness beyond the member's face.
                var (plane, gussetThickness) = ComputeGussetPlaneAndAngle(gussetParam);
                if (gussetParam.Position == PositionCode.Center || gussetParam.Position == PositionCode.BothSides)
                {
                    // For centred positions the offset is simply the distance from the computed
                    // plane to the member origin. A distance within 1e-9 is treated as no offset.
                    var dist = GeomOperation.GetDistance(plane, stiffenedMember.Origin);
                    if (!dist.AlmostEqualTo(0, 1e-9))
                    {
                        offsetOfGussetParam = dist;
                    }
                }
                else if (gussetParam.BasePlate == null)
                {
                    // The plate plane is moved into the member's local system, so distances are
                    // measured against the member's bounding-box corners in the same frame.
                    var planeDistance = new PlaneDistanceCalculator();
                    planeDistance.Plane = new Plane3D(stiffenedMember.LCS.TransformToLCS(plane.PointOnPlane), stiffenedMember.LCS.TransformToLCS(plane.NormalVector));
                    var boundingBox = stiffenedMember.BoundingBox;
                    // Only the two opposite corners of the box, minimum and maximum, are tested.
                    var corners = new IPoint3D[] { boundingBox.MinPoint, boundingBox.MaxPoint };
                    double offset;
                    if (gussetParam.Position == PositionCode.LeftSide)
                    {
                        // Left side: the farthest corner decides. For example, a farthest corner
                        // at 100 and a thickness of 10 give an offset of 105, so the plate's
                        // mid-plane clears the member by half its thickness.
                        offset = corners.Max(planeDistance.DistanceFromPlane);
                        offset += gussetThickness / 2d;
                    }
                    else if (gussetParam.Position == PositionCode.RightSide)
                    {
                        // Right side uses the smallest signed distance and subtracts half the
                        // thickness. For example, -100 and a thickness of 10 give -105, which
                        // places the plate on the opposite side.
                        offset = corners.Min(planeDistance.SignedDistanceFromPlane);
                        offset -= gussetThickness / 2d;
                    }
                    else
                    {
                        // Any other position, such as Custom, leaves the plate on the computed
                        // plane.
                        offset = 0d;
                    }
                    offsetOfGussetParam = offset;
                }
                IGussetParam newOffsetGussetParam = gussetParam;
                // A fresh parameter object is built only for a non-zero offset. The Offset is set
                // on that new object, never on gussetParam, so the caller's object does not gain
                // an offset here.
                if (!offsetOfGussetParam.AlmostEqualTo(0, 1e-9))
                {
                    var newGussetParam = new GussetParam();
                    FillCreatePlateParam(gussetParam, newGussetParam, true, null);
                    newGussetParam.Offset = offsetOfGussetParam;
                    newOffsetGussetParam = newGussetParam;
                }
                // From here on stiffenerPlate is the newly created plate. Several failure paths
                // below mark it invalid because this command owns it.
                stiffenerPlate = CreateGussetPlate(context, newOffsetGussetParam, model);
            }
            else
            {
                // The "as" cast yields null when ExistingPlate is not an IPlate. That case is
                // caught by the null check further down.
                stiffenerPlate = gussetParam.ExistingPlate as IPlate;
                // For an existing plate, its geometry is rebuilt as a new Region3D from the
                // current one before any outline trimming. Later edits through "region" therefore
                // act on that new region object.
                if (gussetConnectedTo == ConnectedToType.ExistingPlate) stiffenerPlate.Geometry = new Region3D(stiffenerPlate.Geometry);

                var basePlate = gussetParam.BasePlate;
                if (basePlate != null)
                {
                    // Existing plates are not moved. Instead the member is aligned to the base
                    // plate and the gusset for the chosen position.
                    AlignBeamToPlates(gussetParam.Member1, basePlate, stiffenerPlate, gussetParam.Position);
                }
            }

            // Reached with null when neither creation nor lookup produced a plate.
            if (stiffenerPlate == null)
            {
                throw new ConnectionException(Resource.Message4);
            }

            // region is the same object as stiffenerPlate.Geometry, so assigning region.Outline
            // later changes the plate directly. All 2D clipping below works in
            // transformationPlate's local XY.
            var region = stiffenerPlate.Geometry;
            var transformationPlate = stiffenerPlate.LCS;
            var dirPlate = stiffenerPlate.Surface.NormalVector;

            // stiffLine is passed by ref to the intersection used for virtual members below.
            var stiffLine = stiffenedMember.Line();

            // The plane where the member meets the plate. The member is cut on this plane, shifted
            // by the gap.
            Plane3D plateMemberPlane = BuildGussetPlane(stiffenedMember, stiffenerPlate, IntersectionType.ExIntersect);

            if (plateMemberPlane == null)
            {
                // Only a plate created by this command is flagged invalid. A plate supplied by the
                // caller is left as it was.
                if (gussetConnectedTo == ConnectedToType.CreateNew)
                {
                    stiffenerPlate.IsValid = false;
                }
                throw new ConnectionException(Resource.Message8);
            }

            // This clipper is used twice: first to test that the plate overlaps the member's
            // plates, then, after Clear, to subtract the member strip from the plate outline.
            var clipper = new ClipperController(5d, 1e8, false);
            var cutCommandParam = new CutCommandParam();

            cutCommandParam.Plane = plateMemberPlane;
            cutCommandParam.ConnectedBeam = stiffenedMember;
            cutCommandParam.Orientation = CutOrientation.Perpendicular;
            // The gap moves the cut away from the gusset plane, so the member end stops short of
            // the plate by this distance.
            cutCommandParam.Offset = gussetParam.Gap;
            cutCommandParam.Exclude = false;

            // cutNoCutPart refers to the same object as cutCommandParam. Its plane and offset are
            // read again for hollow-section angles and for the circular weld search.
            var cutNoCutPart = cutCommandParam;
            // Virtual beams have no plates to cut. Their axis is shortened instead, and the
            // overlap test is skipped.
            var ingoreCutting = stiffenedMember.IsVirtualBeam();

            if (ingoreCutting)
            {
                // The axis start point is moved to where the member line crosses the gap-offset
                // cut plane. Only the first axis segment's start point is changed.
                var cutPlane = GeomOperation.OffsetPlane(plateMemberPlane, gussetParam.Gap);
                var cutPoint = GeomOperation.Intersect(cutPlane, ref stiffLine);
                GeomOperation.CopyTo(cutPoint, stiffenedMember.Axis.GetSegment(0).StartPoint);
            }
            else
            {
                // A failed cut does not stop the command. A created plate is marked invalid and
                // processing continues to the overlap test.
                try
                {
                    CutCommand.Execute(context, cutNoCutPart, model);
                }
                catch (Exception)
                {
                    if (gussetConnectedTo == ConnectedToType.CreateNew) stiffenerPlate.IsValid = false;
                }

                // The plate region becomes the subject and every member plate becomes a clip path,
                // all expressed in the plate's 2D local system.
                var plateRegion2D = region.CsToGpc(transformationPlate);
                clipper.AddPath(plateRegion2D, PolyType.ptSubject);

                foreach (var item in stiffenedMember.Body.Plates)
                {
                    var memberPlateRegion = item.Geometry.CsToGpc(transformationPlate);
                    clipper.AddPath(memberPlateRegion, PolyType.ptClip);
                }

                // An empty intersection means the plate does not touch any member plate, so the
                // connection cannot be made.
                if (!clipper.GetIntersection().Any())
                {
                    if (gussetConnectedTo == ConnectedToType.CreateNew)
                        stiffenerPlate.IsValid = false;

                    throw new ConnectionException(Resource.Message8);
                }
            }

            // Filled only when non-standard centred gussets on real members find two surfaces. It
            // is read later only for Center position with a non-standard type.
            var surfacePairs = new List<Tuple<IConnectedBeam, IVirtualSurface>>();
            if (gussetParam.Position == PositionCode.Center || gussetParam.Position == PositionCode.BothSides)
            {
                // Standard gussets keep their outline. Other types have the strip occupied by the
                // member subtracted from the plate.
                if (gussetParam.Type != GussetType.Standard)
                {
                    // The outline is discretized into points so plateOutline2D is a polygon the
                    // weld clipper can cut the band edges against.
                    var outline = new PolyLine3D(region.Outline);
                    GeomOperation.TransformToLCS(transformationPlate, outline);
                    var outlinePoints = new List<IPoint3D>(outline.Count + 1);
                    GeomOperation.Discretize(outline, outlinePoints, true, 15d);
                    var plateOutline2D = new Polygon2D(outlinePoints.Select(LambdaCache.Instance.ToPoint));

                    // The overlap paths are discarded. The subject is now only the plate's outer
                    // outline, so openings are not part of the difference.
                    clipper.Clear();
                    clipper.AddPath(region.Outline.CsToGpc(transformationPlate), PolyType.ptSubject);

                    if (ingoreCutting)
                    {
                        // The strip width is the larger of the section's width and height. For
                        // example, a 200 by 300 section gives size 300, a side vector of length
                        // 150 and a 300-wide band centred on the axis.
                        var sectionBounds = stiffenedMember.CrossSection.GetBounds();
                        double size = Math.Max(sectionBounds.Width, sectionBounds.Height);
                        var axis2D = stiffenedMember.Axis.CsToGpc(transformationPlate);
                        // The side vector is perpendicular to the first axis segment in the
                        // plate's 2D system, so the band follows that segment's direction.
                        var sideVector = GeomOperation.Perpendicular(axis2D.Segments[0].EndPoint.ToPoint() - axis2D.StartPoint.ToPoint());
                        sideVector.Normalize();
                        sideVector = sideVector * (size / 2d);

                        var virtualOutline = new PolyLine2D();
                        // The corners go in order: start plus side, end plus side, end minus side,
                        // start minus side. Orientation is corrected afterwards so clipping sees a
                        // consistently oriented polygon.
                        virtualOutline.StartPoint = GeomOperation.Add(axis2D.StartPoint, sideVector);
                        IPolyLine2D gussetOutline = virtualOutline;
                        gussetOutline.Segments.Add(new LineSegment2D(GeomOperation.Add(axis2D.Segments[0].EndPoint, sideVector).ToPoint()));
                        gussetOutline.Segments.Add(new LineSegment2D(GeomOperation.Subtract(axis2D.Segments[0].EndPoint, sideVector).ToPoint()));
                        gussetOutline.Segments.Add(new LineSegment2D(GeomOperation.Subtract(axis2D.StartPoint, sideVector).ToPoint()));
                        gussetOutline.CorrectOrientation();

                        // A non-zero Shift changes the band through ApplyGussetNotch before it is
                        // subtracted.
                        if (!gussetParam.Shift.AlmostEqualTo(0, 1e-9))
                        {
                            ApplyGussetNotch(gussetParam, ref gussetOutline);
                        }

                        clipper.AddPath(gussetOutline, PolyType.ptClip);

                        // A separate clipper intersects the two long edges of the band with the
                        // plate outline. Each resulting piece becomes one weld line where the band
                        // edge lies on the plate.
                        var weldClipper = new ClipperController(5d, 1e8, false);
                        weldClipper.AddPath(plateOutline2D, PolyType.ptClip);

                        var upperEdge = new Polygon2D();
                        upperEdge.Add(GeomOperation.Add(axis2D.StartPoint, sideVector).ToPoint());
                        upperEdge.Add(GeomOperation.Add(axis2D.Segments[0].EndPoint, sideVector).ToPoint());
                        weldClipper.AddPath(upperEdge, PolyType.ptSubject);

                        var lowerEdge = new Polygon2D();
                        lowerEdge.Add(GeomOperation.Subtract(axis2D.StartPoint, sideVector).ToPoint());
                        lowerEdge.Add(GeomOperation.Subtract(axis2D.Segments[0].EndPoint, sideVector).ToPoint());
                        weldClipper.AddPath(lowerEdge, PolyType.ptSubject);

                        var weldLines = weldClipper.GetIntersection();
                        // The plane passes through the member line point, with its normal along
                        // the member, and is used to slide each weld copy onto that point.
                        var memberPlane = new Plane3D(stiffLine.Point, stiffLine.Direction);

                        foreach (var weldLine in weldLines)
                        {
                            var weld = model.ConnectionData.CreateWeld(context, stiffenerPlate, stiffenedMember as IWeldable, gussetParam.WeldData);
                            var weldGeometry = new WeldGeometry();
                            weld.Geometry = weldGeometry;
                            IPolyLine3D weldLine3D = GeometryTools.ToPolyLine3D(weldLine, transformationPlate);
                            var movedWeldLine = new PolyLine3D(weldLine3D);
                            // The weld line's first segment is intersected with the member plane.
                            // The translation moves the copy so that the intersection lands on the
                            // member line point.
                            var memberIntersection = GeomOperation.Intersect(memberPlane, weldLine3D.GetSegment(0) as ILineSegment3D);
                            var shiftToMember = memberPlane.PointOnPlane - memberIntersection;
                            GeomOperation.Translate(movedWeldLine, shiftToMember);
                            // The weld itself lies on the plate edge, and the moved copy on the
                            // member axis is kept as its linked geometry.
                            weldGeometry.Geometry = weldLine3D;
                            weldGeometry.LinkedGeometry = movedWeldLine;
                        }
                    }
                    else
                    {
                        var beamSurfacePairer = new BeamSurfacePairer();
                        beamSurfacePairer.Beam = gussetParam.Member1;
                        // The member's bounding box is inflated by 5 on a new box object before
                        // virtual surfaces are taken from it. The member's own box is not changed.
                        var memberBox = new CircumscribedBox((CircumscribedBox)beamSurfacePairer.Beam.BoundingBox);
                        memberBox.Inflate(5d);
                        var firstAxisSegment = beamSurfacePairer.Beam.Axis.GetSegment(0) as ILineSegment3D;
                        var beamLine = beamSurfacePairer.Beam.Line();
                        // The negated member direction crossed with the plate normal gives a unit
                        // vector lying in the plate plane, perpendicular to the member.
                        var sideDirection = beamLine.Direction;
                        sideDirection.Negate();
                        sideDirection = MediaVector3D.CrossProduct(sideDirection, dirPlate);
                        sideDirection.Normalize();
                        // beamCutPoint is where the cross-section plane at the member origin meets
                        // the first axis segment. beamPoint is the member line's own point. The
                        // strip's near and far edges run through these two points.
                        var beamCutPoint = GeomOperation.Intersect(GeomOperation.GetCrossSectionPlane(beamSurfacePairer.Beam, beamSurfacePairer.Beam.Origin.ToMediaPoint()), firstAxisSegment);
                        var beamPoint = beamLine.Point;
                        IVirtualSurface[] surfaces = null;

                        if (CrossSectionTools.IsCircularHollow(stiffenedMember.CrossSection))
                        {
                            // For circular hollow sections the two bounding surfaces come from the
                            // angles at which the plate meets the tube, not from the box.
                            if (TryGetIntersectionAngles(stiffenedMember, stiffenerPlate.Surface, cutNoCutPart, out int firstIndex, out int secondIndex, out double firstAngle, out double secondAngle))
                            {
                                var hollowSection = stiffenedMember.CrossSection.Components[0].Geometry.Shape as CssSteelCircularHollow;

                                // Plate indices from the angle search are passed on as index + 1.
                                var firstPlate = stiffenedMember.Body.GetPlate(firstIndex + 1);
                                double firstCos = Math.Cos(firstAngle);
                                double firstSin = Math.Sin(firstAngle);
                                // Each surface point lies on the tube wall in local YZ, with a
                                // radial normal. For example, radius 100 at angle 0 gives point
                                // (0, 100, 0) and normal (0, 1, 0).
                                var firstPoint = new MediaPoint3D(0d, hollowSection.Radius * firstCos, hollowSection.Radius * firstSin);
                                var firstNormal = new MediaVector3D(0d, firstCos, firstSin);

                                var secondPlate = stiffenedMember.Body.GetPlate(secondIndex + 1);
                                double secondCos = Math.Cos(secondAngle);
                                double secondSin = Math.Sin(secondAngle);
                                var secondPoint = new MediaPoint3D(0d, hollowSection.Radius * secondCos, hollowSection.Radius * secondSin);
                                var secondNormal = new MediaVector3D(0d, secondCos, secondSin);

                                surfaces = new IVirtualSurface[]
                                {
                                    new VirtualSurface(firstPoint, firstNormal, new IPlate[] { firstPlate }),
                                    new VirtualSurface(secondPoint, secondNormal, new IPlate[] { secondPlate })
                                };
                            }
                        }
                        else
                        {
                            surfaces = memberBox.GetVirtualSurfaces(beamCutPoint, sideDirection);
                        }

                        // Exactly two surfaces are needed to build the strip. With none, or
                        // another count, no clip path is added for the member.
                        if (surfaces != null && surfaces.Length == 2)
                        {
                            // Each surface is paired with the beam here, so the weld step can
                            // later find the plates behind it.
                            surfacePairs.AddRange(surfaces.Select(beamSurfacePairer.PairWithSurface));
                            var firstSurfacePlane = new Plane3D(beamSurfacePairer.Beam.LCS.TransformToGCS(surfaces[0].Point), beamSurfacePairer.Beam.LCS.TransformToGCS(surfaces[0].Normal));
                            var secondSurfacePlane = new Plane3D(beamSurfacePairer.Beam.LCS.TransformToGCS(surfaces[1].Point), beamSurfacePairer.Beam.LCS.TransformToGCS(surfaces[1].Normal));
                            // Each surface plane, moved to global coordinates, is hit by lines
                            // along sideDirection through the near point and the far point. This
                            // gives the four strip corners.
                            var firstNear = GeomOperation.Intersect(firstSurfacePlane, beamCutPoint, sideDirection);
                            var secondNear = GeomOperation.Intersect(secondSurfacePlane, beamCutPoint, sideDirection);
                            var firstFar = GeomOperation.Intersect(firstSurfacePlane, beamPoint, sideDirection);
                            var secondFar = GeomOperation.Intersect(secondSurfacePlane, beamPoint, sideDirection);

                            // The corners are taken into the plate's local system, and the first
                            // corner is repeated so the polyline closes.
                            var outlineCorners = new MediaPoint3D[5];
                            outlineCorners[0] = transformationPlate.TransformToLCS(firstNear);
                            outlineCorners[1] = transformationPlate.TransformToLCS(firstFar);
                            outlineCorners[2] = transformationPlate.TransformToLCS(secondFar);
                            outlineCorners[3] = transformationPlate.TransformToLCS(secondNear);
                            outlineCorners[4] = outlineCorners[0];

                            var cornerOutline = new PolyLine2D(6);
                            // Only X and Y are kept, because the corners lie in the plate's plane,
                            // where local Z is about zero.
                            cornerOutline.StartPoint = new Point2D(new Point(outlineCorners[0].X, outlineCorners[0].Y));
                            IPolyLine2D gussetOutline = cornerOutline;
                            for (int index = 1; index < outlineCorners.Length; index++)
                            {
                                gussetOutline.Segments.Add(new LineSegment2D(new Point(outlineCorners[index].X, outlineCorners[index].Y)));
                            }

                            if (!gussetParam.Shift.AlmostEqualTo(0, 1e-9))
                            {
                                ApplyGussetNotch(gussetParam, ref gussetOutline);
                            }

                            gussetOutline.CorrectOrientation();
                            clipper.AddPath(gussetOutline, PolyType.ptClip);
                        }
                    }

                    // Only the first resulting polygon's outline replaces the plate outline. If
                    // the difference is null or empty, the region is left unchanged.
                    var solution = clipper.Execute(ClipType.ctDifference);
                    if (solution != null)
                    {
                        if (solution.Any())
                        {
                            var newOutline = solution.First().Outline;
                            newOutline.CorrectOrientation();
                            region.Outline = newOutline.GpcToCs(transformationPlate);
                        }
                    }
                }

                // For centred positions the member is translated along the plate's unit Z axis by
                // the negated distance. For example, a distance of 12 moves it by -12 along that
                // axis.
                var distanceToPlate = GeomOperation.GetDistance(stiffenerPlate.Surface, stiffenedMember.Origin);
                if (!distanceToPlate.AlmostEqualTo(0, 1e-9))
                {
                    var plateNormal = stiffenerPlate.LCS.AxisZ.ToMediaVector();
                    plateNormal.Normalize();
                    stiffenedMember.Move(plateNormal * -distanceToPlate);
                }
            }
            else if (gussetParam.BasePlate == null)
            {
                // One-sided positions without a base plate move the member instead of the plate,
                // using the same box-corner measure as the offset step above, this time against
                // the actual plate surface.
                var projector = new PlaneProjector();
                var plateSurface = stiffenerPlate.Surface;
                projector.Plane = new Plane3D(stiffenedMember.LCS.TransformToLCS(plateSurface.PointOnPlane), stiffenedMember.LCS.TransformToLCS(plateSurface.NormalVector));
                var memberBox = stiffenedMember.BoundingBox;
                var boxCorners = new IPoint3D[] { memberBox.MinPoint, memberBox.MaxPoint };
                double memberShift;
                if (gussetParam.Position == PositionCode.LeftSide)
                {
                    // Left side: for example, a largest projected offset of 100 and a thickness of
                    // 10 give 105, and the member is moved by -105 along the plate's Z axis.
                    memberShift = boxCorners.Max(projector.ProjectedOffset);
                    memberShift += stiffenerPlate.Thickness / 2d;
                }
                else if (gussetParam.Position == PositionCode.RightSide)
                {
                    // Right side takes the smallest projected distance minus half the thickness.
                    // For example, -100 becomes -105.
                    memberShift = boxCorners.Min(projector.ProjectedDistance);
                    memberShift -= stiffenerPlate.Thickness / 2d;
                }
                else
                {
                    memberShift = 0d;
                }
                var plateNormal = stiffenerPlate.LCS.AxisZ.ToMediaVector();
                plateNormal.Normalize();
                stiffenedMember.Move(plateNormal * -memberShift);
            }

            // Welds are added only for Welded connections whose weld data exists and has a weld
            // type other than None.
            if (gussetParam.ConnectionType == ConnectionType.Welded)
            {
                if (gussetParam.WeldData != null)
                {
                    if (gussetParam.WeldData.WeldType != WeldTypeCode.None)
                    {
                        // Centred non-standard gussets weld to the plates behind the surfaces
                        // found during trimming. surfacePairs is empty, and so no welds result,
                        // when the strip was not built.
                        if (gussetParam.Position == PositionCode.Center && gussetParam.Type != GussetType.Standard)
                        {
                            foreach (var surfacePair in surfacePairs)
                            {
                                var surface = surfacePair.Item2;
                                if (surface.Plates != null)
                                {
                                    if (surface.Plates.Any())
                                    {
                                        var surfacePlane = new Plane3D(surfacePair.Item1.LCS.TransformToGCS(surface.Point), surfacePair.Item1.LCS.TransformToGCS(surface.Normal));
                                        var surfacePlate = surface.Plates.First();
                                        Plane3D surfacePlatePlane = surfacePlate.Surface;
                                        double firstOffset = 0d;
                                        double secondOffset = 0d;

                                        // Only arc segments of the trimmed outline are tested.
                                        // Both offsets stay zero, so the test is whether both ends
                                        // of the arc lie on the surface plane within
                                        // MicroTolerance.
                                        foreach (var segment in region.Outline.Segments.Where(LambdaCache.Instance.IsArcSegment))
                                        {
                                            double startDistance = GeomOperation.GetDistance(surfacePlane, segment.StartPoint);
                                            double endDistance = GeomOperation.GetDistance(surfacePlane, segment.EndPoint);
                                            if (startDistance.AlmostEqualTo(firstOffset + secondOffset, MicroTolerance) && endDistance.AlmostEqualTo(firstOffset + secondOffset, MicroTolerance))
                                            {
                                                var segmentStart = segment.StartPoint.ToMediaPoint();
                                                // The arc start is projected along the surface
                                                // plate's normal onto that plate. The resulting
                                                // vector shifts the weld copy onto the plate.
                                                var shiftToPlate = GeomOperation.Intersect(surfacePlate.Surface, segmentStart, surfacePlatePlane.NormalVector) - segmentStart;
                                                var weld = model.ConnectionData.CreateWeld(context, surfacePlate, stiffenerPlate, gussetParam.WeldData);
                                                var weldGeometry = new WeldGeometry();
                                                var weldLine = new PolyLine3D();
                                                weldLine.Add(segment);
                                                var movedWeldLine = new PolyLine3D(weldLine);
                                                GeomOperation.Translate(movedWeldLine, shiftToPlate);
                                                // Here the moved line is the weld geometry and the
                                                // arc on the gusset is the linked geometry.
                                                weldGeometry.Geometry = movedWeldLine;
                                                weldGeometry.LinkedGeometry = weldLine;
                                                weld.Geometry = weldGeometry;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (ingoreCutting)
                        {
                            // Virtual members have no plates, so the weld is delegated to the
                            // virtual-member helper.
                            WeldTools.AddVirtualMemberWeld(context, model, stiffenedMember, stiffenerPlate, gussetParam.WeldData);
                        }
                        else if (gussetParam.Position == PositionCode.RightSide || gussetParam.Position == PositionCode.LeftSide)
                        {
                            // Member plates whose normal matches the gusset normal within 1e-9 are
                            // candidates for a lap weld.
                            if (stiffenedMember.TryGetPlatesWithNormal(stiffenerPlate.Surface.NormalVector, out List<IPlate> parallelPlates, 1e-9))
                            {
                                IPlate weldedPlate;
                                int[] segmentIndexes;
                                if (parallelPlates.Count > 1)
                                {
                                    var projection = new PlateProjection();
                                    projection.Origin = stiffenerPlate.Surface.PointOnPlane;
                                    // With several parallel plates, the one with the smallest
                                    // offset from the gusset surface point is welded.
                                    weldedPlate = parallelPlates.MinBy(projection.ComputePlateOffset);
                                }
                                else
                                {
                                    weldedPlate = parallelPlates[0];
                                }

                                // Outline segments 1 and 3 are tried first. If that yields fewer
                                // than two welds, every outline segment index is passed in the
                                // other argument position.
                                segmentIndexes = new int[] { 1, 3 };
                                if (CreateGussetWelds(context, model, weldedPlate, stiffenerPlate, segmentIndexes, null, gussetParam.WeldData).Count < 2)
                                {
                                    segmentIndexes = Enumerable.Range(0, region.Outline.Count).ToArray();
                                    CreateGussetWelds(context, model, weldedPlate, stiffenerPlate, null, segmentIndexes, gussetParam.WeldData);
                                }
                            }
                        }
                        else if (gussetParam.Position == PositionCode.Center)
                        {
                            var plateSurface = stiffenerPlate.Surface;
                            var cuttingLine = new LineSegment3D();
                            ILineSegment3D plateSegment = null;
                            IPoint3D segmentIntersection = new Point3D();
                            var linePlane = new Plane3D();
                            var upperVectorPlate = new List<Tuple<MediaVector3D, IPlate>>();
                            var lowerVectorPlate = new List<Tuple<MediaVector3D, IPlate>>();
                            var crossSection = stiffenedMember.CrossSection;

                            // Only section types listed in AllowedSectionTypes use the upper/lower
                            // plate search. Other sections fall through to the circular and
                            // general searches.
                            if (crossSection != null && AllowedSectionTypes.IndexOf(crossSection.CrossSectionType) > -1)
                            {
                                foreach (var plate in stiffenedMember.Body.Plates)
                                {
                                    // Plates perpendicular to the gusset are skipped. The rest are
                                    // split by the signed distance of the gusset surface point
                                    // from them along the gusset normal. For example, with normal
                                    // (0,0,1) and the gusset at z=0, a plate at z=50 gives -50 and
                                    // goes to the upper list, while a plate at z=-50 gives 50 and
                                    // goes to the lower list.
                                    if (!MediaVector3D.DotProduct(plate.Surface.NormalVector, plateSurface.NormalVector).AlmostEqualTo(0, 1e-9))
                                    {
                                        double distance = MediaVector3D.DotProduct(plateSurface.PointOnPlane - plate.Surface.PointOnPlane, plateSurface.NormalVector);
                                        // The stored vector is that distance along the gusset
                                        // normal, and it becomes the offset passed to each weld.
                                        var offsetVector = MediaVector3D.Multiply(distance, plateSurface.NormalVector);
                                        if (distance.IsLesser(0d, 1e-10))
                                        {
                                            upperVectorPlate.Add(new Tuple<MediaVector3D, IPlate>(offsetVector, plate));
                                        }
                                        else
                                        {
                                            lowerVectorPlate.Add(new Tuple<MediaVector3D, IPlate>(offsetVector, plate));
                                        }
                                    }
                                }

                                // The nearest plate below and the farthest plate above the gusset
                                // each get two welds, on their outline segments 1 and 3.
                                var closestLowerPlate = lowerVectorPlate.MinBy(LambdaCache.Instance.ComputeOffsetLength);
                                if (closestLowerPlate != null)
                                {
                                    var location = closestLowerPlate.Item2.Geometry.Outline.GetSegment(1) as ILineSegment3D;
                                    CreateGussetWeld(context, model, closestLowerPlate.Item2, stiffenerPlate, location, closestLowerPlate.Item1, gussetParam.WeldData);
                                    var anthorLocation = closestLowerPlate.Item2.Geometry.Outline.GetSegment(3) as ILineSegment3D;
                                    CreateGussetWeld(context, model, closestLowerPlate.Item2, stiffenerPlate, anthorLocation, closestLowerPlate.Item1, gussetParam.WeldData);
                                }

                                var farthestUpperPlate = upperVectorPlate.MaxBy(LambdaCache.Instance.ComputeOffsetMagnitude);
                                if (farthestUpperPlate != null)
                                {
                                    var location = farthestUpperPlate.Item2.Geometry.Outline.GetSegment(1) as ILineSegment3D;
                                    CreateGussetWeld(context, model, farthestUpperPlate.Item2, stiffenerPlate, location, farthestUpperPlate.Item1, gussetParam.WeldData);
                                    var anthorLocation = farthestUpperPlate.Item2.Geometry.Outline.GetSegment(3) as ILineSegment3D;
                                    CreateGussetWeld(context, model, farthestUpperPlate.Item2, stiffenerPlate, anthorLocation, farthestUpperPlate.Item1, gussetParam.WeldData);
                                }
                            }
                            else
                            {
                                // Stays false unless a tube plate boundary is matched. In that
                                // case the general plate-intersection search below is used
                                // instead.
                                bool weldsAdded = false;
                                if (CrossSectionTools.IsCircularHollow(stiffenedMember.CrossSection))
                                {
                                    var hollowSection = stiffenedMember.CrossSection.Components[0].Geometry.Shape as CssSteelCircularHollow;
                                    var memberLine = stiffenedMember.Line();
                                    var linePoint = default(MediaPoint3D);
                                    var lineDirection = default(MediaVector3D);
                                    // The section plane lies at the cut location (the cut plane
                                    // moved by the gap) with the member's local X as its normal.
                                    // Its line of intersection with the gusset gives the chord
                                    // across the tube.
                                    var sectionPlane = new Plane3D(GeomOperation.Intersect(GeomOperation.OffsetPlane(cutNoCutPart.Plane, cutNoCutPart.Offset), ref memberLine), stiffenedMember.LCS.AxisX.ToMediaVector());
                                    if (GeomOperation.Intersect(sectionPlane, plateSurface, ref linePoint, ref lineDirection))
                                    {
                                        // The chord is taken into the member's local YZ, where the
                                        // tube is a circle of the section radius centred at the
                                        // origin.
                                        var localPoint = stiffenedMember.LCS.TransformToLCS(linePoint);
                                        var localDirection = stiffenedMember.LCS.TransformToLCS(lineDirection);
                                        var secondLocalPoint = localPoint + localDirection;
                                        double radius = hollowSection.Radius;
                                        double y1 = localPoint.Y;
                                        double y2 = secondLocalPoint.Y;
                                        double z1 = localPoint.Z;
                                        double z2 = secondLocalPoint.Z;
                                        // This is the standard line–circle intersection, using Y
                                        // and Z as the two coordinates. The determinant is the
                                        // cross product of the two points, and discriminant =
                                        // r²·L² − det². For example, a chord through (0,0) along Y
                                        // with radius 100 gives det 0, L 1, discriminant 10000,
                                        // and intersections (100,0) and (−100,0).
                                        double determinant = y1 * z2 - y2 * z1;
                                        double dy = y2 - y1;
                                        double dz = z2 - z1;
                                        double length = Math.Sqrt(dy * dy + dz * dz);
                                        double discriminant = radius * radius * length * length - determinant * determinant;
                                        // A discriminant at or below MicroTolerance means the
                                        // chord misses or only touches the tube, and no weld is
                                        // found here.
                                        if (!discriminant.IsLesserOrEqual(MicroTolerance, 1e-10))
                                        {
                                            discriminant = Math.Sqrt(discriminant);
                                            // The sign of dz picks the branch of the formula, so
                                            // the first and second points are the two distinct
                                            // intersections.
                                            double sign = dz.IsLesser(0d, 1e-10) ? -1 : 1;
                                            double firstY = (determinant * dz + sign * dy * discriminant) / (length * length);
                                            double firstZ = (-determinant * dy + Math.Abs(dz) * discriminant) / (length * length);
                                            double secondY = (determinant * dz - sign * dy * discriminant) / (length * length);
                                            double secondZ = (-determinant * dy - Math.Abs(dz) * discriminant) / (length * length);
                                            var firstIntersection = new Point(firstY, firstZ);
                                            var secondIntersection = new Point(secondY, secondZ);
                                            var linePoint2D = new Point(localPoint.Y, localPoint.Z);

                                            double startAngle, endAngle;
                                            var toFirst = linePoint2D - firstIntersection;
                                            double firstDistance = toFirst.Length;
                                            var toSecond = linePoint2D - secondIntersection;
                                            // The intersection nearer the chord's local point
                                            // becomes the start angle. In the example both are 100
                                            // away, so start is Atan2(0,100)=0 and end is
                                            // Atan2(0,−100)=π.
                                            if (firstDistance > toSecond.Length)
                                            {
                                                startAngle = Math.Atan2(secondZ, secondY);
                                                endAngle = Math.Atan2(firstZ, firstY);
                                            }
                                            else
                                            {
                                                startAngle = Math.Atan2(firstZ, firstY);
                                                endAngle = Math.Atan2(secondZ, secondY);
                                            }

                                            // Atan2 returns ±π on the negative Y axis. When either
                                            // angle is about π, the pair is forced to 0 and π.
                                            if (startAngle.AlmostEqualTo(Math.PI, Tolerance) || endAngle.AlmostEqualTo(Math.PI, Tolerance))
                                            {
                                                startAngle = 0d;
                                                endAngle = Math.PI;
                                            }

                                            // Negative angles are wrapped into 0 to 2π, so they
                                            // can be divided by the plate step.
                                            if (startAngle.IsLesser(0d, 1e-10))
                                                startAngle = 2 * Math.PI + startAngle;

                                            if (endAngle.IsLesser(0d, 1e-10))
                                                endAngle = 2 * Math.PI + endAngle;

                                            var startStep = 0;
                                            var endStep = 0;
                                            double plateCount = stiffenedMember.Body.PlateCount;
                                            // The tube body's plates are indexed around the circle
                                            // at equal steps of 2π divided by the plate count. For
                                            // example, 16 plates give a step of π/8.
                                            double angularStep = 2 * Math.PI / plateCount;

                                            // Floor can land one index low when the angle sits
                                            // just under a boundary. A remainder about equal to
                                            // the step adds one. For example, π with 16 plates
                                            // gives index 8, or 7 plus a step of 1.
                                            int startIndex = (int)Math.Floor(startAngle / angularStep);
                                            if ((startAngle - startIndex * angularStep).AlmostEqualTo(angularStep, Tolerance))
                                                startStep = 1;

                                            int endIndex = (int)Math.Floor(endAngle / angularStep);
                                            if ((endAngle - endIndex * angularStep).AlmostEqualTo(angularStep, Tolerance))
                                                endStep = 1;

                                            // A weld is made only when the angle falls on a plate
                                            // boundary. For the example, π − 8·π/8 is 0, so plate
                                            // 8 + 1 is welded along its outline segment 1.
                                            if ((startAngle - (startIndex + startStep) * angularStep).AlmostEqualTo(0, Tolerance))
                                            {
                                                weldsAdded = true;
                                                var weldedPlate = stiffenedMember.Body.GetPlate(startIndex + 1 + startStep);
                                                var weld = model.ConnectionData.CreateWeld(context, stiffenerPlate, weldedPlate, gussetParam.WeldData);
                                                var weldGeometry = new WeldGeometry();
                                                var weldLine = new PolyLine3D();
                                                weldLine.Add(weldedPlate.Geometry.Outline.GetSegment(1));
                                                var linkedLine = new PolyLine3D(weldLine);
                                                weldGeometry.Geometry = linkedLine;
                                                weldGeometry.LinkedGeometry = weldLine;
                                                weld.Geometry = weldGeometry;
                                                // Edge placement is used for tube welds. The general
                                                // fallback below uses Offset placement with a
                                                // shifted copy.
                                                weld.Placement = WeldLinePlacemet.Edge;
                                            }

                                            if ((endAngle - (endIndex + endStep) * angularStep).AlmostEqualTo(0, Tolerance))
                                            {
                                                weldsAdded = true;
                                                var weldedPlate = stiffenedMember.Body.GetPlate(endIndex + 1 + endStep);
                                                var weld = model.ConnectionData.CreateWeld(context, stiffenerPlate, weldedPlate, gussetParam.WeldData);
                                                var weldGeometry = new WeldGeometry();
                                                var weldLine = new PolyLine3D();
                                                weldLine.Add(weldedPlate.Geometry.Outline.GetSegment(1));
                                                var linkedLine = new PolyLine3D(weldLine);
                                                weldGeometry.Geometry = linkedLine;
                                                weldGeometry.LinkedGeometry = weldLine;
                                                weld.Geometry = weldGeometry;
                                                weld.Placement = WeldLinePlacemet.Edge;
                                            }
                                        }
                                    }
                                }

                                // General case: every member plate whose geometry intersects the
                                // gusset surface gets a weld along the part of that intersection
                                // that falls inside the gusset outline.
                                if (!weldsAdded)
                                {
                                    Tuple<List<Tuple<Region3D, List<LineSegment3D>>>, List<Tuple<Region3D, List<LineSegment3D>>>, List<Tuple<LineSegment3D, LineSegment3D, LineSegment3D>>> intersectionResult = null;
                                    foreach (var plate in stiffenedMember.Body.Plates)
                                    {
                                        if (GeomOperation.TryIntersect(plate.Geometry, plateSurface, ref intersectionResult))
                                        {
                                            // Only the first edge of the first intersection region
                                            // is used for each plate.
                                            var firstEdge = intersectionResult.Item1[0].Item2[0];
                                            var line = stiffenedMember.Line();
                                            // The plane through the member line point, normal to
                                            // the member, is intersected with that edge. The two
                                            // returned points become the ends of the cutting line.
                                            linePlane.PointOnPlane = line.Point;
                                            linePlane.NormalVector = line.Direction;
                                            var edgeIntersections = GeomOperation.Intersect(linePlane, firstEdge.StartPoint, firstEdge.EndPoint);
                                            cuttingLine.StartPoint = edgeIntersections.Item1;
                                            cuttingLine.EndPoint = edgeIntersections.Item2;
                                            var resultPoints = new List<Point3D>();

                                            foreach (var segment in stiffenerPlate.Geometry.Outline.Segments)
                                            {
                                                plateSegment = segment as ILineSegment3D;
                                                // Crossings of the cutting line with each gusset
                                                // outline segment are collected.
                                                if (GeomOperation.Intersect(cuttingLine, plateSegment, ref segmentIntersection, 1e-14))
                                                {
                                                    resultPoints.Add(new Point3D(segmentIntersection));
                                                }
                                            }

                                            LineSegment3D intersectionLine = null;
                                            // One crossing gives a weld from the cutting line's
                                            // start to that crossing. Two or more give a weld
                                            // between the first two crossings. None gives no weld
                                            // for this plate.
                                            if (resultPoints.Count == 1)
                                                intersectionLine = new LineSegment3D(cuttingLine.StartPoint, resultPoints[0]);
                                            else if (resultPoints.Count > 1)
                                            {
                                                intersectionLine = new LineSegment3D(resultPoints[0], resultPoints[1]);
                                            }

                                            if (intersectionLine != null)
                                            {
                                                var weld = model.ConnectionData.CreateWeld(context, plate, stiffenerPlate, gussetParam.WeldData);
                                                var weldGeometry = new WeldGeometry();
                                                var weldLine = new PolyLine3D();
                                                weldLine.Add(intersectionLine);
                                                var movedWeldLine = new PolyLine3D(weldLine);
                                                // The plate's Z axis is taken into the gusset frame
                                                // and its local Z is removed, which leaves the
                                                // in-plane direction across the plate. It is then
                                                // scaled to half the plate thickness, so a thickness
                                                // of 20 moves the weld copy by 10.
                                                var localNormal = stiffenerPlate.LCS.TransformToLCS(plate.LCS.AxisZ);
                                                localNormal.Z = 0d;
                                                var offsetToMoveWeld = stiffenerPlate.LCS.TransformToGCS(localNormal);
                                                offsetToMoveWeld = offsetToMoveWeld.Normalize();
                                                offsetToMoveWeld = 0.5 * plate.Thickness * offsetToMoveWeld;
                                                GeomOperation.Translate(movedWeldLine, offsetToMoveWeld);
                                                // The unmoved segment and line are kept as Segment
                                                // and LinkedGeometry. The shifted copy is the drawn
                                                // weld geometry.
                                                weldGeometry.Segment = weldLine.GetSegment(0);
                                                weldGeometry.Geometry = movedWeldLine;
                                                weldGeometry.LinkedGeometry = weldLine;
                                                weld.Geometry = weldGeometry;
                                                weld.Placement = WeldLinePlacemet.Offset;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else if (gussetParam.ConnectionType == ConnectionType.Bolted)
            {
                // Bolting needs real plates, so virtual members are rejected.
                if (ingoreCutting)
                {
                    throw new ConnectionException(Resource.Message1);
                }

                // Parallel plates are matched with a tolerance of 0.005, much looser than the 1e-9
                // used for lap welds.
                if (stiffenedMember.TryGetPlatesWithNormal(stiffenerPlate.Surface.NormalVector, out List<IPlate> parallelPlates, 0.005))
                {
                    var plateSideFilter = new PlateSideFilter();
                    plateSideFilter.Plate = stiffenerPlate;
                    // Only parallel member plates near the gusset's midline are bolted. If none
                    // qualify, the connection fails.
                    var boltedPlates = parallelPlates.Where(plateSideFilter.IsNearPlateMidline).ToList();
                    if (boltedPlates.Count == 0)
                    {
                        throw new ConnectionException(Resource.Message5);
                    }

                    // The gusset goes first, so the bolt grid always includes it.
                    boltedPlates.Insert(0, stiffenerPlate);

                    if (boltedPlates.Count > 2)
                    {
                        // With more than two plates, the list is sorted by distance from a point
                        // 1000 along the gusset normal from the member origin. Index 0 may then no
                        // longer be the gusset.
                        var referencePoint = stiffenedMember.Origin.ToMediaPoint() + stiffenerPlate.Surface.NormalVector * 1000d;
                        var comparer = new Singletons.PlateDistanceComparer(ref referencePoint);
                        boltedPlates.Sort(comparer);
                    }

                    var firstPlate = stiffenerPlate;
                    // The grid is built on the first member plate in the sorted order. That is
                    // index 0 unless index 0 is the gusset itself.
                    var secondPlate = boltedPlates[0] != stiffenerPlate ? boltedPlates[0] : boltedPlates[1];
                    IPoint3D gridOrigin = gussetParam.CustomGrid == null
                        ? FastenerGridTools.GetGridOrigin(gussetParam.Bolts, stiffenedMember, secondPlate)
                        : Singletons.CustomGridTools.GetOrigin(gussetParam.CustomGrid.Position, stiffenedMember, secondPlate);
                    // The origin is dropped onto the plane of boltedPlates[0] by zeroing its local
                    // Z there, then returned to global coordinates.
                    gridOrigin = boltedPlates[0].LCS.TransformToLCS(gridOrigin);
                    gridOrigin.Z = 0d;
                    gridOrigin = boltedPlates[0].LCS.TransformToGCS(gridOrigin);

                    // The grid takes its in-plane axes from the member plate and its normal from
                    // the gusset frame. The normal is flipped when the gusset surface point lies
                    // on the negative side of that plate's surface.
                    var gridMatrix = new Matrix44(gridOrigin, secondPlate.LCS.AxisX, secondPlate.LCS.AxisY, transformationPlate.AxisZ);
                    var planePoint = stiffenerPlate.Surface.PointOnPlane;
                    if (GeomOperation.GetSignedDistance(secondPlate.Surface, ref planePoint) < 0d)
                    {
                        gridMatrix.AxisZ = gridMatrix.AxisZ * -1d;
                    }

                    // Rotation applies only to custom bolt positions, and only when it is
                    // non-zero.
                    if (gussetParam.Bolts.Position == PositionCode.Custom)
                    {
                        if (!gussetParam.Bolts.Rotation.AlmostEqualTo(0, 1e-9))
                        {
                            gridMatrix.Rotate(gussetParam.Bolts.Rotation, Axis.ZAxis);
                        }
                    }

                    // A custom grid adjusts the matrix and is added as a generic fastener grid.
                    // Otherwise a bolt grid is added on the gusset plate from the bolt parameters.
                    if (gussetParam.CustomGrid != null)
                    {
                        gridMatrix = Singletons.CustomGridTools.AdjustMatrix(gussetParam.CustomGrid, Fastener.Bolt, boltedPlates, firstPlate, gridMatrix) as Matrix44;
                        var gridParam = FastenerGridTools.CreateGridParam(boltedPlates, gussetParam.CustomGrid);
                        model.ConnectionData.AddFastenerGrid(context, gridParam, gridMatrix, Fastener.Bolt, default(Rect));
                    }
                    else
                    {
                        var gridParam = FastenerGridTools.CreateGridParam(boltedPlates, gussetParam.Bolts);
                        model.ConnectionData.AddBoltGrid(context, firstPlate, gridParam, gridMatrix, false, Fastener.Bolt);
                    }
                }
            }

            // Geometry is refreshed once, after the outline trimming and all fasteners have been
            // added, before the plate is returned.
            PlateExtensions.RefreshGeometry(stiffenerPlate);
            return stiffenerPlate;
        }
    }
}
