/*
 * Builds a gusset plate part in the connection model and returns it. ReadGussetParameters runs
 * first: it derives the plate's reference point, an in-plane run direction along the beam, the
 * plate matrix and the stiffener lists. CreateGussetPlate then picks the direction the plate runs
 * in, traces a closed outline in the chosen shape, and adds a weld to the first stiffener at the
 * top edge and at the bottom edge when a weld type is set.
 */
using GALVENO.Geometry3D;
using System;
using System.Collections.Generic;

namespace SyneLin.Connections.Commands
{
    using System.Linq;
    using Connections.Model;
    using Connections.Data;
    using Point3D = System.Windows.Media.Media3D.Point3D;
    using Vector3D = System.Windows.Media.Media3D.Vector3D;

    public sealed partial class GussetCommand3 : ConnectionCommandBase
    {
        internal static IPlate CreateGussetPlate(
            IScriptExecutionContext context,
            IGussetParam param,
            IConnectionModel model)
        {
            // These defaults are always overwritten. The last two are ref targets for
            // Plane3D.Intersects.
            Vector3D tiltedDir = default;
            Point3D intersectionPoint = default;
            Vector3D intersectionDir = default;

            ReadGussetParameters(param, out Plane3D beamPlane, out var stiffAtTop, out var stiffAtBottom, out Vector3D flangeNormal, out IPlate beamPlate,
                out IPlate stiffenerPlate, out double flangeThickness, out Point3D point, out Vector3D dirX, out Matrix44 plateMatrix);

            // The material is resolved from the requested material together with the beam plate.
            var material = PlateTools.GetPlateMaterial(context, param.Material, beamPlate);

            var plate = model.Parts.AddNewPlate(context);
            plate.Parameters = param;
            plate.Material = material;
            plate.PartType = ConnectionPartType.GussetPlate;
            plate.TransformationMatrix = plateMatrix;
            // The gusset takes the flange thickness, not a separate value from the parameters.
            plate.Thickness = flangeThickness;

            var start = point.ToIdeaPoint();
            // Top sits H along the flange normal from the reference point. For example, a point at
            // the origin with normal (0,0,1) and H = 200 gives top (0,0,200).
            var top = (point + flangeNormal * param.H).ToIdeaPoint();

            // The run direction is refined only when both a stiffener plate and a beam plane
            // exist. Otherwise it stays along dirX.
            if (stiffenerPlate != null && beamPlane != null)
            {
                var axisX = plateMatrix.AxisX.ToMediaVector();
                tiltedDir = new Vector3D(axisX.X, axisX.Y, axisX.Z);
                tiltedDir.Normalize();

                var tiltedEnd = (point + tiltedDir * param.L).ToIdeaPoint();
                // This plane contains the plate's height edge and its tentative run direction.
                var gussetPlane = new Plane3D(start.ToMediaPoint(), top.ToMediaPoint(), tiltedEnd.ToMediaPoint());

                // When the gusset plane meets the beam plane, the run direction follows their
                // intersection line, so the plate's long edge lies in the beam plane.
                if (gussetPlane.Intersects(beamPlane, ref intersectionPoint, ref intersectionDir))
                {
                    intersectionDir.Normalize();
                    var dir = (tiltedEnd - start).ToMediaVector();
                    dir.Normalize();
                    // The sign of the intersection line is arbitrary. It is flipped to point the
                    // same way as the tentative end; a dot product of -0.9 would cause a negation.
                    if (Vector3D.DotProduct(dir, intersectionDir).IsLess(0d, 1e-10))
                    {
                        intersectionDir.Negate();
                    }

                    tiltedDir = intersectionDir;
                }
                else
                {
                    // The planes do not intersect, for example when they are parallel, so the
                    // projected beam direction is used instead.
                    tiltedDir = dirX;
                }
            }
            else
            {
                tiltedDir = dirX;
            }

            var end = (point + tiltedDir * param.L).ToIdeaPoint();

            var polyline = plate.Geometry.Outline;
            var shapeCode = param.PlateShapeCode;

            // This start-to-top edge is reused below as the weld line against the top stiffener.
            var startLine = new LineSegment3D(start, top);
            polyline.Add(startLine);

            // The outline always opens with start→top and closes with end→start. With L=300,
            // H=200, L1=100 and H1=50, a chamfer traces (0,0), (0,200), (100,200), (300,50),
            // (300,0). A rectangle traces four edges and a triangle three.
            switch (shapeCode)
            {
                case PlateShapeCode.Rectangular:
                {
                    var topEnd = (top.ToMediaPoint() + tiltedDir * param.L).ToIdeaPoint();
                    polyline.Add(new LineSegment3D(top, topEnd));
                    polyline.Add(new LineSegment3D(topEnd, end));
                    break;
                }
                case PlateShapeCode.Triangular:
                    polyline.Add(new LineSegment3D(top, end));
                    break;
                case PlateShapeCode.Chamfer:
                {
                    var chamferTop = (top.ToMediaPoint() + tiltedDir * param.L1).ToIdeaPoint();
                    var chamferEnd = (end.ToMediaPoint() + flangeNormal * param.H1).ToIdeaPoint();
                    polyline.Add(new LineSegment3D(top, chamferTop));
                    polyline.Add(new LineSegment3D(chamferTop, chamferEnd));
                    polyline.Add(new LineSegment3D(chamferEnd, end));
                    break;
                }
                default:
                    // Any other shape code stops the build, after the plate has already been added
                    // to the model.
                    throw new ArgumentOutOfRangeException();
            }

            // This bottom edge, running along the run direction, becomes the weld line against the
            // bottom stiffener.
            var endLine = new LineSegment3D(end, start);
            polyline.Add(endLine);

            var gussetWeldParam = param.Weld;
            // Welds are added only when weld parameters exist and their type is not None.
            if (gussetWeldParam != null)
            {
                if (param.Weld.WeldType != WeldTypeCode.None)
                {
                    // Only the first stiffener in each list receives a weld.
                    if (stiffAtTop.Any())
                    {
                        var firstPlate = stiffAtTop.First();
                        // This offset runs from the reference point to its projection onto the
                        // stiffener plane, along that plane's normal.
                        var toPlate = firstPlate.Plane.ProjectPoint(point, firstPlate.Plane.Normal) - point;
                        var weld = model.Parts.AddNewWeld(context, firstPlate, plate, param.Weld);
                        var weldGeometry = new WeldGeometry();
                        var line = new PolyLine3D();
                        line.Add(startLine);
                        // PlateLine is the gusset edge shifted onto the stiffener face. GussetLine
                        // stays on the gusset itself.
                        var movedLine = line.Copy();
                        movedLine.Move(toPlate);
                        weldGeometry.PlateLine = movedLine;
                        weldGeometry.GussetLine = line;
                        weld.Geometry = weldGeometry;
                    }

                    if (stiffAtBottom != null)
                    {
                        if (stiffAtBottom.Any())
                        {
                            var firstPlate = stiffAtBottom.First();
                            var toPlate = firstPlate.Plane.ProjectPoint(point, firstPlate.Plane.Normal) - point;
                            var weld = model.Parts.AddNewWeld(context, firstPlate, plate, param.Weld);
                            var weldGeometry = new WeldGeometry();
                            var line = new PolyLine3D();
                            line.Add(endLine);
                            var movedLine = line.Copy();
                            movedLine.Move(toPlate);
                            weldGeometry.PlateLine = movedLine;
                            weldGeometry.GussetLine = line;
                            weld.Geometry = weldGeometry;
                        }
                    }
                }
            }

            return plate;
        }

        /// <summary>
        /// Every out value is assigned on each path that does not throw.
        /// </summary>
        private static void ReadGussetParameters(IGussetParam param, out Plane3D beamPlane, out ICollection<IPlate> stiffAtTop, out ICollection<IPlate> stiffAtBottom,
            out Vector3D flangeNormal,
            out IPlate beamPlate, out IPlate stiffenerPlate, out double flangeThickness, out Point3D point, out Vector3D dirX, out Matrix44 plateMatrix)
        {
            var beam = param.Beam;
            if (param.Element != null)
            {
                if (param.Element is IPlate && param.Edge != null)
                {
                    if (param.Edge is IConnectedBeam)
                    {
                        // A plate element paired with a connected-beam edge is rejected when the
                        // beam cross-section has a non-zero thickness.
                        if (!(beam.CrossSection as IBeamProperties).Thickness.IsZero(1e-9))
                        {
                            throw new ArgumentException(Resources.Gusset3CommandAsFlange);
                        }
                    }
                }
            }

            // The first pass runs with no tilt direction.
            ComputeGussetGeometry(param, beam, default(Vector3D?), out Plane3D flangePlane, out stiffAtTop, out beamPlate, out flangeThickness,
                out beamPlane, out stiffAtBottom, out stiffenerPlate, out Point3D flangeOrigin, out flangeNormal, out Vector3D beamDir);

            // dirZ is perpendicular to both the flange normal and the beam direction.
            var dirZ = Vector3D.CrossProduct(flangeNormal, beamDir);
            dirZ.Normalize();

            // With a non-zero tilt, the geometry is worked out again along the rotated Z
            // direction. Every out value from the first pass is then replaced, and dirZ takes
            // the rotated direction.
            if (!param.Tilting0Z.IsZero(1e-9))
            {
                var tiltedDirZ = dirZ.Rotate(param.Tilting0Z);
                ComputeGussetGeometry(param, beam, tiltedDirZ, out flangePlane, out stiffAtTop, out beamPlate, out flangeThickness,
                    out beamPlane, out stiffAtBottom, out stiffenerPlate, out flangeOrigin, out flangeNormal, out beamDir);
                dirZ = tiltedDirZ;
            }

            // The reference point comes from a line through the flange origin along dirZ, combined
            // with the flange and beam planes.
            var referencePointByPlanes = new ReferencePointByPlanes(new Line3D(flangeOrigin, dirZ), flangePlane, beamPlane);

            point = referencePointByPlanes.Point;
            // A non-finite point means no usable flange was found.
            if (point.IsInfinityOrNaN())
            {
                throw new ArgumentException(Resources.NetFrGussetCommand3NoFlange);
            }

            var beamPlaneNormal = beamPlane.Normal;

            if (param.Edge != null)
            {
                // This half-H shift is undone again further down. With an edge, the plate spans
                // from the reference point up to H. Without one, it is centred on the point plus
                // any BeamThickness0 offset. For example, H=200 and BeamThickness0=10 give a net
                // shift of -90 along the normal.
                point = point + 0.5 * param.H * flangeNormal;
            }

            if (!param.BeamThickness0.IsZero(1e-9))
            {
                if (param.Edge == null)
                {
                    point = point + param.BeamThickness0 * flangeNormal;
                }
            }

            // Projecting point and point+beamDir onto the beam plane gives the beam direction
            // lying in that plane.
            var intersectionPoint = point + beamDir;
            var projectedStart = beamPlane.ProjectPoint(point, beamPlaneNormal);
            var projectedEnd = beamPlane.ProjectPoint(intersectionPoint, beamPlaneNormal);
            dirX = projectedEnd - projectedStart;
            dirX.Normalize();

            var dirY = Vector3D.CrossProduct(flangeNormal, dirZ);
            // dirY is aligned with dirX so the plate faces along the beam.
            if (Vector3D.DotProduct(dirY, dirX).IsLess(0d, 1e-10))
            {
                dirY.Negate();
            }

            point = point + flangeNormal * (-0.5 * param.H);

            // The matrix is built from the flange normal and dirY, and its origin is the final
            // reference point, which is also where the outline starts.
            plateMatrix = new Matrix44(flangeNormal.ToIdeaVector(), dirY.ToIdeaVector());
            plateMatrix.SetOrigin(point);
        }
    }
}
