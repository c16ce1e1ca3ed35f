/*
 * Builds the plate or plates that join two connected beams at a mitre. Execute checks the
 * parameter and derives a plate normal dn that bisects the first beam's axis and the reversed
 * second beam's axis. It then calls CreatePlateToBeam to size and place one plate at the column
 * start. For a bolted connection it adds a second plate, a copy shifted by one plate thickness,
 * and places either a bolt grid or a weld across both plates; otherwise it cuts the second beam at
 * the first plate. If the connector or cut step fails, each created plate gets
 * SetUnderConstruction(false) and a generic OperationFailed exception is thrown; on success each
 * returned plate is validated.
 */
using GALVENO;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.ServicesCommon;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Media3D;
using Point = System.Windows.Point;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
    /// <summary>
    /// Creates a plate to a plate.
    /// </summary>
    [Guid("B74C799E-51B0-4F57-8017-1721E6110221")]
    public sealed class Plate2PlateCommand : ConnectionCommandBase
    {
        /// <summary>
        /// Fallback thickness that CreatePlateToBeam uses when the requested thickness is zero
        /// within 1e-9. For a bolted connection it then also sets the half-thickness origin shift
        /// and the offset of the second plate.
        /// </summary>
        const double ARBITRARY_PLATE_THICKNESS_2PLATE = 0.01;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Plate2PlateCommand()
        {
        }

        /// <summary>
        /// Command execution syntax
        /// </summary>
        /// <param name="context">Command execution context. Contains client application, client version, ConnectionService guid and the version of ConnectionService.</param>
        /// <param name="param">Command execution parameters</param>
        /// <param name="model">Model with joint components</param>
        public static IPlate[] Execute(IScriptExecutionContext context, object param, IConnectionModel model)
        {
            // Only an IPlate2PlateParam is accepted; any other object, including null, raises
            // ArgumentException.
            var p = param as IPlate2PlateParam;
            if (p == null)
                throw new ArgumentException("param is not ICreateWebParam");

            // Rejects already assigned beams, and the case where neither beam sits at an end of
            // its axis, before any geometry is built.
            CheckPlate2PlateParam(p);

            PlateSizeMethodTypes paramPlateSizeMethods = p.PlateSizeMethod;
            IConnectedBeam column = p.ColumnBeam;
            IConnectedBeam beam = p.Beam;

            ConnectedBeamTools.ValidateUniqueBeams(new[] { column, beam });

            // direction
            var lineColumn = column.GetAxisLine();
            var lineBeam = beam.GetAxisLine();

            // Both directions are normalized because only their angle matters to AngleBetween and
            // the rotation, and dn inherits d0's length.
            var d0 = lineColumn.Direction;
            d0.Normalize();
            var d1 = lineBeam.Direction;
            d1.Normalize();

            // half degree of the angle to rotate d0-axis-x
            double degree = 90 - Vector3D.AngleBetween(d0, d1) / 2.0;

            // Transform directions
            var rotate = new RotateTransform3D(new AxisAngleRotation3D(Vector3D.CrossProduct(d0, d1), -degree));
            // With θ the angle between the axes, degree = 90 - θ/2. Rotating d0 by -degree about
            // d0 × d1 turns it away from d1, so dn bisects d0 and -d1. For θ = 90 the rotation is
            // -45°; for opposite collinear axes (θ = 180) it is 0 and dn equals d0. The plate,
            // normal to dn, therefore lies in the mitre plane.
            var dn = Vector3D.Multiply(d0, rotate.Value);

            var columnPlacement = column.LCS;
            // The column's local X and Z axes get the same rotation as d0 and are passed with dn
            // to build the plate placement.
            var transformedColumnLocal = Vector3D.Multiply(VectorConverter.GetMediaVector(columnPlacement.AxisX), rotate.Value);
            var transformedColumnNormal = Vector3D.Multiply(VectorConverter.GetMediaVector(columnPlacement.AxisZ), rotate.Value);

            // A bolted connection shifts the first plate half a thickness along dn and adds a
            // second plate; the other types cut the beam instead.
            bool isBoltedConnection = p.Type == ConnectionType.Bolted;

            // INPUT
            Rect plateRect = Rect.Empty;
            // plateRect returns the plate's local extent, which is later used for the bolt grid
            // rectangle or the weld region.
            var plate = CreatePlateToBeam(context, model, p, column, transformedColumnLocal, transformedColumnNormal, dn, isBoltedConnection, out plateRect);

            // Weld data is passed only when IsWelded is set; otherwise both weld arguments are
            // null. The first plate is treated against the column with plate.GetP(), and the
            // second plate later against the beam with GetN().
            EndPlateCommand.ApplyWeldCut(context, p, model, p.IsWelded ? p.WeldA : null, p.IsWelded ? p.WeldB : null, plate, column, plate.GetP());

            // Exterior plate - weld only the plate - cut Beam
            if (beam != column)
            {
                if (isBoltedConnection)
                {
                    var negativeNormal = VectorConverter.GetMediaVector(plate.GetPlacement().AxisZ);
                    negativeNormal.Negate();
                    // Negating and then scaling by the negative thickness leaves the vector along
                    // +AxisZ. With a unit AxisZ and a 0.01 plate, the copy's offset is 0.01, one
                    // thickness further along the plate's Z axis.
                    negativeNormal = Vector3D.Multiply(negativeNormal, -plate.GetPlateThickness());
                    var plate2 = CreateMirroredPlate(context, model, plate, negativeNormal);
                    EndPlateCommand.ApplyWeldCut(context, p, model, p.IsWelded ? p.WeldA : null, p.IsWelded ? p.WeldB : null, plate2, beam, plate2.GetN());
                    IPlate[] plates = new IPlate[2] { plate, plate2 };

                    try
                    {
                        // place the bolts
                        if (p.Fastener != null)
                        {
                            // A new matrix built from the first plate's placement; only the
                            // TopOfSteel branch moves and turns it.
                            var columnMatrix = new Matrix44(plate.GetPlacement()); // same as exterior plate

                            ConnectorGridParam connectorParam = default(ConnectorGridParam);
                            Rect rect = default(Rect);
                            if (paramPlateSizeMethods == PlateSizeMethodTypes.TopOfSteel)
                            {
                                (double width, double height) = ReferenceSurfaceHelper.GetColumnSizesForTopOfSteel(p.Fastener);
                                var halfWidth = width * 0.5;
                                var halfHeight = height * 0.5;
                                // This is the same local point as corner p4 of the TopOfSteel
                                // outline in CreatePlateToBeam, found with the fastener sizes. For
                                // example, width 0.2 and height 0.3 give (-0.15, 0.1).
                                IPoint3D m = new GALVENO.Geometry3D.Point3D(-halfHeight, halfWidth, 0);
                                m = columnMatrix.TransformToGCS(m);

                                // translate to the center of plane
                                columnMatrix.Translate(PointConverter.GetPointFrom(m));
                                // Rotate a head of local plate
                                columnMatrix.Rotate(-Math.PI / 2, columnMatrix.AxisZ);
                            }
                            // Grid parameters are defined on both plates at once.
                            connectorParam = ConnectorGridParam.CreateOnPlates(plates, p.Fastener);

                            // The anchor frame comes from columnMatrix, which is the plate
                            // placement, moved and turned a quarter turn for TopOfSteel. The grid
                            // rectangle is derived from plateRect.
                            IMatrix44 anchorMatrix = ConnectorHelper.ComputeAnchorMatrix(p.Fastener, Fastener.Bolt, plates, null, columnMatrix);
                            rect = ConnectorHelper.ComputeRect(p.Fastener, plateRect);

                            model.GetBaseFolder().PlaceConnectorGrid(context, connectorParam, anchorMatrix, Fastener.Bolt, rect);
                        }
                        // Place the welds
                        else if (p.ConnectedBeamWeldA != null)
                        {
                            if (paramPlateSizeMethods == PlateSizeMethodTypes.Circle)
                            {
                                // For a circular plate, plateRect held the profile's circumscribed
                                // box. It is reset here to a zero-size rectangle at the origin,
                                // not Rect.Empty, before the weld region is computed.
                                plateRect = new Rect();
                            }
                            var connParam = ConnectorGridParam.CreateOnPlates(plates, p.ConnectedBeamWeldA);

                            // The weld region is anchored where the column axis line meets
                            // plate.GetN(); lineColumn is passed by ref.
                            var topAnchor = GeomOperation.Intersection(plate.GetN(), ref lineColumn);

                            // plateRect is passed by ref, so ComputeRegWeld may change it.
                            IRegion2D region = ConnectorHelper.ComputeRegWeld(p.ConnectedBeamWeldA, ref plateRect, topAnchor, plate);

                            model.GetBaseFolder().PlaceWeld(context, connParam, region, null);
                        }
                    }
                    catch
                    {
                        // Any exception from placing bolts or welds ends here. Both plates get
                        // SetUnderConstruction(false), and a new exception with the
                        // OperationFailed text replaces the caught one, with no inner exception.
                        plate.SetUnderConstruction(false);
                        plate2.SetUnderConstruction(false);
                        throw new Exception(Properties.Resources.OperationFailed);
                    }

                    // Each plate is validated before names are assigned to the pair, which is
                    // returned in creation order.
                    Array.ForEach(plates, (IPlate obj) => { obj.Validate(); });
                    plates.AssignNames();
                    return plates;
                }
                else
                {
                    try
                    {
                        // CUT BEAM
                        IWeldDataParam beamWeldA = p.WeldA;
                        IWeldDataParam beamWeldB = p.WeldB;
                        // For a NegateBeamDirectionWrapper beam whose IsNormalDirectionBeam is
                        // false, the start and end sides of both welds are swapped to follow the
                        // reversed direction.
                        if (beam is NegateBeamDirectionWrapper && !beam.IsNormalDirectionBeam())
                        {
                            beamWeldA = beamWeldA.SwapWeldStartEnd();
                            beamWeldB = beamWeldB.SwapWeldStartEnd();
                        }
                        // The beam is cut parallel to plate.GetN() with zero offset, using the
                        // possibly swapped welds.
                        CutCommand.CreateCut(context, model, plate.GetN(), beam, 0, beamWeldA, beamWeldB, CutOrientation.Parallel, null, 0);
                    }
                    catch
                    {
                        // Only one plate exists on this path, so only it is released before the
                        // failure is thrown.
                        plate.SetUnderConstruction(false);
                        throw new Exception(Properties.Resources.OperationFailed);
                    }
                }
            }

            // Reached after the cut for a non-bolted connection, or when column and beam are the
            // same object. In that case no second plate, connector or cut is made.
            plate.Validate();
            return new IPlate[] { plate };
        }

        public override object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model)
        {
            // The returned object is the IPlate array from Execute, which holds one or two plates.
            return Plate2PlateCommand.Execute(context, param, model);
        }

        /// <summary>
        /// Despite the name, nothing is reflected. The copy takes the original's parameter,
        /// thickness, part type and material, and its placement origin, outline and each opening
        /// are translated by normalNegated. The copy is not validated here; Execute does that.
        /// </summary>
        internal static IPlate CreateMirroredPlate(IScriptExecutionContext context, IConnectionModel model, IPlate originalPlate, Vector3D normalNegated)
        {
            IPlate plate = model.GetBaseFolder().CreatePlate(context);
            plate.SetParam(originalPlate.GetParam());
            plate.SetPlateThickness(originalPlate.GetPlateThickness());
            plate.SetConnectionPartType(originalPlate.GetConnectionPartType());
            plate.SetMaterial(originalPlate.GetMaterial());
            Matrix44 placementPlate = new Matrix44(originalPlate.GetPlacement());
            placementPlate.Origin = GeomOperation.Add(placementPlate.Origin, VectorConverter.GetVector(normalNegated));
            plate.SetPlacement(placementPlate);

            var newPlateBorder = plate.GetBorder();
            newPlateBorder.Outline = new PolyLine3D(originalPlate.GetBorder().Outline);
            newPlateBorder.Outline.Translate(normalNegated);
            foreach (var line in originalPlate.GetBorder().Openings)
            {
                var polyline3DClone = new PolyLine3D(line);
                polyline3DClone.Translate(normalNegated);
                newPlateBorder.AddOpening(polyline3DClone);
            }
            return plate;
        }

        /// <summary>
        /// Creates the first plate on refCrossSectionBeam, which Execute passes as the column. The
        /// origin starts at the beam's start point and moves along dn. The outline is built in
        /// plate-local coordinates by the size method and transformed to global coordinates. Size
        /// methods that have neither the ToProfile nor the Rectangle bit and are not Circle throw
        /// NotSupportedException.
        /// </summary>
        static IPlate CreatePlateToBeam(IScriptExecutionContext context, IConnectionModel model, IPlate2PlateParam p, IConnectedBeam refCrossSectionBeam, Vector3D transformedColumnLocal, Vector3D transformedColumnNormal, Vector3D dn, bool checkPlatePositionOnBeamFace, out Rect plateRect)
        {
            IMaterial plateMaterial = PlateTools.GetPlateMaterial(context, p.GetPlateMaterial(), refCrossSectionBeam);
            // A thickness within 1e-9 of zero is replaced by the fallback constant, so no zero
            // thickness reaches the plate.
            double plateThinckness = GALVENO.Math.Math.IsZero(p.GetThickness(), 1e-9) ? ARBITRARY_PLATE_THICKNESS_2PLATE : p.GetThickness();

            IPlate plate = model.GetBaseFolder().CreatePlate(context);
            plate.SetParam(p);
            plate.SetPlateThickness(plateThinckness);
            plate.SetConnectionPartType(ConnectionPartType.Plate);
            plate.SetMaterial(plateMaterial);

            IRegion3D region = plate.GetBorder();
            IPolyLine3D border3D = region.Outline;
            var profile = refCrossSectionBeam.GetAxisLine();
            var profileDirection = profile.Direction;
            var profilePoint = PointConverter.GetPointFrom(refCrossSectionBeam.Start);
            if (!GALVENO.Math.Math.IsZero(p.ExtendPlateThickness, 1e-9))
            {
                // Moves the origin by ExtendPlateThickness along dn; a zero value skips the shift.
                profilePoint += p.ExtendPlateThickness * dn;
            }
            if (checkPlatePositionOnBeamFace)
            {
                // For bolted connections the origin moves a further half thickness, for example
                // 0.005 for a 0.01 plate.
                profilePoint += (0.5 * plateThinckness) * dn;
            }
            // Create the local plate at origin 
            var placement = MatrixConverter.Create(profilePoint, VectorConverter.GetVector(transformedColumnLocal), VectorConverter.GetVector(transformedColumnNormal), VectorConverter.GetVector(dn));

            plate.SetPlacement(placement);

            // The branch is chosen by bit tests, so a combined value with either bit lands here.
            // TopOfSteel is then tested by equality: it reaches its own branch only if its value
            // carries one of these bits, and otherwise it falls through to NotSupportedException.
            if ((p.PlateSizeMethod & PlateSizeMethodTypes.ToProfile) != 0 ||
                (p.PlateSizeMethod & PlateSizeMethodTypes.Rectangle) != 0)
            {
                IPoint3D p1, p2, p3, p4;
                if (p.PlateSizeMethod == PlateSizeMethodTypes.TopOfSteel)
                {
                    double width, height;
                    // With the default connection type the size comes from the fastener, as in
                    // Execute's bolt anchor; other types use PlateWidth and PlateHeight.
                    if (p.Type == default(ConnectionType))
                    {
                        (width, height) = ReferenceSurfaceHelper.GetColumnSizesForTopOfSteel(p.Fastener);
                    }
                    else
                    {
                        width = p.PlateWidth;
                        height = p.PlateHeight;
                    }
                    var halfWidth = width * 0.5;
                    var halfHeight = height * 0.5;
                    // Height runs along local X and width along local Y, centred on the origin.
                    // For example, width 0.2 and height 0.3 give corners at x = ±0.15 and y =
                    // ±0.1, and plateRect.Width is 0.3.
                    p1 = new GALVENO.Geometry3D.Point3D(-halfHeight, -halfWidth, 0);
                    p2 = new GALVENO.Geometry3D.Point3D(halfHeight, -halfWidth, 0);
                    p3 = new GALVENO.Geometry3D.Point3D(halfHeight, halfWidth, 0);
                    p4 = new GALVENO.Geometry3D.Point3D(-halfHeight, halfWidth, 0);
                    plateRect = new Rect(new Point(-halfHeight, -halfWidth), new Point(halfHeight, halfWidth));

                    double profileHeight = refCrossSectionBeam.GetCircumBox().Height;
                    var shift = new GALVENO.Geometry3D.Vector3D(plate.GetPlacement().AxisX);
                    // The origin moves along AxisX by half the profile height minus half the plate
                    // height, plus ExtendPlateUp, and along AxisY by PlateOffset. For example,
                    // profile height 0.4 and plate height 0.3 give an offset of 0.05, which puts
                    // the plate's +X edge at 0.2 when ExtendPlateUp is zero.
                    double offset = profileHeight * 0.5 - plateRect.Width * 0.5;
                    shift = shift * (offset + p.ExtendPlateUp);
                    var axisY = plate.GetPlacement().AxisY;
                    shift = shift + axisY * p.PlateOffset;
                    IPoint3D origin = new GALVENO.Geometry3D.Point3D(plate.GetPlacement().Origin);
                    origin = GeomOperation.Add(origin, shift);
                    plate.GetPlacement().Origin = origin;
                }
                else if ((p.PlateSizeMethod & PlateSizeMethodTypes.ToProfile) != 0)
                {
                    var box = refCrossSectionBeam.GetCircumBox();
                    // The projection plane passes through the beam start moved one thickness along
                    // dn, with the placement's Z axis as its normal.
                    var planeX = new Plane3D(PointConverter.GetPointFrom(refCrossSectionBeam.Start) + plateThinckness * dn, VectorConverter.GetMediaVector(placement.AxisZ));
                    // Opposite corners of the circumscribed box are taken at local x = 0 in the
                    // beam's LCS, projected along the beam axis onto the plane, and then expressed
                    // in plate-local coordinates.
                    var point1 = refCrossSectionBeam.LCS.TransformToGCS(new Point3D(0, box.BottomLeft.X, box.BottomLeft.Y));
                    var point2 = refCrossSectionBeam.LCS.TransformToGCS(new Point3D(0, box.TopRight.X, box.TopRight.Y));

                    var p1OnBeam = GeomOperation.Intersection(planeX, point1, profileDirection);
                    var p2OnBeam = GeomOperation.Intersection(planeX, point2, profileDirection);

                    var p1local = placement.TransformToLCS(p1OnBeam);
                    var p2local = placement.TransformToLCS(p2OnBeam);

                    // Rect orders its corners, so Top is the smaller local Y. plateRect keeps the
                    // unextended rectangle, while the outline adds the extensions. For example, x
                    // -0.1..0.1 and y -0.2..0.2 with 0.02 extensions give x -0.12..0.12 and y
                    // -0.22..0.22.
                    Rect rect = new Rect(new Point(p1local.X, p1local.Y), new Point(p2local.X, p2local.Y));
                    plateRect = rect;

                    var left = rect.Left - p.ExtendPlateLeftX;
                    var right = rect.Right + p.ExtendPlateRightX;
                    var bottom = rect.Top - p.ExtendPlateDown;
                    var top = rect.Bottom + p.ExtendPlateUp;

                    p1 = new GALVENO.Geometry3D.Point3D(left, bottom, 0);
                    p2 = new GALVENO.Geometry3D.Point3D(right, bottom, 0);
                    p3 = new GALVENO.Geometry3D.Point3D(right, top, 0);
                    p4 = new GALVENO.Geometry3D.Point3D(left, top, 0);
                }
                else // rectangle
                {
                    // The outline reaches out from the origin by the four extensions, so it need
                    // not be centred; for example, left 0.1 and right 0.2 give x from -0.1 to 0.2.
                    p1 = new GALVENO.Geometry3D.Point3D(-p.ExtendPlateLeftX, -p.ExtendPlateDown, 0);
                    p2 = new GALVENO.Geometry3D.Point3D(p.ExtendPlateRightX, -p.ExtendPlateDown, 0);
                    p3 = new GALVENO.Geometry3D.Point3D(p.ExtendPlateRightX, p.ExtendPlateUp, 0);
                    p4 = new GALVENO.Geometry3D.Point3D(-p.ExtendPlateLeftX, p.ExtendPlateUp, 0);
                    plateRect = new Rect(new Point(-p.ExtendPlateLeftX, -p.ExtendPlateDown), new Point(p.ExtendPlateRightX, p.ExtendPlateUp));
                }
                // translate point1..4 to the origin of the plate
                p1 = placement.TransformToGCS(p1);
                p2 = placement.TransformToGCS(p2);
                p3 = placement.TransformToGCS(p3);
                p4 = placement.TransformToGCS(p4);
                // The segments run p1-p2-p3-p4-p1, which closes the outline.
                border3D.Add(new LineSegment3D(p1, p2));
                border3D.Add(new LineSegment3D(p2, p3));
                border3D.Add(new LineSegment3D(p3, p4));
                border3D.Add(new LineSegment3D(p4, p1));
            }
            else if (p.PlateSizeMethod == PlateSizeMethodTypes.Circle)
            {
                var negativeExtendPlateThickness = p.PlateFlangeWidth;
                var extendPlateOverall = p.PlateFlangeHeight;
                // The larger of PlateFlangeWidth and PlateFlangeHeight, compared with a 0.001
                // tolerance, becomes the outer radius and the other becomes the hole radius. For
                // example, width 0.1 and height 0.15 give an outer radius of 0.15 and a hole of
                // 0.1.
                if (GALVENO.Math.Math.GreatorOrEqual(extendPlateOverall, negativeExtendPlateThickness, 0.001))
                {
                    negativeExtendPlateThickness = p.PlateFlangeHeight;
                    extendPlateOverall = p.PlateFlangeWidth;
                }

                var center = new GALVENO.Geometry3D.Point3D();
                ArcSegment3D arc3D;
                // The circle is two half arcs about the local origin: from (r,0) through (0,r) to
                // (-r,0), then back through (0,-r) to the start.
                arc3D = new ArcSegment3D(new GALVENO.Geometry3D.Point3D(center.X + negativeExtendPlateThickness, center.Y, center.Z), new GALVENO.Geometry3D.Point3D(center.X, center.Y + negativeExtendPlateThickness, center.Z), new GALVENO.Geometry3D.Point3D(center.X - negativeExtendPlateThickness, center.Y, center.Z));
                border3D.Add(arc3D);

                arc3D = new ArcSegment3D(arc3D.EndPoint, new GALVENO.Geometry3D.Point3D(center.X, center.Y - negativeExtendPlateThickness, center.Z), arc3D.StartPoint);
                border3D.Add(arc3D);

                // A hole is added only when the smaller radius exceeds 0.001; it is built the same
                // way and stored as an opening.
                if (GALVENO.Math.Math.IsGreater(extendPlateOverall, 0.0, 0.001))
                {
                    var polyline3DIn = new PolyLine3D();
                    arc3D = new ArcSegment3D(new GALVENO.Geometry3D.Point3D(center.X + extendPlateOverall, center.Y, center.Z), new GALVENO.Geometry3D.Point3D(center.X, center.Y + extendPlateOverall, center.Z), new GALVENO.Geometry3D.Point3D(center.X - extendPlateOverall, center.Y, center.Z));
                    polyline3DIn.Add(arc3D);
                    arc3D = new ArcSegment3D(arc3D.EndPoint, new GALVENO.Geometry3D.Point3D(center.X, center.Y - extendPlateOverall, center.Z), arc3D.StartPoint);
                    polyline3DIn.Add(arc3D);
                    region.AddOpening(polyline3DIn);
                }

                // Transform the local system of the plate to the flange point
                GeomOperation.TransformToGCS(placement, region);
                // Here the whole region, openings included, is transformed to global coordinates
                // at once. plateRect gets the profile's circumscribed box size at the local
                // origin, not the circle's extent.
                var circumBox = refCrossSectionBeam.GetCircumBox();
                plateRect = new Rect(new Size(circumBox.Width, circumBox.Height));
            }
            else
            {
                throw new NotSupportedException();
            }

            return plate;
        }

        /// <summary>
        /// Each beam must not already be assigned under this parameter's name.
        /// </summary>
        private static void CheckPlate2PlateParam(IPlate2PlateParam p)
        {
            IConnectedBeam columnBeam = p.ColumnBeam;
            IConnectedBeam beam = p.Beam;

            ConnectedBeamTools.EnsureNotAssigned(columnBeam, p.Name);
            ConnectedBeamTools.EnsureNotAssigned(beam, p.Name);

            // Throws only when both beams lie strictly inside their axes, that is, neither
            // PositionOnAxis is 0 (within 1e-9) nor 1 (within 1e-10). One beam at either end is
            // enough to pass.
            if ((!GALVENO.Math.Math.IsZero(columnBeam.PositionOnAxis, 1e-9))
                && (!GALVENO.Math.Math.EQ(columnBeam.PositionOnAxis, 1.0, 1e-10))
                && (!GALVENO.Math.Math.IsZero(beam.PositionOnAxis, 1e-9))
                && (!GALVENO.Math.Math.EQ(beam.PositionOnAxis, 1.0, 1e-10)))
            {
                throw new Exception(string.Format(Properties.Resources.BeamsAreNotParallel, Array.Empty<object>()));
            }
        }
    }
}
