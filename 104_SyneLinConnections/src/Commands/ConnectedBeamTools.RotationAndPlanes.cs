/*
 * Rotates a connected beam's base plates, welds and local coordinate system about the beam's local
 * X axis or about a given axis, and locates planes along the beam from its plate geometry. Each
 * rotation moves geometry into the beam's local system, applies a local rotation, and moves it
 * back to global coordinates. The beam's local matrix is changed only after every plate and weld
 * has been moved, so each round trip uses the same frame. The plane helpers use the beam's first
 * position segment as the direction and choose endpoints or plates by distance.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Connection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
	public static partial class ConnectedBeamTools
	{
        /// <summary>
        /// Rotates about the beam's local X axis. An angle within 1e-10 of zero returns at once and
        /// changes nothing. This overload does not move beam.Position and does not call
        /// RegenerateModel.
        /// </summary>
        public static void Rotate(IConnectedBeam beam, double angle)
        {
            if (angle.ApproxEquals(0, 1e-10))
                return;

            // Read once and reused for every LCS/GCS round trip below, so it must not change until
            // all plates and welds have been moved.
            IMatrix44 rotationMatrix = beam.GetMatrixMoveOnLCS();
            Matrix44 beamRotationMatrix = new Matrix44();

            // The rotation is built around local X because the geometry is expressed in local
            // coordinates when it is applied.
            beamRotationMatrix.Rotate(angle, Axis.X);

            foreach (var plate in beam.GetBasePlate().GetAllPlates())
            {
                // Local, rotate, global: the three steps must run in this order. Skipping the
                // first or last step would rotate the geometry about the global axes instead.
                GeomOperation.TransformToLCS(rotationMatrix, plate.GetMember3D());
                GeomOperation.TransformToLCS(beamRotationMatrix, plate.GetMember3D());
                GeomOperation.TransformToGCS(rotationMatrix, plate.GetMember3D());

                // The plate's orientation is turned by the negated angle, the same sign used for
                // the beam's matrix at the end. The origin is moved separately through the same
                // three-step round trip.
                plate.Position.Rotate(-angle, rotationMatrix.AxisX);

                plate.Position.Origin = rotationMatrix.TransformToLCS(plate.Position.Origin);
                plate.Position.Origin = beamRotationMatrix.TransformToLCS(plate.Position.Origin);
                plate.Position.Origin = rotationMatrix.TransformToGCS(plate.Position.Origin);

                // Cleared because the stored plate plane no longer matches the rotated plate.
                plate.PlaneStrain = null;
            }

            foreach (var weld in beam.GetWeldGroup().GetAllWelds())
            {
                GeomOperation.TransformToLCS(rotationMatrix, weld.Geometry.Axis);
                GeomOperation.TransformToLCS(beamRotationMatrix, weld.Geometry.Axis);
                GeomOperation.TransformToGCS(rotationMatrix, weld.Geometry.Axis);

                GeomOperation.TransformToLCS(rotationMatrix, weld.Geometry.Edge);
                GeomOperation.TransformToLCS(beamRotationMatrix, weld.Geometry.Edge);
                GeomOperation.TransformToGCS(rotationMatrix, weld.Geometry.Edge);
            }

            // Runs last on purpose. Rotating the matrix earlier would make the loops above leave
            // and re-enter local coordinates through different frames.
            rotationMatrix.Rotate(-angle, rotationMatrix.AxisX);
        }

        /// <summary>
        /// Rotates about an axis given in global coordinates. Unlike the X-axis overload, it also
        /// moves the beam's own position and regenerates the beam model afterwards.
        /// </summary>
        public static void Rotate(IConnectedBeam beam, double angle, GALVENO.Geometry3D.Vector3D axis)
        {
            if (angle.ApproxEquals(0, 1e-10))
                return;

            IMatrix44 rotationMatrix = beam.GetMatrixMoveOnLCS();
            // The axis is converted to local coordinates because beamRotationMatrix is applied
            // while the geometry is in the local system. The plate orientation and the final
            // matrix rotation still use the global axis.
            GALVENO.Geometry3D.Vector3D axisTrans = rotationMatrix.TransformToLCS(axis);

            Matrix44 beamRotationMatrix = new Matrix44();

            beamRotationMatrix.Rotate(angle, axisTrans);

            // The beam's position goes through the same local, rotate, global round trip as the
            // plates and welds.
            GeomOperation.TransformToLCS(rotationMatrix, beam.Position);
            GeomOperation.TransformToLCS(beamRotationMatrix, beam.Position);
            GeomOperation.TransformToGCS(rotationMatrix, beam.Position);

            foreach (var plate in beam.GetBasePlate().GetAllPlates())
            {
                GeomOperation.TransformToLCS(rotationMatrix, plate.GetMember3D());
                GeomOperation.TransformToLCS(beamRotationMatrix, plate.GetMember3D());
                GeomOperation.TransformToGCS(rotationMatrix, plate.GetMember3D());

                plate.Position.Rotate(-angle, axis);

                plate.Position.Origin = rotationMatrix.TransformToLCS(plate.Position.Origin);
                plate.Position.Origin = beamRotationMatrix.TransformToLCS(plate.Position.Origin);
                plate.Position.Origin = rotationMatrix.TransformToGCS(plate.Position.Origin);

                plate.PlaneStrain = null;
            }

            foreach (var weld in beam.GetWeldGroup().GetAllWelds())
            {
                GeomOperation.TransformToLCS(rotationMatrix, weld.Geometry.Axis);
                GeomOperation.TransformToLCS(beamRotationMatrix, weld.Geometry.Axis);
                GeomOperation.TransformToGCS(rotationMatrix, weld.Geometry.Axis);

                GeomOperation.TransformToLCS(rotationMatrix, weld.Geometry.Edge);
                GeomOperation.TransformToLCS(beamRotationMatrix, weld.Geometry.Edge);
                GeomOperation.TransformToGCS(rotationMatrix, weld.Geometry.Edge);
            }

            // Done only after all geometry has been moved, for the same reason as in the X-axis
            // overload.
            rotationMatrix.Rotate(-angle, axis);

            (beam as ConnectedBeam).RegenerateModel();
        }

        /// <summary>
        /// Returns one segment per plate, in plate order, each passed through ChangeId. An empty
        /// input gives an empty list.
        /// </summary>
        public static List<ISegment3D> GetAllSegments(IEnumerable<IPlate> plates)
        {
            List<ISegment3D> segments = new List<ISegment3D>();
            foreach (var plate in plates)
            {
                segments.Add(plate.GetMember3D().Segment.ChangeId());
            }
            return segments;
        }

        /// <summary>
        /// The direction comes from the first position segment, which is cast to a line segment.
        /// The result is a plane with that direction through the plate-segment endpoint nearest to
        /// the plane at point.
        /// </summary>
        public static Plane3D GetPlaneAtClosestPoint(IConnectedBeam member, Point3D point)
        {
            var axisSegment = (ILineSegment3D)member.Position[0];
            var segments = GetAllSegments(member.GetBasePlate().GetAllPlates());

            var dir = axisSegment.Vector();
            Plane3D planeMid = point.MakePlane(dir);

            // This picks a segment. The endpoint comparison below then picks which of its two ends
            // sets the returned plane.
            var segmentIntersection = segments.ClosestTo(planeMid);

            var p1Dist = planeMid.DistanceToPlane(segmentIntersection.P1());
            var p2Dist = planeMid.DistanceToPlane(segmentIntersection.P2());

            IPoint3D possibleClosestPoint = null;

            // Distances are compared by magnitude, so the side of the plane does not matter. For
            // example, distances -3 and 5 choose P1, and a tie chooses P2.
            if (Math.Abs(p1Dist) < Math.Abs(p2Dist))
            {
                possibleClosestPoint = segmentIntersection.P1();
            }
            else
            {
                possibleClosestPoint = segmentIntersection.P2();
            }

            return possibleClosestPoint.ToPoint3D().MakePlane(dir);
        }

        /// <summary>
        /// The counterpart of GetPlaneAtClosestPoint. It takes the furthest segment and the
        /// endpoint with the larger absolute distance.
        /// </summary>
        public static Plane3D GetPlaneAtFurthermostPoint(IConnectedBeam member, Point3D point)
        {
            var axisSegment = (ILineSegment3D)member.Position[0];
            var segments = GetAllSegments(member.GetBasePlate().GetAllPlates());

            var dir = axisSegment.Vector();
            Plane3D planeMid = point.MakePlane(dir);

            var segmentIntersection = segments.FurthestTo(planeMid);

            var p1Dist = planeMid.DistanceToPlane(segmentIntersection.P1());
            var p2Dist = planeMid.DistanceToPlane(segmentIntersection.P2());

            IPoint3D possibleClosestPoint = null;

            // With distances -3 and 5, P2 is chosen because 5 > 3. Equal magnitudes also fall to
            // P2.
            if (Math.Abs(p1Dist) > Math.Abs(p2Dist))
            {
                possibleClosestPoint = segmentIntersection.P1();
            }
            else
            {
                possibleClosestPoint = segmentIntersection.P2();
            }

            return possibleClosestPoint.ToPoint3D().MakePlane(dir);
        }

        /// <summary>
        /// Returns the control plane of the nearest non-auxiliary plate hit along rayDir.
        /// relatedPlates always holds exactly that one plate. Throws CantFindControlPlanesException
        /// when no plate qualifies.
        /// </summary>
        public static Plane3D GetClosestIntersectedPlate(Point3D pointOnRay, Vector3D rayDir, IConnectedBeam beam, Plane3D referencePlane, out ICollection<IPlate> relatedPlates, bool orientedDirOnly = false)
        {
            // Distances are measured from this projected point, not from pointOnRay itself.
            var planePointOnRay = referencePlane.ProjectPoint(pointOnRay, rayDir);

            List<(double, IPlate)> measuredPlates = new List<(double, IPlate)>();

            foreach (var plate in beam.GetBasePlate().GetAllPlates())
            {
                if (plate.Layer != PlateLayer.Auxiliary)
                {
                    var plate3D = plate.Plane;

                    Point3D projectedPoint = plate3D.ProjectPoint(planePointOnRay, rayDir);

                    // A NaN X coordinate marks a projection that found no point on the plate
                    // plane, so that plate is skipped.
                    if (!double.IsNaN(projectedPoint.X))
                    {
                        if (orientedDirOnly)
                        {
                            // With orientedDirOnly, plates lying against the ray direction
                            // (negative dot product) are ignored.
                            if (Vector3D.DotProduct(projectedPoint - planePointOnRay, rayDir) < 0)
                                continue;
                        }

                        var distance = projectedPoint - planePointOnRay;
                        double length = distance.Length;
                        measuredPlates.Add((length, plate));
                    }
                }
            }

            if (measuredPlates.Count < 1)
            {
                throw new CantFindControlPlanesException(string.Format(Resources.CantFindControlPlanes, beam.GetUniqueId()));
            }

            // Sorted ascending by distance so that index 0 is the nearest plate. List.Sort is
            // unstable, so it is unspecified which of several equally distant plates wins.
            measuredPlates.Sort((x, y) => x.Item1.CompareTo(y.Item1));

            relatedPlates = new[] { measuredPlates[0].Item2 };

            // planePointOnRay is passed by ref, so GetControlPlane may change it.
            return measuredPlates[0].Item2.GetControlPlane(ref planePointOnRay);
        }
	}
}
