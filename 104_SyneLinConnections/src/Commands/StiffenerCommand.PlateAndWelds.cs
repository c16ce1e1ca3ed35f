/*
 * Builds a stiffener plate for a connected beam and welds it to the plates of the beam's
 * connection. BuildStiffenerPlate can derive a 2D outline by offsetting a polygon taken from the
 * beam, then hands it to CreateStiffenerPlate. That method places the outline in a plane that cuts
 * the beam's center line, projects it onto that plane when the plane is tilted against the beam,
 * creates the plate and welds it to the connection plates. AddStiffenerWelds and GetWeldAngle are
 * separate helpers, one for a single edge weld and one for an in-plane angle.
 */
using GALVENO;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using ClipperLib;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
	public sealed partial class StiffenerCommand : ConnectionCommandBase
	{
		private static void AddStiffenerWelds(StiffenerGeometry geometry, IPlate stiffenerPlate, LineSegment3D edgeOfEmptyWeldOnStiffener, IPlate weldedToPlate)
		{
			// Nothing is welded when the weld type is NoWelds or when the target is a solid beam.
			if (geometry.Parameters.Weld.WeldType == WeldTypeCode.NoWelds
				|| (weldedToPlate is IConnectedBeam connectedBeam && connectedBeam.BeamType == BeamType.Solid))
			{
				return;
			}

			Point3D axisVectorEnd = edgeOfEmptyWeldOnStiffener.EndPoint.ToPoint3D();

			PlateSurface internalSurface = weldedToPlate.PlateSurface;
			// The translation runs from the edge's end point to the point aligned onto the target
			// plate surface along its normal, PlaneZ, so the weld line can be carried onto that
			// plate.
			Vector3D axis = (internalSurface.Align(axisVectorEnd, internalSurface.PlaneZ) - axisVectorEnd);

			IWeld weld = geometry.Model.Factory.CreateWeld(geometry.Context, weldedToPlate, stiffenerPlate, geometry.Parameters.Weld);
			WeldGeometry geom = WeldGeometry.Create();
			PolyLine3D weldLine = PolyLine3D.Create();
			weldLine.AddPoint(edgeOfEmptyWeldOnStiffener);
			// The original line stays on the stiffener edge as the weld base, and the translated
			// copy lies against the welded-to plate.
			PolyLine3D weldLineCopy = weldLine.Copy();
			weldLineCopy.Translate(axis);
			geom.SetPolyLine(weldLineCopy);
			geom.SetBasePolyLine(weldLine);
			weld.AddGeometry(geom);
		}

		private static double GetWeldAngle(IPlate plate, ref Vector3D plateRelativeAxisFrom, ref Vector3D plateRelativeAxisTo)
		{
			double angle;

			var plane = plate.PlateSurface;
			var from = (Vector3D)plane.Align((Point3D)plateRelativeAxisFrom, plane.PlaneZ);
			from.Normalize();
			var to = (Vector3D)plane.Align((Point3D)plateRelativeAxisTo, plane.PlaneZ);
			// A target direction that is zero after projection gives angle 0 rather than failing
			// in Normalize.
			if (to.Length.IsZero(1e-6))
			{
				return 0;
			}
			to.Normalize();

			from = plate.LocalSystem.ToLocal(from);
			to = plate.LocalSystem.ToLocal(to);
			// The second Atan2 measures the direction of (from.Y, -from.X), which is from turned
			// by -90 degrees. For from = (1,0) and to = (1,0) this gives 0 - (-PI/2) = PI/2.
			angle = Math.Atan2(to.Y, to.X) - Math.Atan2(-from.X, from.Y);

			// An exact quarter turn is flipped to the opposite sign, so the traced PI/2 above
			// returns -PI/2 and -PI/2 returns PI/2.
			if (angle.IsEqual(-Math.PI / 2, 1e-10))
			{
				angle += Math.PI;
			}
			else if (angle.IsEqual(Math.PI / 2, 1e-10))
			{
				angle -= Math.PI;
			}

			return angle;
		}

		/// <summary>
		///    Builds the stiffener plate described by the given context.
		/// </summary>
		/// <param name="stiffenerContext">The stiffener context.</param>
		/// <returns></returns>
		internal static IPlate BuildStiffenerPlate(StiffenerContext stiffenerContext)
		{
			IPlate firstPlate = stiffenerContext.Beam.Connection.GetPlates().FirstOrDefault();
			IPolyLine2D outline = null;

			PlateShapeCode shape = stiffenerContext.Parameters.Shape;
			if (shape == PlateShapeCode.OwnerShape)
			{
				IPolyLine2D polygon = CreateStiffenerPolygon(stiffenerContext.Beam).ToPolyLine2D();
				double weldOffset;
				// The weld offset is the first value of the first offset list, or 0 when no
				// offsets exist.
				if (!stiffenerContext.Parameters.Offsets.Any() || stiffenerContext.Parameters.Offsets[0].Count <= 0)
				{
					weldOffset = 0;
				}
				else
				{
					weldOffset = stiffenerContext.Parameters.Offsets[0][0].Value;
				}

				// The polygon grows by half the first plate's thickness plus the weld offset, with
				// mitred corners; thickness 10 and offset 2 give 7. For any shape other than
				// OwnerShape, outline stays null.
				outline = ClipperHelper.Offset(new ClipperSettings(5, 1e8, false), polygon, firstPlate.Thickness / 2 + weldOffset, JoinType.jtMiter, EndType.etClosedPolygon, 0, true, 5).FirstOrDefault();
			}

			return CreateStiffenerPlate(stiffenerContext.Context, stiffenerContext.Model, stiffenerContext.Parameters, stiffenerContext.Beam, stiffenerContext.Thickness, stiffenerContext.Material, outline);
		}

		/// <summary>
		///    Creates the stiffener plate.
		/// </summary>
		/// <param name="context">The context.</param>
		/// <param name="connection">The connection.</param>
		/// <param name="input">The stiffener parameters.</param>
		/// <param name="beam">The beam.</param>
		/// <param name="plateThickness">The plate thickness.</param>
		/// <param name="material">The material.</param>
		/// <param name="outline">The outline of the stiffener.</param>
		/// <returns></returns>
		/// <exception cref="CalculationException"></exception>
		internal static IPlate CreateStiffenerPlate(IScriptExecutionContext context, IConnectionModel connection, IStiffenerParam input, IConnectedBeam beam, double plateThickness, IMaterial material, IPolyLine2D outline)
		{
			// This object holds the beam and is applied to every weld created below.
			var weldState = new StiffenerContext2();
			weldState.Beam = beam;
			if (beam.IsConnectedBeam())
			{
				if (!beam.IsModifiable())
				{
					throw new CalculationException(CalculationError.BeamIsNotModifiable);
				}
			}
			Plane3D localPlnZ = ComputeStiffenerPlane(beam);
			ICollection<IPlate> plates = beam.Connection.GetPlates();
			StraightLine centerLine = beam.CenterLine;
			//to ensure the stiffener will be plce from transverse plate towards the beam
			var ortogonality = Vector3D.DotProduct(centerLine.Direction, localPlnZ.PlaneZ);
			// The normal is flipped when it points against the center line, so it always has a
			// non-negative component along the beam direction.
			if (ortogonality < 0)
			{
				localPlnZ.PlaneZ = localPlnZ.PlaneZ.Multiply(-1);
			}

			// The plane is shifted by half the plate thickness along that normal.
			localPlnZ = localPlnZ.Shift(plateThickness / 2);

			IMatrix44 linePlaneTrans = beam.GetTransformationMatrix();
			Matrix44 matrixToGlobal = linePlaneTrans.ToMatrix44();
			// The origin sits where the shifted plane meets the center line, and the axes are
			// first copied from the beam's transformation.
			matrixToGlobal.Origin = GeomOperation.Intersection(localPlnZ, ref centerLine).ToIPoint3D();
			matrixToGlobal.AxisX = linePlaneTrans.AxisX;
			matrixToGlobal.AxisY = linePlaneTrans.AxisY;
			matrixToGlobal.AxisZ = linePlaneTrans.AxisZ;

			IPolyLine3D stiffenerOutline = outline.ToPolyLine3D(matrixToGlobal);

			// If the plane is not perpendicular to the beam, the axes are rebuilt. Z becomes the
			// plane normal, Y is the beam's Y axis aligned onto the plane along the center line,
			// and X is Y × Z. Every outline point is then moved onto the plane along the center
			// line, and the segments are edited in place.
			if (!Math.Abs(ortogonality).IsEqual(1, 1e-10))
			{
				matrixToGlobal.AxisZ = localPlnZ.PlaneZ.ToGeometryVector();
				Point3D axisYOnPlane = localPlnZ.Align(linePlaneTrans.AxisY.ToPoint3D(), centerLine.Direction);
				GALVENO.Geometry3D.Vector3D axis = GeomOperation.Subtract(axisYOnPlane.ToIPoint3D(), matrixToGlobal.Origin);
				matrixToGlobal.AxisY = axis.GetNormalized();
				axis = GeomOperation.CrossProduct(matrixToGlobal.AxisY, matrixToGlobal.AxisZ);
				matrixToGlobal.AxisX = axis.GetNormalized();

				foreach (ISegment3D segment in stiffenerOutline.Segments)
				{
					IPoint3D start = localPlnZ.Align(segment.StartPoint.ToPoint3D(), centerLine.Direction).ToIPoint3D();
					segment.StartPoint.X = start.X;
					segment.StartPoint.Y = start.Y;
					segment.StartPoint.Z = start.Z;

					IPoint3D end = localPlnZ.Align(segment.EndPoint.ToPoint3D(), centerLine.Direction).ToIPoint3D();
					segment.EndPoint.X = end.X;
					segment.EndPoint.Y = end.Y;
					segment.EndPoint.Z = end.Z;
				}
			}

			IPlate stiffenerPlate = connection.Factory.CreatePlate(context);
			stiffenerPlate.SetStiffenerParam(input);
			stiffenerPlate.SetPlateUsage(ConnectionPartType.Stiffener);
			stiffenerPlate.SetLocalBase(matrixToGlobal);
			stiffenerPlate.SetThickness(plateThickness);
			stiffenerPlate.SetMaterial(material);
			stiffenerPlate.Geometry.SetOutline(stiffenerOutline);

			// Each plate fetched before the stiffener was created gets a weld, unless the weld
			// type is NoWelds.
			foreach (IPlate weldedToPlate in plates)
			{
				if (input.Weld.WeldType != WeldTypeCode.NoWelds)
				{
					WeldTools.AddWeldBetweenPlate(context, connection, weldedToPlate, stiffenerPlate, input.Weld, null, false)
							.ForEach(weldState.ApplyToWeld);
				}
			}

			return stiffenerPlate;
		}
	}
}
