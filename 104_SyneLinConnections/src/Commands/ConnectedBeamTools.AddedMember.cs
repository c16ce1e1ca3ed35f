/*
 * Converts added-member outlines, given as profile polylines, into geometry for the connection
 * model, either as a connected beam whose center line follows the outline or as a connected beam
 * made of one end plate. CreateBySinglePlate uses CreatePlate to build that plate, and CreatePlate
 * relies on ToPolyLine3D for its outer and inner outlines. ToPolyLine3D turns segment point arrays
 * into line and arc segments in the z = 0 plane. It returns null for outlines with two or fewer
 * segments, and CreatePlate then skips that outline.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Geometry2D;
using SyneLin.Connections.Model;
using SyneLin.GeometricItems;
using MediaPoint3D = System.Windows.Media.Media3D.Point3D;
using Point = System.Windows.Point;

namespace SyneLin.Connections.Commands
{
	/// <summary>
	/// Helper class for Connected beams
	/// </summary>
	public static partial class ConnectedBeamTools
	{
		internal static IConnectedBeam CreateByCenterLine(IScriptExecutionContext context, IConnectionModel model, IBeamProperties beamProperties, IAddedMemberParam addedMemberParam, ICrossSection css)
		{
			CssCenterLine fixedCenterLine = CssCenterLine.CreateCenterLine();
			IPolyLine2D polyLine = PolyLine2D.CreatePolyLine(addedMemberParam.AddedMemberGeometry.Outer, 10d, true);
			IdaComPoint2D lastPoint = polyLine.StartPoint;
			// Each segment becomes its own one-segment polyline that starts where the previous one
			// ended, so the center-line segments stay joined end to end.
			foreach (ISegment2D item in polyLine.Segments)
			{
				PolyLine2D segmentPolyLine = new PolyLine2D
				{
					StartX = lastPoint.X,
					StartY = lastPoint.Y
				};
				segmentPolyLine.Segments.Add(item);

				CenterLineSegment newSegm = new CenterLineSegment
				{
					RadiusChamfer = 0.0001,
					Type = CenterLineSegmentType.Straight,
					Polyline2D = segmentPolyLine
				};
				fixedCenterLine.Segments.Add(newSegm);

				lastPoint = item.EndPoint;
			}

			// The "as" cast yields null if the added beam is not a ConnectedBeam.
			return ConnectedBeam.AddConnectedBeamToModel(context, model, fixedCenterLine, beamProperties, css, false, false) as ConnectedBeam;
		}

		public static IConnectedBeam CreateBySinglePlate(IScriptExecutionContext context, IConnectionModel model, ICssCenterLine centerLine, IBeamProperties beamProperties, ICrossSection css, IAddedMemberParam addedMemberParam)
		{
			IConnectedBeam cb = model.Factory.CreateConnectedBeam(context);

			cb.BeamProperties = beamProperties;

			IMaterial material = GetMaterial(context, beamProperties, css);

			IPlate plate = CreatePlate(context, addedMemberParam, model);
			// The first 12 values are read as an origin (0–2) followed by three axis vectors (3–5,
			// 6–8, 9–11).
			double[] matrix44data = addedMemberParam.TransformationMatrix.ToArray();
			Matrix44 matrix44 = Matrix44.Create(new MediaPoint3D(matrix44data[0], matrix44data[1], matrix44data[2]),
												new Vector3D(matrix44data[3], matrix44data[4], matrix44data[5]),
												new Vector3D(matrix44data[6], matrix44data[7], matrix44data[8]),
												new Vector3D(matrix44data[9], matrix44data[10], matrix44data[11]));

			plate.ConnectionPartType = ConnectionPartType.EndPlate;
			plate.Label = addedMemberParam.Label;
			plate.Material = material;
			// The plate gets the identity matrix, so its outline stays in the beam's local
			// coordinates and only the beam matrix places it globally.
			plate.Matrix = Matrix44.Create(new MediaPoint3D(0, 0, 0), new Vector3D(1, 0, 0), new Vector3D(0, 1, 0), new Vector3D(0, 0, 1));

			cb.Matrix = matrix44;
			cb.Origin = matrix44.Origin;
			cb.Plates.Add(1, plate);

			// The plate is registered under the first center-line segment, so the center line must
			// have at least one segment or First() throws.
			var centerLinePlates = new Dictionary<ICssCenterLineSegment, Plates>(centerLine.Segments.Count);

			if (!centerLinePlates.TryGetValue(centerLine.Segments.First(), out Plates plates))
			{
				plates = new Plates();
				plates.Add(plate);
				centerLinePlates.Add(centerLine.Segments.First(), plates);

			}
			else
			{
				plates.Add(plate);
			}

			// The box is built from the plate outline in local coordinates, before any
			// transformation is applied.
			BoundingBox3D bb = BoundingBox3D.Create();
			bb.Add(plate.Region.Outline);

			var circumscribedBox = ConnectedBeam.GetCircumscribedBox(cb, 0, addedMemberParam.BaseCrossSection, centerLinePlates, null);

			cb.CircumscribedBox = circumscribedBox;
			// All eight local corners are moved into global space before they widen the box.
			foreach (double cornerX in new[] { bb.MinimalPoint.X, bb.MaximalPoint.X })
			{
				foreach (double cornerY in new[] { bb.MinimalPoint.Y, bb.MaximalPoint.Y })
				{
					foreach (double cornerZ in new[] { bb.MinimalPoint.Z, bb.MaximalPoint.Z })
					{
						circumscribedBox.AddPoint(matrix44.Transform(Point3D.Create(cornerX, cornerY, cornerZ)));
					}
				}
			}

			PolyLine3D ap = PolyLine3D.Create();
			// The axis runs along local X from the plate's minimal to maximal X at y = z = 0, then
			// is mapped to global space.
			LineSegment3D axisSegment = LineSegment3D.Create(matrix44.Multiply(Point3D.Create(bb.MinimalPoint.X, 0d, 0d)),
															  matrix44.Multiply(Point3D.Create(bb.MaximalPoint.X, 0d, 0d)));
			ap.AddSegment(axisSegment);

			cb.AxisLine = ap;

			return cb;
		}
		/// <summary>
		/// Create added member plate as a merged profile geometry. Plates could contain inner holes.
		/// </summary>
		/// <param name="context">Script execution context</param>
		/// <param name="addedMemberParam">Added member parameters</param>
		/// <param name="model">Connection model</param>
		/// <param name="createLocalGeometry">Set true for creating the plate by the connection model, otherwise a standalone plate is created</param>
		/// <param name="localMatrix">Matrix applied to the profile geometry, if given</param>
		/// <returns>Merged profile geometry of the added member plate</returns>
		internal static IPlate CreatePlate(IScriptExecutionContext context, IAddedMemberParam addedMemberParam, IConnectionModel model, bool createLocalGeometry = true, IMatrix44 localMatrix = null)
		{
			IPlate plate;
			// With the default true, the model factory creates the plate; otherwise a standalone
			// Plate is used.
			if (createLocalGeometry)
			{
				plate = model.Factory.CreatePlate(context);
			}
			else
			{
				plate = new Plate();
			}
			IRegion3D region3D = plate.Region;
			IPolyLine3D pline3D = region3D.Outline;
			IPolyLine3D depending = ToPolyLine3D(addedMemberParam.AddedMemberGeometry.Outer);

			// A null result means the outer outline had two or fewer segments, and the region
			// outline is then left without segments.
			if (depending != null)
			{
				if (localMatrix != null)
				{
					// The matrix is applied to the converted polyline before its segments are
					// copied into the plate outline.
					PolyLine3D.Apply(localMatrix, depending);
				}
				foreach (ISegment3D item in depending.Segments)
				{
					pline3D.AddSegment(item);
				}

				pline3D.CheckUtilTransformation();
			}

			if (addedMemberParam.AddedMemberGeometry.Innners != null)
			{
				foreach (Polyline inner in addedMemberParam.AddedMemberGeometry.Innners)
				{
					IPolyLine3D polyline = ToPolyLine3D(inner);
					if (polyline != null)
					{
						if (localMatrix != null)
						{
							PolyLine3D.Apply(localMatrix, polyline);
						}
						// Inner outlines that are nearly circular ellipses are replaced by circles
						// before they are added as holes.
						if (PolyLine3D.GetUtilEllipse3D(polyline, GeometryConstants.MinPolyline, 2).IsNearlyCircle())
						{
							polyline = PolyLine3D.ConvertEllipseToCircle(polyline);
						}
						region3D.AddInnerProfile(polyline);
					}
				}
			}

			return plate;

		}

		/// <summary>
		/// Convert the Profile-API Polyline into the Geo3D polyline
		/// </summary>
		private static IPolyLine3D ToPolyLine3D(Polyline polyline)
		{
			IPolyLine3D pLine3D = PolyLine3D.Create();
			List<Segment> addedPlateSegments = polyline.Segments;
			int lmCount = polyline.Segments.Count;
			// Outlines with two or fewer segments return null, and callers skip them.
			if (lmCount > 2)
			{
				// Only the first segment's first two values are used, as the start point.
				Point3D lmFirstPoint = Point3D.Create(addedPlateSegments[0].Points[0], addedPlateSegments[0].Points[1], 0.0);
				Point3D lmLastPoint = lmFirstPoint;
				Segment3D segment = null;
				// For segment i, Points[0] and Points[1] give the end point used for the length
				// test. Arc segments replace that end point with Points[3] and Points[4].
				for (int i = 1; i < lmCount; i++)
				{
					Point3D lmEnd = Point3D.Create(addedPlateSegments[i].Points[0], addedPlateSegments[i].Points[1], 0.0);

					var v = new Vector3D(lmLastPoint.X - lmEnd.X, lmLastPoint.Y - lmEnd.Y, lmLastPoint.Z - lmEnd.Z);

					// The returned magnitude is used to skip steps shorter than 1e-9. lmLastPoint
					// still advances, so no gap builds up.
					if (Vector3D.Normalize(ref v) > 1e-9)
					{
						if (addedPlateSegments[i].SegmentType == SegmentType.Enumerated)
						{
							lmEnd = Point3D.Create(addedPlateSegments[i].Points[3], addedPlateSegments[i].Points[4], 0.0);
							Point point = new Point(lmLastPoint.X, lmLastPoint.Y);
							Point ePoint = new Point(lmEnd.X, lmEnd.Y);
							Point clockwisePoint = ArcTools.GetClockwisePoint(point, ePoint, addedPlateSegments[i].Points[0], addedPlateSegments[i].Points[1], addedPlateSegments[i].Points[2]);
							Point3D midPoint = Point3D.Create(clockwisePoint.X, clockwisePoint.Y, 0.0);

							// If no valid middle point comes back, the arc falls back to a
							// straight segment with the same end points.
							if (ArcTools.IsInvalidPoint(midPoint))
							{
								segment = LineSegment3D.Create(lmLastPoint, lmEnd);
								pLine3D.AddSegment(segment);
							}
							else
							{
								segment = ArcSegment3D.CreateUsingMiddlePoint(lmLastPoint, midPoint, lmEnd);
								pLine3D.AddSegment(segment);
							}
						}
						else
						{
							segment = LineSegment3D.Create(lmLastPoint, lmEnd);
							pLine3D.AddSegment(segment);
						}
					}

					lmLastPoint = lmEnd;
				}

				//closing to the first point
				var value = new Vector3D(lmLastPoint.X - lmFirstPoint.X, lmLastPoint.Y - lmFirstPoint.Y, lmLastPoint.Z - lmFirstPoint.Z);
				// Only the last segment's end is snapped onto the first point, and no segment is
				// added to close the outline. For segment points (0,0), (1,0), (1,1), (0,0), three
				// lines are built, the last point equals the first, and the final line ends
				// exactly at (0,0). If the last point were (0,1), nothing would change.
				if (Vector3D.Normalize(ref value) < 1e-9 && segment != null)
				{
					segment.EndPoint = lmFirstPoint;
				}
			}
			else
			{
				return null;
			}
			return pLine3D;
		}
	}
}
