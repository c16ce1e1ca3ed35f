/*
 * Derives directions, intersection planes and translations for beams attached to a connection.
 * GetToConnectionDirection turns a beam's first axis segment and active end into a unit line.
 * GetFromConnectionDirection reverses that line, and GetIntersectedPlanes casts it against the
 * main beam, either analytically on a circular hollow section or through the main beam's
 * circumscribed box. The plate-surface helpers choose between a plate's two surfaces by distance
 * to a point. Move shifts a beam's plates, welds, axis, origin and point objects by one vector
 * before recomputing its output model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Media3D;
using GALVENO.Geometry2D.Shapes.Steel;
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.CrossSection;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
    public static partial class ConnectedBeamTools
    {
        /// <summary>
        /// Gets the direction of beam to connection, which is added by command (in the direction of the end point)
        /// </summary>
        /// <param name="beam">the connected beam</param>
        /// <returns>returns the line positioned at the end point of beam with direction to connection</returns>
        public static StraightLine GetToConnectionDirection(IConnectedBeam beam)
        {
            // Only the first axis segment is read, cast to a straight segment; the start and end
            // points below come from it.
            ILineSegment3D line = beam.Axis.GetSegment(0) as ILineSegment3D;
            StraightLine beamLine = new StraightLine();
            
            Point3D start = line.StartPoint.ToMedia3DPoint();
            Point3D end = line.EndPoint.ToMedia3DPoint();

            // Added members and beams whose active end is 1 get the same line: anchored at the
            // start point, pointing toward the end point, normalized to unit length.
            if (beam.IsAddedMember())
            {
                beamLine.Point = start;
                beamLine.Direction = end - start;
                beamLine.Direction.Normalize();
                return beamLine;
            }

            if (CompareTools.DoublesAreEqual(beam.GetActiveEnd(), 1.0, 1e-10))
            {
                beamLine.Point = start;
                beamLine.Direction = end - start;
                beamLine.Direction.Normalize();
                return beamLine;
            }
            
            // An active end of 0 anchors the line at the end point and reverses it, so it runs
            // from end to start.
            if (CompareTools.DoublesAreEqual(beam.GetActiveEnd(), 0.0, 1e-10))
            {
                beamLine.Point = end;
                beamLine.Direction = start - end;
                beamLine.Direction.Normalize();
                return beamLine;
            }

            // Any other active end value, such as 0.5, falls through to a line at the start point
            // along the beam's local X axis.
            beamLine.Point = start;
            beamLine.Direction = beam.LCS.AxisX.ToMedia3DVector();
            beamLine.Direction.Normalize();
            return beamLine;
        }

        public static StraightLine GetFromConnectionDirection(IConnectedBeam beam)
        {
            // Example: for a single straight axis from A to B with active end 1, the line starts
            // at A pointing toward B; adding the axis length moves the point to B, and negating
            // gives the direction B to A.
            StraightLine beamLine = GetToConnectionDirection(beam);
            var point = beamLine.Point;
            point = point + beamLine.Direction * GeomOperation.GetLength(beam.Axis);
            beamLine.Point = point;
            beamLine.Direction = -1*beamLine.Direction;
            return beamLine;
        }
        
        public static bool IsAddedMember(this IConnectedBeam beam)
        {
            // True when bit 0x40000000 of the properties value is set.
            var flags = (int)beam.Properties;
            return (flags & 0x40000000) > 0;
        }
        
        public static bool IsContinuous(this IConnectedBeam beam)
        {
            // Returns false when the active end is 1 or within 1e-9 of 0; any other value, like
            // 0.5, counts as continuous.
            double value = beam.GetActiveEnd();
            if (CompareTools.DoublesAreEqual(ref value, 1.0) || CompareTools.IsZero(value, 1e-9))
            {
                return false;
            }
            return true;
        }

        public static bool IsConnectedByEndPoint(this IConnectedBeam beam)
        {
            // Only an active end equal to 1 counts; an active end of 0 returns false here.
            double value = beam.GetActiveEnd();
            if (CompareTools.DoublesAreEqual(ref value, 1.0))
            {
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Gets intresected plate which lays on intersection of circle from main beam and line of second beam
        /// </summary>
        /// <param name="mainBeam">beam where circle will be calc</param>
        /// <param name="connectedBeam">the second beam of connection</param>
        /// <param name="closer">specify which plate take</param>
        /// <param name="intersectedPlane">output plane if some exists</param>
        /// <param name="infiniteBeam">If is connected beam infinite take it as line with some inifinite elements</param>
        /// <param name="associatedPlates">If there is problem with plates alignment, we return also the plates with same position</param>
        public static bool GetIntersectedPlanes(IConnectedBeam mainBeam, IConnectedBeam connectedBeam, bool closer, bool infiniteBeam, out Plane3D intersectedPlane, out ICollection<IPlate> associatedPlates)
        {
            // Builds the connected beam's line and circumscribed box, then defers to the overload
            // that takes them directly.
            var connectedBeamLine = GetToConnectionDirection(connectedBeam);
            ICircumscribedBox connectedBeamBB = connectedBeam.GetCircumscribedBox();
            return GetIntersectedPlanes(mainBeam, connectedBeamLine, connectedBeamBB, closer, infiniteBeam, out intersectedPlane, out associatedPlates);
        }

        public static bool GetIntersectedPlanes(IConnectedBeam mainBeam, StraightLine connectedBeamLine, ICircumscribedBox connectedBeamBB, bool closer, bool infiniteBeam, out Plane3D intersectedPlane, out ICollection<IPlate> associatedPlates)
        {
            // Outputs are cleared first, so every false return leaves both null.
            intersectedPlane = null;
            associatedPlates = null;
            Point3D connectedBeamStartPoint = connectedBeamLine.Point;
            Vector3D connectedBeamDir = connectedBeamLine.Direction;

            IVirtualSurface[] intersections = null;
            if (mainBeam.CrossSection.IsCircularHollow())
            {
                // Circular hollow main beam: the connected line is moved into the main beam's
                // local system, where the formula below works in the local Y-Z plane and treats
                // the local origin as the circle centre.
                var p0 = mainBeam.LCS.TransformToLocal(connectedBeamStartPoint);
                var v = mainBeam.LCS.TransformToLocal(connectedBeamDir);

                // A direction with no Y or Z component runs along the tube axis and never crosses
                // the circle.
                if (CompareTools.IsZero(Math.Sqrt(v.Y * v.Y + v.Z * v.Z), 1e-6))
                {
                    return false;
                }

                var p1 = p0 + v;

                var crossSection = mainBeam.CrossSection.Component.Components[0].Shape as CssSteelCircularHollow;
                var r = crossSection.Radius;
                var x1 = p0.Y;
                var y1 = p1.Y;

                var z1 = p0.Z;
                var z2 = p1.Z;

                // Line-circle intersection in Y-Z through p0 and p0+v: d is the cross term, dx and
                // dy the deltas, and a discriminant r²·dr² − d² at or near zero means a miss or a
                // tangent, both returning false.
                var d = x1 * z2 - (y1 * z1);

                var dx = y1 - x1;
                var dy = z2 - z1;

                var dr = Math.Sqrt((dx * dx) + (dy * dy));
                var discriminant = r * r * (dr * dr) - (d * d);

                if (discriminant < 0 || CompareTools.IsZero(discriminant, 1e-6, 1e-10))
                {
                    return false;
                }

                discriminant = Math.Sqrt(discriminant);

                // yDirection is the sign of dy, with dy equal to zero treated as negative; (x, x2)
                // and (y, y2) are the two crossing points as (Y, Z) pairs.
                int yDirection = dy < 0 || CompareTools.DoublesAreEqual(dy, 0, 1e-10) ? -1 : 1;

                var x = (d * dy + (yDirection * dx * discriminant)) / (dr * dr);
                var x2 = (-d * dx + (Math.Abs(dy) * discriminant)) / (dr * dr);

                var y = (d * dy - (yDirection * dx * discriminant)) / (dr * dr);
                var y2 = (-d * dx - (Math.Abs(dy) * discriminant)) / (dr * dr);

                Point p1Prime = new Point(x, x2);
                Point p2Prime = new Point(y, y2);
                Point middle = new Point(p0.Y, p0.Z);

                {
                    // middle is p0 in Y-Z. The crossing nearer to it is chosen when closer is set,
                    // otherwise the other one, and its angle about the axis is taken with Atan2(Z,
                    // Y).
                    Vector v1 = middle - p1Prime;
                    Vector v2 = middle - p2Prime;

                    double angle;
                    if (v1.Length > v2.Length)
                    {
                        if (closer)
                        {
                            angle = Math.Atan2(y2, y);
                        }
                        else
                        {
                            angle = Math.Atan2(x2, x);
                        }
                    }
                    else
                    {
                        if (closer)
                        {
                            angle = Math.Atan2(x2, x);
                        }
                        else
                        {
                            angle = Math.Atan2(y2, y);
                        }
                    }

                    // A negative angle is moved up by 2π so that it falls in the range [0, 2π).
                    if (angle < 0)
                    {
                        angle += 2 * Math.PI;
                    }

                    // The circle is split into equal sectors, one per face. Example: 8 faces give
                    // π/4 per sector; an angle of 1.0 rad gives 1.0 / 0.785 = 1.27, truncated to
                    // sector 1, so the face keyed 2 is used.
                    double secondRotationAngle = 2 * Math.PI / mainBeam.Faces.Count;

                    int numberOfProjectableRotations = (int)(angle / secondRotationAngle) % mainBeam.Faces.Count;

                    var intersectedPlate = mainBeam.Faces[numberOfProjectableRotations + 1];

                    // The returned plane is the face surface nearer the connected line's start
                    // point, and that face is the only associated plate.
                    intersectedPlane = GetCloserPlateSurface(intersectedPlate, ref connectedBeamStartPoint);
                    associatedPlates = new[] { intersectedPlate };
                    return true;
                }

            }

            // Other sections: the line is intersected with the virtual surfaces of the main beam's
            // circumscribed box.
            if (!infiniteBeam)
            {
                intersections = mainBeam.GetCircumscribedBox().GetVirtualSurfaceIntersections(connectedBeamStartPoint, connectedBeamDir);
            }
            else
            {
                // The enlarged box is a copy, so the main beam's own box is left unchanged.
                CircumscribedBox bigBox = new CircumscribedBox((CircumscribedBox)mainBeam.GetCircumscribedBox());
                bigBox.Enlarge(5); //To not be inifinite point at surfaces

                intersections = bigBox.GetVirtualSurfaceIntersections(
                    connectedBeamStartPoint,
                    connectedBeamDir);

                if (intersections == null)
                {
                    // Maybe line is in the same direction as beam box
                    Point3D leftPoint = connectedBeamBB.TopNW.ToMedia3DPoint();
                    Point3D rightPoint = connectedBeamBB.TopSE.ToMedia3DPoint();

                    // When the line through the start point misses, four points mixing coordinates
                    // of the TopNW and TopSE corners of the connected beam's box are tried in turn
                    // along the same direction, stopping at the first that yields intersections.
                    Point3D[] pointsToTest = new Point3D[4];
                    pointsToTest[0] = leftPoint;
                    pointsToTest[1] = leftPoint;
                    pointsToTest[1].Y = rightPoint.Y;
                    pointsToTest[2] = rightPoint;
                    pointsToTest[2].X = leftPoint.X;
                    pointsToTest[3] = leftPoint;
                    pointsToTest[3].Z = rightPoint.Z;

                    for (int i = 0; intersections == null && i < 4; i++)
                    {
                        intersections = bigBox.GetVirtualSurfaceIntersections(
                            pointsToTest[i],
                         connectedBeamDir);
                    }

                }

            }

            if (intersections == null)
            {
                intersectedPlane = null;
                associatedPlates = null;
                return false;
            }

            // The first intersected surface is used for closer and the last for farther; they
            // coincide when only one is returned.
            IVirtualSurface toCheck = null;
            if (closer)
            {
                toCheck = intersections[0];
            }
            else
            {
                toCheck = intersections.Last();
            }

            if (toCheck.GetIntersections().Length != 0)
            {
                // Only the first plate on the surface is measured, but all plates on it are
                // returned as associated.
                PlateSurface surfaceOne = toCheck.GetIntersections()[0].GetPlateOneSurface();
                PlateSurface surfaceTwo = toCheck.GetIntersections()[0].GetPlateTwoSurface();

                double distanceOne = Math.Abs(surfaceOne.DistanceTo(ref connectedBeamStartPoint));
                double distanceTwo = Math.Abs(surfaceTwo.DistanceTo(ref connectedBeamStartPoint));

                associatedPlates = toCheck.GetIntersections();
                // Swapping the distances flips the comparison below, so a farther request receives
                // the surface at the greater distance; equal distances give surface one either
                // way.
                if (!closer)
                {
                    (distanceOne, distanceTwo) = (distanceTwo, distanceOne);
                }

                if (distanceOne > distanceTwo)
                {
                    intersectedPlane = surfaceTwo;
                }
                else
                {
                    intersectedPlane = surfaceOne;
                }
            }
            else
            {
                associatedPlates = null;
                // With no plate on the surface, its origin and normal are in the main beam's local
                // system and are converted to global for the plane.
                intersectedPlane = new Plane3D(mainBeam.LCS.TransformToGlobal(toCheck.Origin), mainBeam.LCS.TransformToGlobal(toCheck.Normal));
            }

            return true;
        }

        /// <summary>
        /// Gets the plates surface which is closer to point
        /// </summary>
        /// <param name="plate">The plate containing plate surfaces</param>
        /// <param name="point">The point to calc</param>
        public static PlateSurface GetCloserPlateSurface(IPlate plate, ref Point3D point)
        {
            PlateSurface one = plate.GetPlateOneSurface();
            PlateSurface two = plate.GetPlateTwoSurface();

            double distanceOne = Math.Abs(one.DistanceTo(ref point));
            double distanceTwo = Math.Abs(two.DistanceTo(ref point));

            // Ties go to surface one.
            if (distanceOne > distanceTwo)
            {
                return two;
            }
            return one;
        }
        
        /// <summary>
        /// Gets the plates surface which is farther to point
        /// </summary>
        /// <param name="plate">The plate containing plate surfaces</param>
        /// <param name="point">The point to calc</param>
        public static PlateSurface GetFartherPlateSurface(IPlate plate, ref Point3D point)
        {
            PlateSurface one = plate.GetPlateOneSurface();
            PlateSurface two = plate.GetPlateTwoSurface();

            double distanceOne = Math.Abs(one.DistanceTo(ref point));
            double distanceTwo = Math.Abs(two.DistanceTo(ref point));

            // Ties also go to surface one, so for equal distances both helpers return the same
            // surface.
            if (distanceOne < distanceTwo)
            {
                return two;
            }
            return one;
        }

        /// <summary>
        /// Moves the local point of beam with inner plates and surfaces
        /// </summary>
        /// <param name="beam">The beam with point and inner geometry</param>
        /// <param name="vect">The vector for move</param>
        public static void Move(IConnectedBeam beam, Vector3D vect)
        {
            // The media vector is converted to the geometry library's vector type used by
            // GeomOperation.Move.
            GALVENO.Geometry3D.Vector3D translation = new GALVENO.Geometry3D.Vector3D(vect.X, vect.Y, vect.Z);

            foreach (IPlate plate in beam.Faces.Values)
            {
                // The centre is read from the plate LCS before the region moves, shifted by the
                // same vector, and used to reposition objects tied to the plate; the plate main
                // reference is then cleared.
                Point3D center = plate.LCS.Origin.ToMedia3DPoint();
                GeomOperation.Move(plate.Region, translation);
                center += vect;
                TransformTools.PositionPlateFreeObjects((Matrix44)plate.LCS, center);
                plate.SetPlateMain(null);
            }

            foreach (IWeld weld in beam.Surfaces.Values)
            {
                // Each weld's two lines are translated by the same vector.
                GeomOperation.Move(weld.Curves.FirstLine, translation);
                GeomOperation.Move(weld.Curves.SecondLine, translation);
            }

            GeomOperation.Move(beam.Axis, translation);
            // The origin is moved and then assigned back to the LCS.
            IPoint3D beamPoint = beam.LCS.Origin;
            GeomOperation.Move(beamPoint, translation);
            beam.LCS.Origin = beamPoint;
            TransformTools.PositionPointFreeObjects(beam.PointObjects, ref vect);

            // The output model is recomputed last, after all geometry is in its new place.
            beam.CalculateOutputModelBeam();
        }
    }
}
