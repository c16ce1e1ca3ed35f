using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using System;
using System.Windows;
using System.Windows.Media.Media3D;
using GALVENO.Geometry2D.Shapes.Steel;
using CI.Math;

namespace SyneLin.Connections.Commands
{
    public sealed partial class GussetCommand3 : ConnectionCommandBase
    {
        /// <summary>
        /// Finds the points where the outer face plane of a plate cuts the circular hollow section of the beam
        /// </summary>
        /// <param name="beam">The beam with the circular hollow section</param>
        /// <param name="plateOuterFacePlane">The plane of the outer face of the plate</param>
        /// <param name="cutParam">The parameters of the cut</param>
        /// <param name="startPlateOrder">The index of the wall segment at the start angle</param>
        /// <param name="endPlateOrder">The index of the wall segment at the end angle</param>
        /// <param name="beamRotationStart">The angle of the first intersection point in the beam's local system</param>
        /// <param name="beamRotationEnd">The angle of the second intersection point in the beam's local system</param>
        /// <returns>True if the plane cuts the section</returns>
		internal static bool TryGetIntersectionAngles(IConnectedBeam beam, Plane3D plateOuterFacePlane, ICutCommandParam cutParam, out int startPlateOrder, out int endPlateOrder, out double beamRotationStart, out double beamRotationEnd)
		{
			// Outputs are set first so every false return still leaves both segment numbers at -1
			// and both angles at zero.
			startPlateOrder = -1;
			endPlateOrder = -1;
			beamRotationStart = 0;
			beamRotationEnd = 0;

			CssSteelCircularHollow crossSection = beam.ConnectedMember.CrossSection.Components[0].Geometry as CssSteelCircularHollow;

			StraightLine centerline = beam.Centerline;

			Point3D point = default(Point3D);
			Vector3D direction = default(Vector3D);

			Plane3D beamCutPlane = new Plane3D(GeomOperation.Intersect(GeomOperation.GetCuttingPlane(cutParam.Cutting, cutParam.Offset), ref centerline), beam.LocalCoordinateSystem.AxisX.ToVector3D());

			if (GeomOperation.IntersectPlanes(beamCutPlane, plateOuterFacePlane, ref point, ref direction))
			{
				// intersection line of both planes in the local coordinate system of the beam
				Point3D lineStart = beam.LocalCoordinateSystem.TransformToLCS(point);
				Vector3D lineDirection = beam.LocalCoordinateSystem.TransformToLCS(direction);
				Point3D lineEnd = lineStart + lineDirection;

				double r = crossSection.Radius;

				double x1 = lineStart.Y;
				double x2 = lineEnd.Y;
				double y1 = lineStart.Z;
				double y2 = lineEnd.Z;

				double det = x1 * y2 - x2 * y1;
				double dx = x2 - x1;
				double dy = y2 - y1;
				double dr = Math.Sqrt(dx * dx + dy * dy);
				// Standard line-circle test for a circle of radius r centred on the beam axis: a
				// positive value means two crossings, zero a tangent, negative no contact.
				double discriminant = r * r * dr * dr - det * det;

				// intersection of the line with the circle
				if (!discriminant.IsLesserOrEqual(MicroTolerance, 1e-10))
				{
					discriminant = Math.Sqrt(discriminant);

					// Sign of dy taken with tolerance so a line almost parallel to local Y still
					// gets a consistent pair of roots.
					double sign = dy.IsLesser(0, 1e-10) ? -1 : 1;

					double ax = (det * dy + sign * dx * discriminant) / (dr * dr);
					double ay = (-det * dx + Math.Abs(dy) * discriminant) / (dr * dr);
					double bx = (det * dy - sign * dx * discriminant) / (dr * dr);
					double by = (-det * dx - Math.Abs(dy) * discriminant) / (dr * dr);

					Point ip = new Point(ax, ay);
					Point ip1 = new Point(bx, by);
					Point ip0 = new Point(lineStart.Y, lineStart.Z);

					Vector o = ip0 - ip;
					double distance = o.Length;
					o = ip0 - ip1;

					// The crossing nearer the line start becomes the start angle, giving a stable
					// start/end order.
					if (distance > o.Length)
					{
						beamRotationStart = Math.Atan2(by, bx);
						beamRotationEnd = Math.Atan2(ay, ax);
					}
					else
					{
						beamRotationStart = Math.Atan2(ay, ax);
						beamRotationEnd = Math.Atan2(by, bx);
					}

					// Atan2 yields (-pi, pi]; shifting negatives by 2*pi keeps angles in [0, 2*pi)
					// so segment numbers are never negative.
					if (beamRotationStart.IsLesser(0, 1e-10))
					{
						beamRotationStart = 2 * Math.PI + beamRotationStart;
					}

					if (beamRotationEnd.IsLesser(0, 1e-10))
					{
						beamRotationEnd = 2 * Math.PI + beamRotationEnd;
					}

					double segmentCount = beam.Profile.SegmentCount;

					double segmentAngle = 2 * Math.PI / segmentCount;

					// Example: with 16 segments each spans pi/8, so an angle of 1.0 rad falls on
					// segment 2.
					startPlateOrder = (int)Math.Floor(beamRotationStart / segmentAngle);
					endPlateOrder = (int)Math.Floor(beamRotationEnd / segmentAngle);

					return true;
				}
			}

			return false;
		}

    }
}
