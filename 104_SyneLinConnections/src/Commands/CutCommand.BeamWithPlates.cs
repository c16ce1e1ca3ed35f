/*
 * Cuts plates against a cutting body built from another beam, then removes beam plates that fall
 * inside that body. The cutting plate is either a general-plate cross-section extruded along the
 * source beam or the source beam's first plate. Its outline is offset outward and boxed in by thin
 * side, front and back plates, which are attached to a solid cutter beam. Each given plate is
 * trimmed by that cutter, and its outline and openings are then re-cut against segments from a
 * copy of the trimmed plate. Finally, beam plates that are degenerate or have a vertex between the
 * cutting faces are deleted, edge intersections are refreshed and the beam's cuts are applied.
 */
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using ClipperLib;
using SyneLin.Connections.Model;
using Singletons;
using MediaPoint3D = System.Windows.Media.Media3D.Point3D;
using MediaVector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
	public partial class CutCommand : ConnectionCommandBase
	{
		private static void CutBeamWithPlates(IConnectionModel model, IScriptExecutionContext context,
			IConnectedBeam beam,
			IPlate[] plates, IConnectedBeam cutSourceBeam, double overSize)
		{
			if (((int)beam.Flags & 4) > 0)
			{
				beam = beam as BeamSegmentStub;
			}

			// The cutter shares the source beam's segment and coordinate system and exists only to
			// carry the plate cuts built below.
			ConnectedBeam beamCutter = new ConnectedBeam(null);
			beamCutter.Segment = cutSourceBeam.Segment;
			beamCutter.CoordSystem = cutSourceBeam.CoordSystem;
			beamCutter.Type = BeamType.Solid;
			beamCutter.Name = StringTable.ReadPackedString(26431);
			IConnectedBeam cutter = beamCutter;

			// The outline offset is kept just under overSize; for example, an overSize of 0.001
			// gives an offset of 0.00095.
			double promile = overSize - 5e-05;
			IPlate cutPlate;
			// A general-plate section becomes a plate lying in the source beam's YZ plane, with
			// the beam length as its thickness.
			if (cutSourceBeam != null && cutSourceBeam.CrossSection?.CrossSectionType == CrossSectionType.GeneralPlate)
			{
				IBeamProperties beamProperties = cutSourceBeam.Properties as IBeamProperties;
				Matrix44 cutPlateLcs = new Matrix44(cutSourceBeam.CoordSystem.AxisY, cutSourceBeam.CoordSystem.AxisZ);
				Point3D cutPlateOrigin = new Point3D(cutSourceBeam.CoordSystem.Origin);
				Vector3D beamAxis = cutSourceBeam.CoordSystem.AxisX;
				Vector3D originShift = beamAxis.Normalize;
				// The origin is moved back by half the beam length along the normalized beam axis;
				// a length of 2.0 shifts it by -1.0.
				originShift = originShift * (beamProperties.Length * 0.5 * -1d);
				GeomOperation.Translate(cutPlateOrigin, originShift);
				cutPlateLcs.Origin = cutPlateOrigin;
				Plate sectionPlate = new Plate();
				sectionPlate.Thickness = beamProperties != null ? beamProperties.Length : 0d;
				IPlate firstPlate = cutSourceBeam.Plates.Values.FirstOrDefault();
				sectionPlate.SetMaterial(firstPlate?.GetMaterial());
				sectionPlate.LCS = cutPlateLcs;
				cutPlate = sectionPlate;
				IRegion3D sectionRegion = GeomOperation.ConvertTo3D(
					new Region2D(cutSourceBeam.CrossSection.Components[0].Geometry.Region));
				GeomOperation.TransformToGCS(cutPlateLcs, sectionRegion);
				cutPlate.ContourRegion3D = sectionRegion;
			}
			else
			{
				// In every other case the source beam's first plate is the cutting plate.
				cutPlate = cutSourceBeam.Plates.Values.First();
			}

			// The outline is offset in the plate's local 2D frame with mitred corners, and only
			// the first resulting polygon is kept. It is then trimmed along cuts with a 1e-05
			// tolerance and moved back to global coordinates.
			IPolyLine2D cutOutline2D = GeomOperation.ConvertTo2D(cutPlate.ContourRegion3D.ExternalRing, cutPlate.LCS);
			IRegion3D cutRegion = GeomOperation.ConvertTo3D(TrimRegionAlongCuts(
				new Region2D(new ClipperController(5d, 1e+08, false)
					.Offset(cutOutline2D, promile, JoinType.jtMiter, EndType.etClosedPolygon, 0d, false, 5d)
					.FirstOrDefault()),
				1e-05));
			GeomOperation.TransformToGCS(cutPlate.LCS, cutRegion);
			Plate offsetPlate = Plate.CreateCopy(cutPlate);
			offsetPlate.ContourRegion3D = cutRegion;
			IPolyLine3D offsetOutline = cutRegion.ExternalRing;
			// These vectors reach the cutting plate's top and bottom faces from its mid-plane; a
			// thickness of 0.02 gives offsets of +0.01 and -0.01 along the normal.
			MediaVector3D upperOffset = cutPlate.Plane.Normal;
			MediaVector3D lowerOffset = cutPlate.Plane.Normal;
			double thickness = cutPlate.Thickness * 0.5;
			upperOffset.Normalize();
			lowerOffset.Normalize();
			upperOffset = MediaVector3D.Multiply(upperOffset, thickness);
			lowerOffset = MediaVector3D.Multiply(lowerOffset, -thickness);
			// Keys start at 1. With n outline edges, the side faces take keys 1 to n, the front
			// face n+1 and the back face n+2.
			Dictionary<int, IPlate> plateCutter = new Dictionary<int, IPlate>();
			int i = 1;
			// Each edge of the offset outline becomes a rectangular side face, going from the top
			// edge down to the bottom edge and back up.
			foreach (ISegment3D item in offsetOutline.Segments)
			{
				IPoint3D first = item.StartPoint;
				IPoint3D second = item.EndPoint;
				IPoint3D upperFirst = new Point3D(first.X, first.Y, first.Z);
				IPoint3D upperSecond = new Point3D(second.X, second.Y, second.Z);
				IPoint3D lowerFirst = new Point3D(first.X, first.Y, first.Z);
				IPoint3D lowerSecond = new Point3D(second.X, second.Y, second.Z);
				GeomOperation.Translate(upperFirst, ref upperOffset);
				GeomOperation.Translate(upperSecond, ref upperOffset);
				GeomOperation.Translate(lowerFirst, ref lowerOffset);
				GeomOperation.Translate(lowerSecond, ref lowerOffset);
				LineSegment3D item2 = new LineSegment3D() { StartPoint = upperFirst, EndPoint = upperSecond };
				LineSegment3D item3 = new LineSegment3D() { StartPoint = upperSecond, EndPoint = lowerSecond };
				LineSegment3D item4 = new LineSegment3D() { StartPoint = lowerSecond, EndPoint = lowerFirst };
				LineSegment3D item5 = new LineSegment3D() { StartPoint = lowerFirst, EndPoint = upperFirst };
				List<ISegment3D> list = new List<ISegment3D>() { item2, item3, item4, item5 };
				PolyLine3D polyLine3D = new PolyLine3D(list);
				Plate plate = Plate.CreateCopy(offsetPlate);
				// The cutter plates are given near-zero thickness so that they act as faces rather
				// than solids.
				plate.Thickness = 0.0001;
				MediaVector3D vector3D5 = ConnectionStructureExtractor.GetDirection(item2);
				vector3D5.Normalize();
				MediaVector3D vector3D6 = ConnectionStructureExtractor.GetDirection(item3);
				vector3D6.Normalize();
				// The face's local X runs along its top edge and Y down its side. Z is their cross
				// product, the face normal.
				MediaVector3D vector3D7 = MediaVector3D.CrossProduct(vector3D5, vector3D6);
				vector3D7.Normalize();
				Matrix44 matrix44 = new Matrix44();
				matrix44.Origin = upperFirst;
				matrix44.AxisX = ConnectionStructureExtractor.ToModelVector(vector3D5);
				matrix44.AxisY = ConnectionStructureExtractor.ToModelVector(vector3D6);
				matrix44.AxisZ = ConnectionStructureExtractor.ToModelVector(vector3D7);
				CoordSystemByVector coordSystemByVector = new CoordSystemByVector();
				coordSystemByVector.AxisX = ConnectionStructureExtractor.ToModelVector(vector3D5);
				coordSystemByVector.AxisY = ConnectionStructureExtractor.ToModelVector(vector3D6);
				coordSystemByVector.AxisZ = ConnectionStructureExtractor.ToModelVector(vector3D7);
				Region3D item6 = new Region3D() { ExternalRing = polyLine3D, CoordSystem = coordSystemByVector };
				plate.ContourRegion3D = item6;
				plate.LCS = matrix44;
				// i ends the loop one past the last side-face key, so the front face takes the
				// next free key.
				plateCutter[i] = plate;
				i++;
			}

			PolyLine3D frontOutline = new PolyLine3D(offsetOutline);
			MediaVector3D frontOffset = offsetPlate.Plane.Normal;
			MediaVector3D backOffset = offsetPlate.Plane.Normal;
			frontOffset.Normalize();
			backOffset.Normalize();
			// The front and back faces sit 5e-05 inside the half-thickness; a half-thickness of
			// 0.01 puts them at ±0.00995 from the mid-plane.
			frontOffset = MediaVector3D.Multiply(frontOffset, thickness - 5e-05);
			backOffset = MediaVector3D.Multiply(backOffset, -thickness + 5e-05);
			GeomOperation.Translate(frontOutline, frontOffset);
			CoordSystemByVector frontCoordSystem = new CoordSystemByVector();
			frontCoordSystem.AxisX = offsetPlate.CoordSystem.AxisX;
			frontCoordSystem.AxisY = offsetPlate.CoordSystem.AxisY;
			frontCoordSystem.AxisZ = offsetPlate.CoordSystem.AxisZ;
			Region3D frontRegion = new Region3D() { ExternalRing = frontOutline, CoordSystem = frontCoordSystem };
			Plate frontPlate = Plate.CreateCopy(offsetPlate);
			frontPlate.ContourRegion3D = frontRegion;
			frontPlate.Thickness = 0.0001;
			// The face origin is set to the first vertex of the shifted outline.
			frontPlate.CoordSystem.Origin = frontOutline[0].StartPoint;
			plateCutter[i] = frontPlate;

			PolyLine3D backOutline = new PolyLine3D(offsetOutline);
			GeomOperation.Translate(backOutline, backOffset);
			CoordSystemByVector backCoordSystem = new CoordSystemByVector();
			backCoordSystem.AxisX = offsetPlate.CoordSystem.AxisX;
			backCoordSystem.AxisY = offsetPlate.CoordSystem.AxisY;
			backCoordSystem.AxisZ = offsetPlate.CoordSystem.AxisZ;
			Region3D backRegion = new Region3D() { ExternalRing = backOutline, CoordSystem = backCoordSystem };
			Plate backPlate = Plate.CreateCopy(offsetPlate);
			backPlate.ContourRegion3D = backRegion;
			backPlate.Thickness = 0.0001;
			backPlate.CoordSystem.Origin = backOutline[0].StartPoint;
			// The pre-increment gives the back face a key one above the front face.
			plateCutter[++i] = backPlate;

			cutter.SetPlateCuts(plateCutter);

			int length = plates.Length;
			List<CutResult> cutResults = new List<CutResult>(length);
			ClipperController clipperController = new ClipperController(5d, 1e+08, false);
			clipperController.Debug = false;

			for (int num = 0; num < length; num++)
			{
				PlaneSegmentProjector projector = new PlaneSegmentProjector();
				IPlate iPlate2 = plates[num];
				// Each plate is trimmed by the cutter first, so the region and copy read below
				// already show that trim.
				TrimPlateByBeam(model, cutResults, clipperController, beam, cutter, iPlate2, overSize, 1e-05);
				IRegion2D iRegion2D = GeomOperation.ConvertTo2D(iPlate2.ContourRegion3D, iPlate2.LCS);
				IPolyLine2D polyline = iRegion2D.ExternalRing;
				// The copy of the trimmed plate supplies the reference segments that the plate's
				// own outline is aligned to and cut against.
				projector.Plate = Plate.CreateCopy(iPlate2);
				IRegion2D region2D = GeomOperation.ConvertTo2D(projector.Plate.ContourRegion3D, projector.Plate.LCS);
				IEnumerable<ISegment2D> segments = region2D.ExternalRing.Segments;
				GeomOperation.AlignTo(polyline, region2D.ExternalRing);
				// The contour is written back only when the segment cut reports a change; short
				// segments under 1e-06 are dropped first.
				if (TryCutBySegments(ref polyline, ref segments))
				{
					GeomOperation.RemoveShortSegments(polyline, 1e-06);
					IRegion3D region3D = GeomOperation.ConvertTo3D(iRegion2D);
					GeomOperation.TransformToGCS(iPlate2.LCS, region3D);
					iPlate2.UpdateContour(region3D);
				}

				// The reference segments now come from the copy's openings, projected onto its
				// plane.
				segments = projector.Plate.ContourRegion3D.Openings
					.SelectMany<IPolyLine3D, ISegment2D>(projector.ProjectSegments);
				// The openings are read from a snapshot because they are removed and re-added
				// inside the loop.
				IPolyLine3D[] openings = iPlate2.ContourRegion3D.Openings.ToArray();
				for (int k = 0; k < openings.Length; k++)
				{
					IPolyLine3D opening = openings[k];
					IPolyLine2D opening2D = GeomOperation.ConvertTo2D(opening, iPlate2.LCS);
					// A changed opening is replaced by removing the old polyline and adding the
					// re-cut one in global coordinates.
					if (TryCutBySegments(ref opening2D, ref segments))
					{
						GeomOperation.RemoveShortSegments(opening2D, 1e-06);
						IPolyLine3D opening3D = GeomOperation.ConvertTo3D(opening2D);
						GeomOperation.TransformToGCS(iPlate2.LCS, opening3D);
						iPlate2.ContourRegion3D.RemoveOpening(opening);
						iPlate2.ContourRegion3D.AddOpening(opening3D);
					}
				}
			}

			List<IPlate> platesToDelete = new List<IPlate>();
			IPolyLine3D cutOutline = cutPlate.ContourRegion3D.ExternalRing;
			PolyLine3D upperOutline = new PolyLine3D(cutOutline);
			PolyLine3D lowerOutline = new PolyLine3D(cutOutline);
			GeomOperation.Translate(upperOutline, upperOffset);
			GeomOperation.Translate(lowerOutline, lowerOffset);
			PlateSurface upperSurface = cutPlate.TopSurface;
			PlateSurface lowerSurface = cutPlate.BottomSurface;
			// The cutting plate's normal is the direction in which each beam-plate vertex is
			// projected onto the top and bottom faces.
			MediaVector3D axisBeamToCut = cutPlate.Plane.Normal;

			foreach (IPlate plate3 in beam.Plates.Values)
			{
				// The union of start and end points gives each contour vertex once.
				List<IPoint3D> csAplatesContour =
					plate3.ContourRegion3D.ExternalRing.Segments.Select(s => s.StartPoint)
						.Union(plate3.ContourRegion3D.ExternalRing.Segments.Select(s => s.EndPoint)).ToList();
				// A plate whose outline area in its own plane is under 1e-07 is degenerate and is
				// deleted without the vertex test.
				if (MathUtils.IsZero(GeomOperation.ConvertTo2D(plate3.ContourRegion3D.ExternalRing, plate3.LCS).Area, 1e-07))
				{
					platesToDelete.Add(plate3);
				}
				else
				{
					foreach (IPoint3D point in csAplatesContour)
					{
						// The line through the vertex along the cutting normal meets both faces of
						// the cutting plate.
						StraightLine cutLine = new StraightLine()
						{
							Direction = axisBeamToCut,
							Point = ConnectionStructureExtractor.ToMediaPoint(point)
						};
						MediaPoint3D lowerIntersection = GeomOperation.Intersect(lowerSurface, ref cutLine);
						MediaPoint3D upperIntersection = GeomOperation.Intersect(upperSurface, ref cutLine);
						IntersectionResults lowerResult = GeomOperation.GetPointPosition(lowerOutline,
							ConnectionStructureExtractor.ToModelPoint(lowerIntersection), AbsPointPositionTolerance, 0.0001, false);
						IntersectionResults upperResult = GeomOperation.GetPointPosition(upperOutline,
							ConnectionStructureExtractor.ToModelPoint(upperIntersection), AbsPointPositionTolerance, 0.0001, false);
						bool isInLower = lowerResult == IntersectionResults.Inside;
						bool isInUpper = upperResult == IntersectionResults.Inside;
						// The vertex is considered only when both projections fall inside the
						// faces' outlines.
						if (isInLower & isInUpper)
						{
							Vector3D e = GeomOperation.Subtract(point, ConnectionStructureExtractor.ToModelPoint(lowerIntersection));
							Vector3D f = GeomOperation.Subtract(point, ConnectionStructureExtractor.ToModelPoint(upperIntersection));
							double x = e.Magnitude;
							double y = f.Magnitude;
							// A vertex lying on either face, within 1e-06, does not count as
							// inside.
							if (!MathUtils.IsZero(x, 1e-06))
							{
								if (!MathUtils.IsZero(y, 1e-06))
								{
									e = e.Normalize;
									f = f.Normalize;
									// A negative dot product means the faces lie on opposite sides
									// of the vertex, so the vertex is between them. For example,
									// with faces at z=0 and z=0.02 and a vertex at z=0.01, e
									// points +z and f points -z. One such vertex is enough to
									// delete the plate.
									if ((e | f) < 0d)
									{
										platesToDelete.Add(plate3);
										break;
									}
								}
							}
						}
					}
				}
			}

			// Deletion waits until the loop ends because beam.Plates is being enumerated above.
			if (platesToDelete.Count > 0)
			{
				foreach (IPlate iPlate in platesToDelete)
				{
					// Each plate is removed from the model, from the beam by its index, and from
					// the model's plate table by its id.
					model.DeleteObject(iPlate);
					beam.Plates.Remove(iPlate.Index);
					model.Plates.Remove(iPlate.Id);
				}
			}

			foreach (IPlate iPlate in beam.Plates.Values)
			{
				// The remaining plates have their region edge intersections recomputed against
				// their original regions with a 1e-05 tolerance.
				PlateOpeningCommand.IntersectsRegionEdges(beam, iPlate.OriginalRegion, iPlate.ContourRegion3D, 1e-05);
			}

			// Beam cuts are applied last, after the plate set is final.
			ConnectedBeamTools.CutBeams(beam);
		}
	}
}
