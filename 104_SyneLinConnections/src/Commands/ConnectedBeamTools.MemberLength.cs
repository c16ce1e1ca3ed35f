/*
 * Changes a connected beam's length by moving the end points of its first center-line segment and
 * carrying the plate outlines and weld geometry at those ends along with them. SetMemberLength
 * builds a pair of parallel planes for each end it moves: one through the current end point and
 * one through the new end point, both normal to the beam axis. The helper methods find plate
 * segments and weld points that lie on the old plane, within 0.001, and move them along the axis
 * onto the new plane. A non-extreme beam moves only its end point, while an extreme beam is
 * re-centred on its origin and moves both ends.
 */
using System;
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using System.Windows.Media.Media3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
	/// <summary>
	/// Contains tools for changing geometry of a connected beam
	/// </summary>
	public static partial class ConnectedBeamTools
	{
		/// <summary>
		/// Sets the new length of beam. It modifies the plate and weld locations.
		/// </summary>		
		public static void SetMemberLength(IConnectedBeam beam, double newLength)
		{
			// The axis is read once here, and the non-extreme branch reverses it before use.
			var axis = beam.Axis.Direction;
			var coordSys = beam.CoordinateSystem;

			if (!beam.IsExtreme)
			{
				// Example: with axis (1,0,0), the reversed axis is (-1,0,0), and newLength 4 gives
				// topPoint = coordinate-system origin + (-4,0,0).
				axis = Vector3D.Multiply(-1, axis);
				var topPoint = coordSys.Origin.ToPoint3D() + Vector3D.Multiply(newLength, axis);
				// Despite the names, top is the old end plane and bottom is the new one, so points
				// found on top are projected onto bottom.
				var top = Plane3D.ConstructPlaneByNormalVector(beam.CenterLine[0].EndPoint.ToPoint3D(), axis);
				var bottom = Plane3D.ConstructPlaneByNormalVector(topPoint, axis);

				// The end point is overwritten only after the top plane has been built from its
				// old position.
				beam.CenterLine[0].EndPoint.SetCoordinates(topPoint.X, topPoint.Y, topPoint.Z);

				foreach (var item in beam.Plates)
				{
					ProjectPlateWelds(axis, top, bottom, item.Value);
				}

				// The name aside, newRootPoint is only the axis direction, used as the projection
				// direction for weld points.
				var newRootPoint = axis;

				foreach (var weld in beam.Welds)
				{
					var i = weld.Value;

					ProjectWeldGeometry(top, bottom, newRootPoint, i.WeldGeometryP);
					ProjectWeldGeometry(top, bottom, newRootPoint, i.WeldGeometryM);
				}
			}
			else
			{
				// Example: with origin (0,0,0), axis (1,0,0) and newLength 4, the new end is
				// (2,0,0) and the new start, below, is (-2,0,0).
				var endPoint = beam.Origin.ToPoint3D() + Vector3D.Multiply(0.5 * newLength, axis);
				var top_end = Plane3D.ConstructPlaneByNormalVector(beam.CenterLine[0].EndPoint.ToPoint3D(), axis);
				var bottom_end = Plane3D.ConstructPlaneByNormalVector(endPoint, axis);

				beam.CenterLine[0].EndPoint.SetCoordinates(endPoint.X, endPoint.Y, endPoint.Z);

				var startPoint = beam.Origin.ToPoint3D() - Vector3D.Multiply(0.5 * newLength, axis);
				// As with the end, the start plane is taken from the old start point before it is
				// overwritten.
				var top_start = Plane3D.ConstructPlaneByNormalVector(beam.CenterLine[0].StartPoint.ToPoint3D(), axis);
				var bottom_start = Plane3D.ConstructPlaneByNormalVector(startPoint, axis);

				beam.CenterLine[0].StartPoint.SetCoordinates(startPoint.X, startPoint.Y, startPoint.Z);

				foreach (var item in beam.Plates)
				{
					// The start planes are passed first and the end planes second, and the helper
					// tests the end plane first.
					ProjectPlateWelds(axis, top_start, bottom_start, top_end, bottom_end, item.Value);
				}

				var newRootPoint = axis;

				foreach (var weld in beam.Welds)
				{
					var i = weld.Value;

					// Both weld geometries, P and M, are projected against the end planes and then
					// the start planes, so points at either end follow the beam.
					ProjectWeldGeometry(top_end, bottom_end, newRootPoint, i.WeldGeometryP);
					ProjectWeldGeometry(top_start, bottom_start, newRootPoint, i.WeldGeometryP);

					ProjectWeldGeometry(top_end, bottom_end, newRootPoint, i.WeldGeometryM);
					ProjectWeldGeometry(top_start, bottom_start, newRootPoint, i.WeldGeometryM);
				}
			}
		}

		private static void ProjectPlateWelds(Vector3D z, Plane3D top, Plane3D bottom, IPlate plate)
		{
			IntersectPolyLineSegments(z, top, bottom, plate.TopGeometry.Outline);
			IntersectPolyLineSegments(z, top, bottom, plate.BottomGeometry.Outline);
		}

		private static void ProjectPlateWelds(Vector3D z, Plane3D top1, Plane3D bottom1, Plane3D top2, Plane3D bottom2, IPlate plate)
		{
			IntersectPolyLineSegments(z, top1, bottom1, top2, bottom2, plate.TopGeometry.Outline);
			IntersectPolyLineSegments(z, top1, bottom1, top2, bottom2, plate.BottomGeometry.Outline);
		}

		/// <summary>
		/// A segment moves only when both of its points lie within 0.001 of the top plane, so a
		/// segment touching that plane at one point is left unchanged. Each point is moved by
		/// intersecting a line through it, along normal, with the bottom plane.
		/// </summary>
		private static void IntersectPolyLineSegments(Vector3D normal, Plane3D top, Plane3D bottom, IPolyLine3D polyLine)
		{
			foreach (var seg in polyLine.Segments)
			{
				if (Math.Abs(top.SignedDistanceTo(seg.StartPoint)) < 0.001 && Math.Abs(top.SignedDistanceTo(seg.EndPoint)) < 0.001)
				{
					var start = seg.StartPoint.ToPoint3D();
					var startLine = new StraightLine(ref start, ref normal);
					var newStart = bottom.IntersectionWith(ref startLine);
					var end = seg.EndPoint.ToPoint3D();
					var endLine = new StraightLine(ref end, ref normal);
					var newEnd = bottom.IntersectionWith(ref endLine);
					seg.StartPoint.SetCoordinates(newStart.X, newStart.Y, newStart.Z);
					seg.EndPoint.SetCoordinates(newEnd.X, newEnd.Y, newEnd.Z);
				}
			}
		}

		private static void IntersectPolyLineSegments(Vector3D normal, Plane3D top1, Plane3D bottom1, Plane3D top2, Plane3D bottom2, IPolyLine3D polyLine)
		{
			foreach (var seg in polyLine.Segments)
			{
				// Because of the else, a segment lying on both old planes is moved only to the new
				// end plane.
				if (Math.Abs(top2.SignedDistanceTo(seg.StartPoint)) < 0.001 && Math.Abs(top2.SignedDistanceTo(seg.EndPoint)) < 0.001)
				{
					var start = seg.StartPoint.ToPoint3D();
					var startLine = new StraightLine(ref start, ref normal);
					var newStart = bottom2.IntersectionWith(ref startLine);
					var end = seg.EndPoint.ToPoint3D();
					var endLine = new StraightLine(ref end, ref normal);
					var newEnd = bottom2.IntersectionWith(ref endLine);
					seg.StartPoint.SetCoordinates(newStart.X, newStart.Y, newStart.Z);
					seg.EndPoint.SetCoordinates(newEnd.X, newEnd.Y, newEnd.Z);
				}
				else if (Math.Abs(top1.SignedDistanceTo(seg.StartPoint)) < 0.001 && Math.Abs(top1.SignedDistanceTo(seg.EndPoint)) < 0.001)
				{
					var start = seg.StartPoint.ToPoint3D();
					var startLine = new StraightLine(ref start, ref normal);
					var newStart = bottom1.IntersectionWith(ref startLine);
					var end = seg.EndPoint.ToPoint3D();
					var endLine = new StraightLine(ref end, ref normal);
					var newEnd = bottom1.IntersectionWith(ref endLine);
					seg.StartPoint.SetCoordinates(newStart.X, newStart.Y, newStart.Z);
					seg.EndPoint.SetCoordinates(newEnd.X, newEnd.Y, newEnd.Z);
				}
			}
		}

		/// <summary>
		/// Intersects all polylines in weld geometry with plane and sets the points
		/// </summary>
		/// <param name="top"></param>
		/// <param name="bottom"></param>
		/// <param name="normal"></param>
		/// <param name="weld"></param>
		private static void ProjectWeldGeometry(Plane3D top, Plane3D bottom, Vector3D normal, IWeldGeometry weld)
		{
			var polyLines = weld.AreaGeometry;
			ProjectPolyLinePoints(top, bottom, normal, polyLines);
			var polylines2 = weld.AxisGeometry;
			ProjectPolyLinePoints(top, bottom, normal, polylines2);
		}

		/// <summary>
		/// The first segment contributes its start point and every segment contributes its end
		/// point, so each segment's start point after the first is never tested.
		/// </summary>
		private static void ProjectPolyLinePoints(Plane3D top, Plane3D bottom, Vector3D normal, IPolyLine3D polylines)
		{
			for (int i = 0; i < polylines.Length; i++)
			{
				var seg = polylines[i];
				if (i == 0)
				{
					var p1 = seg.StartPoint;
					ProjectPointIfOnPlane(top, bottom, normal, p1);
				}
				var p3 = seg.EndPoint;
				ProjectPointIfOnPlane(top, bottom, normal, p3);
			}
		}

		/// <summary>
		/// A point off the top plane is left unchanged; a point on it is moved along normal to
		/// where that line meets the bottom plane.
		/// </summary>
		private static void ProjectPointIfOnPlane(Plane3D top, Plane3D bottom, Vector3D normal, IPoint3D p)
		{
			//leží na horním plášti
			if (Math.Abs(top.SignedDistanceTo(p)) < 0.001)
			{
				var p1 = p.ToPoint3D();
				var l = new StraightLine(ref p1, ref normal);
				var p2 = bottom.IntersectionWith(ref l);
				p.SetCoordinates(p2.X, p2.Y, p2.Z);
			}
		}
	}
}
