/*
 * Cuts a set of plates with a cut member and then creates welds along the new cut edges. CutPlates
 * first hands off to CutHollowSection or CutBeamWithPlates for special member pairs. Otherwise it
 * either trims each plate with TrimPlateByBeam, or builds 2D cut outlines from the cut member's
 * cut lines, unions them with a shared clipper, lifts them to 3D through the filter and runs
 * ComputeCut on each plate in one of three branches. The resulting CutResult list may be reworked
 * by ProcessCutPolylines. Unless either member is Solid or passes StaticHolder030, welds are then
 * placed between each cut plate and a matching plate of the cut member.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Shapes.Steel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using ClipperLib;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Point = System.Windows.Point;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector = System.Windows.Vector;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
	public partial class CutCommand : ConnectionCommandBase
	{
		/// <summary>
		/// The plates array is read by index and may be changed: when a cut reports -1 and there is
		/// no girder, that slot is set to null, and the caller sees this. cutDistance widens every
		/// cut outline and strip and is also part of the distance test that matches weld plates.
		/// coordinateTolerance is used only in the weld stage, for the plate direction and zero
		/// distance tests.
		/// </summary>
		internal static void CutPlates(IConnectionModel model, IScriptExecutionContext context, IConnectedBeam girder, IPlate[] plates, IConnectedBeam cutMember, double cutDistance, IWeldDataParam weldTendonGirder, IWeldDataParam weldTendonWeb, double coordinateTolerance = 1e-06)
		{
			// origin, workPoint and cutAxis are filled through ref parameters inside the loops
			// below, so they are declared once here and overwritten on each use.
			Point origin = default(Point);
			Point3D workPoint = default(Point3D);
			StraightLine cutAxis = default(StraightLine);
			ConnectedBeamFilter filter = new ConnectedBeamFilter();
			filter.ConnectedBeam = cutMember;
			filter.OffsetValue = cutDistance;

			// Both members must be present, both must pass SymmetryChecker and neither may be
			// Solid before the circular hollow path is tried.
			bool isHollowCase = girder != null && cutMember != null
				&& Singletons.SymmetryChecker.Invoke(girder)
				&& Singletons.SymmetryChecker.Invoke(cutMember)
				&& Singletons.SingletonHolder088.Call(girder) != BeamType.Solid
				&& Singletons.SingletonHolder088.Call(cutMember) != BeamType.Solid;
			if (isHollowCase)
			{
				// If the section chain does not give a CssSteelCircularHollow, the code falls
				// through to the general path below instead of returning.
				CssSteelCircularHollow hollow = Singletons.SectionCastHelper.Call(Singletons.Holder1172.Call(Singletons.StaticHolder016.Call(Singletons.InertTag.Call(Singletons.SingletonHolder0087.Call(cutMember))), 0)) as CssSteelCircularHollow;
				if (hollow != null)
				{
					// The return skips the whole general path, including the ProcessCutPolylines
					// step and the weld stage at the end of this method.
					CutHollowSection(model, context, girder, plates, cutMember, hollow, cutDistance, weldTendonGirder, weldTendonWeb);
					return;
				}
			}

			int plateCount = plates.Length;
			// The result list is created with the plate count as its argument and is filled by
			// TrimPlateByBeam or by the per-plate loop.
			List<CutResult> results = Singletons.ResultListFactory.Invoke(plateCount);
			ClipperController clipper = Singletons.NettleBrewer.Invoke(5d, 1e+08, false);
			Singletons.StaticSelfHolder032.Call(clipper, false);
			// The weld stage uses a second clipper of its own, so its probe clipping does not
			// touch the clipper passed to ComputeCut.
			ClipperController weldClipper = Singletons.NettleBrewer.Invoke(5d, 1e+08, false);
			bool trimByBeam = false;

			// This and the next flag differ only in whether the girder passes SymmetryChecker.
			// Both need a non-Solid girder and a Solid cut member, and both switch on trimming by
			// beam.
			bool plainGirderSolidCut = girder != null && cutMember != null
				&& !Singletons.SymmetryChecker.Invoke(girder)
				&& !Singletons.SymmetryChecker.Invoke(cutMember)
				&& Singletons.SingletonHolder088.Call(girder) != BeamType.Solid
				&& Singletons.SingletonHolder088.Call(cutMember) == BeamType.Solid;

			bool symmetricGirderSolidCut = girder != null && cutMember != null
				&& Singletons.SymmetryChecker.Invoke(girder)
				&& !Singletons.SymmetryChecker.Invoke(cutMember)
				&& Singletons.SingletonHolder088.Call(girder) != BeamType.Solid
				&& Singletons.SingletonHolder088.Call(cutMember) == BeamType.Solid;

			// This flag and the two after it pick out Solid cut members of particular kinds. Each
			// one cancels the trim-by-beam choice made from the two flags above.
			bool kindCase = false;
			if (girder != null)
			{
				bool isKind = cutMember != null && Singletons.BeamKindChecker.Invoke(cutMember);
				kindCase = isKind
					&& Singletons.SingletonHolder088.Call(girder) != BeamType.Solid
					&& Singletons.SingletonHolder088.Call(cutMember) == BeamType.Solid;
			}

			bool generalHollowCase = false;
			if (girder != null)
			{
				ICrossSection cutSection = cutMember == null ? null : Singletons.SingletonHolder0087.Call(cutMember);
				CrossSectionCFGeneral generalSection = cutSection as CrossSectionCFGeneral;
				generalHollowCase = generalSection != null
					&& Singletons.InstanceHolder0014.Call(Singletons.HollowAttributeReader.Call(generalSection))
					&& Singletons.SingletonHolder088.Call(girder) != BeamType.Solid
					&& Singletons.SingletonHolder088.Call(cutMember) == BeamType.Solid;
			}

			bool typedSectionCase = false;
			if (girder != null)
			{
				bool isTypedSection = false;
				if (cutMember != null)
				{
					ICrossSection section = Singletons.SingletonHolder0087.Call(cutMember);
					// A null section gives a null CrossSectionType?, which is passed by ref to
					// both checks; isTypedSection needs both checks to hold.
					CrossSectionType? sectionType = section == null ? (CrossSectionType?)null : Singletons.SingletonHolder0758.Call(section);
					isTypedSection = Singletons.InstanceHolder0017.Invoke(ref sectionType) == CrossSectionType.General & Singletons.SingletonHolder0073.Invoke(ref sectionType);
				}
				typedSectionCase = isTypedSection
					&& Singletons.SingletonHolder088.Call(girder) != BeamType.Solid
					&& Singletons.SingletonHolder088.Call(cutMember) == BeamType.Solid;
			}

			// The two blocks run in this order so the cancelling cases win. For example,
			// plainGirderSolidCut true and typedSectionCase true leaves trimByBeam false. Every
			// flag has already been computed, so the non-short-circuit | changes nothing.
			if (plainGirderSolidCut | symmetricGirderSolidCut)
			{
				trimByBeam = true;
			}
			if (kindCase | generalHollowCase | typedSectionCase)
			{
				trimByBeam = false;
			}

			// The same section-type test is made again here without the girder conditions, because
			// it only feeds the joint-wrapper check below.
			bool isCutTypedSection = false;
			if (cutMember != null)
			{
				ICrossSection section = Singletons.SingletonHolder0087.Call(cutMember);
				CrossSectionType? sectionType = section == null ? (CrossSectionType?)null : Singletons.SingletonHolder0758.Call(section);
				isCutTypedSection = Singletons.InstanceHolder0017.Invoke(ref sectionType) == CrossSectionType.General & Singletons.SingletonHolder0073.Invoke(ref sectionType);
			}
			bool isJointWrapper = false;
			if (isCutTypedSection)
			{
				AddedParamWrapperJoint wrapper = Singletons.SingletonHolder1307.Call(cutMember) as AddedParamWrapperJoint;
				// The wrapper counts only when it is an AddedParamWrapperJoint whose
				// SingletonHolder09010 value is MemberRelatedTo.Joint.
				isJointWrapper = wrapper != null && Singletons.SingletonHolder09010.Invoke(wrapper) == MemberRelatedTo.Joint;
			}

			// This dispatch comes after trimByBeam is decided but before it is used, so a
			// non-Solid girder with a Solid cut member goes to CutBeamWithPlates whenever the
			// value InstanceHolder11610 gives for the cut member's plate collection is 1, or the
			// joint wrapper applies.
			if (girder != null && Singletons.SingletonHolder088.Call(girder) != BeamType.Solid)
			{
				bool cutIsSolid = cutMember != null && Singletons.SingletonHolder088.Call(cutMember) == BeamType.Solid;
				if (cutIsSolid)
				{
					bool hasSinglePlate = cutMember != null && Singletons.InstanceHolder11610.Call(Singletons.InstanceHolder0175.Call(Singletons.StaticSelfHolder112.Call(cutMember))) == 1;
					if (hasSinglePlate | isJointWrapper)
					{
						CutBeamWithPlates(model, context, girder, plates, cutMember, cutDistance);
						return;
					}
				}
			}

			if (trimByBeam)
			{
				// In trim mode each plate is handled on its own with tolerance 0.01, and
				// TrimPlateByBeam adds its results to the shared list.
				for (int plateIndex = 0; plateIndex < plateCount; plateIndex++)
				{
					IPlate plate = plates[plateIndex];
					TrimPlateByBeam(model, results, clipper, girder, cutMember, plate, cutDistance, 0.01);
				}
			}
			else
			{
				// linePolyLines keeps one slot per cut line. A null cut line leaves its slot null.
				IList<CutLine> cutLines = Singletons.CutLineListReader.Call(GetCutLines(cutMember));
				int lineCount = Singletons.InstanceHolder015.Call(cutLines);
				IPolyLine2D[] linePolyLines = new IPolyLine2D[lineCount];
				double commonThickness = 0d;
				for (int i = 0; i < lineCount; i++)
				{
					CutLine cutLine = Singletons.CutLineAt.Call(cutLines, i);
					if (cutLine != null)
					{
						linePolyLines[i] = Singletons.SingletonHolder052.Call(Singletons.CutLineGeometry.Call(cutLine));
						double thickness = Singletons.CalmKettle.Call(Singletons.PlateAt.Call(Singletons.StillMarker.Call(cutLine), 0));
						if (i == 0)
						{
							commonThickness = thickness;
						}
						else if (!Singletons.SingletonHolder1163.Invoke(commonThickness, thickness, 1e-06))
						{
							commonThickness = -1d;
						}
					}
				}

				IList<IPolyLine2D> joinedLines;
				// Joining is tried only when every cut line has the same positive thickness.
				// Otherwise an empty array sends control to the per-line branch.
				if (commonThickness > 0d)
				{
					joinedLines = Enumerable.ToArray<IPolyLine2D>(Singletons.InstanceHolder0317.Invoke(linePolyLines, 1e-06));
				}
				else
				{
					joinedLines = new IPolyLine2D[0];
				}

				List<IPolyLine2D> outlines = Singletons.SingletonHolder0695.Invoke();
				// The joined branch runs only when joining changed the number of polylines. Three
				// lines joined into one take this branch. Three that stay three, or none at all,
				// use the per-line branch. The count is compared with the array length, null slots
				// included.
				if (Singletons.InstanceHolder0922.Call(joinedLines) > 0 && Singletons.InstanceHolder0922.Call(joinedLines) != linePolyLines.Length)
				{
					OffsetController offsetter = Singletons.InstanceHolder10211.Invoke(5d, 1e+08, false);
					int joinedCount = Singletons.InstanceHolder0922.Call(joinedLines);
					for (int i = 0; i < joinedCount; i++)
					{
						IPolyLine2D line = Singletons.PolyLineAt.Call(joinedLines, i);
						if (!Singletons.InstanceHolder0014.Call(line))
						{
							if (Singletons.StaticSelfHolder007.Invoke(Singletons.InstanceHolder1055.Call(line), Singletons.ProjectionSegments.Call(Enumerable.Last<ISegment2D>(Singletons.SingletonHolder0133.Call(line))), 1e-06))
							{
								Singletons.PolyLineCloser.Call(line);
							}
						}
						if (Singletons.InstanceHolder0014.Call(line))
						{
							Region2D region = Singletons.RegionFactory.Invoke(line);
							// A closed region is offset by half the common thickness plus
							// cutDistance. For example, thickness 10 and cutDistance 2 give 7. A
							// null result throws instead of leaving a gap in the outlines.
							IRegion2D offsetRegion = Singletons.StaticSelfHolder019.Call(offsetter, region, commonThickness / 2d + cutDistance, JoinType.jtMiter, EndType.etClosedPolygon, 0d);
							if (offsetRegion == null)
							{
								throw Singletons.SingletonHolder0024.Invoke(Singletons.StaticHolder074.Invoke());
							}
							Singletons.PolyLineListAdder.Call(outlines, Singletons.SingletonHolder052.Call(offsetRegion));
						}
						else
						{
							// An open line is widened with butt ends by the same amount. A width
							// at or below zero is replaced by 1e-06: thickness 4 with cutDistance
							// -3 gives -1, so 1e-06 is used. The enumerator is walked by hand and
							// disposed in the finally block.
							double offset = commonThickness / 2d + cutDistance;
							IEnumerator<IPolyLine2D> parts = Singletons.SingletonHolder065.Call(Singletons.LonePlaceholder.Invoke(Singletons.InstanceHolder10211.Invoke(5d, 1e+08, false), line, offset <= 0d ? 1e-06 : offset, JoinType.jtMiter, EndType.etOpenButt, 0d, false, 5d));
							try
							{
								while (Singletons.IconLoader.Call(parts))
								{
									IPolyLine2D part = Singletons.InstanceHolder1408.Call(parts);
									Singletons.PolyLineListAdder.Call(outlines, part);
								}
							}
							finally
							{
								if (parts != null)
								{
									Singletons.SingletonHolder1339.Call(parts);
								}
							}
						}
					}
				}
				else
				{
					for (int i = 0; i < lineCount; i++)
					{
						if (Singletons.CutLineAt.Call(cutLines, i) != null)
						{
							double thickness = Singletons.CalmKettle.Call(Singletons.PlateAt.Call(Singletons.StillMarker.Call(Singletons.CutLineAt.Call(cutLines, i)), 0));
							IPolyLine2D line = linePolyLines[i];
							// The shift stays zero only when both members pass StaticHolder030.
							// Otherwise it is built from the line's start and the end of its first
							// segment, then passed through StaticSelfHolder110 and
							// InstanceHolder0824 with 1e-06.
							Vector shift;
							if (Singletons.StaticHolder030.Invoke(cutMember) && Singletons.StaticHolder030.Invoke(girder))
							{
								shift = default(Vector);
							}
							else
							{
								shift = Singletons.FrameBuffer.Invoke(Singletons.LengthMeasure.Invoke(Singletons.InstanceHolder1055.Call(line)), Singletons.LengthMeasure.Invoke(Singletons.ProjectionSegments.Call(Singletons.Slot003.Call(Singletons.SingletonHolder0133.Call(line), 0))));
								Singletons.StaticSelfHolder110.Invoke(ref shift);
								shift = Singletons.InstanceHolder0824.Invoke(shift, 1e-06);
							}
							// The line's start and its last segment's end are both moved using the
							// same shift before the line is offset.
							Singletons.InstanceHolder1173.Call(line, Singletons.SingletonHolder40.Invoke(Singletons.InstanceHolder1055.Call(line), shift));
							ISegment2D lastSegment = Singletons.Slot003.Call(Singletons.SingletonHolder0133.Call(line), Singletons.SingletonHolder1414.Call(Singletons.SingletonHolder0133.Call(line)) - 1);
							Singletons.InstanceHolder0768.Call(lastSegment, Singletons.Holder1002.Invoke(Singletons.ProjectionSegments.Call(lastSegment), shift));

							// The line is offset by plus and minus half the plate thickness, and
							// the two results are united into one outline around the plate's
							// trace.
							double halfThickness = thickness / 2d;
							IPolyLine2D upper = Singletons.InstanceHolder0634.Invoke(line, halfThickness);
							IPolyLine2D lower = Singletons.InstanceHolder0634.Invoke(line, -halfThickness);
							IPolyLine2D outline = UnionPolyLines(upper, lower);
							// A non-zero cutDistance grows or shrinks that outline. A negative
							// offset is clamped just above minus half the thickness so the outline
							// cannot collapse: thickness 10 with cutDistance -8 gives -4.999999.
							// If the offset yields nothing, the outline is null and is skipped.
							if (!Singletons.DoubleComparer.Invoke(cutDistance, 1e-09))
							{
								double offset = cutDistance;
								if (offset <= -thickness / 2d)
								{
									offset = -thickness / 2d + 1e-06;
								}
								outline = Enumerable.FirstOrDefault<IPolyLine2D>(Singletons.LonePlaceholder.Invoke(Singletons.InstanceHolder10211.Invoke(5d, 1e+08, false), outline, offset, JoinType.jtMiter, EndType.etClosedPolygon, 0d, false, 5d));
							}
							if (outline != null)
							{
								Singletons.PolyLineListAdder.Call(outlines, outline);
							}
						}
					}
				}

				// Only two or more outlines need a union. The clipper gets IvoryIsland, all
				// outlines are added as subjects, and the resulting regions replace the list.
				if (Singletons.SingletonHolder0139.Call(outlines) > 1)
				{
					Singletons.IvoryIsland.Call(clipper);
					Singletons.InstanceHolder0925.Call(clipper, outlines, PolyType.ptSubject);
					outlines = Enumerable.ToList<IPolyLine2D>(Enumerable.Select<IRegion2D, IPolyLine2D>(Singletons.ClipperRegionExecutor.Call(clipper), DelegateCache.Instance.RegionToPolyLineOf));
				}
				for (int i = 0; i < Singletons.SingletonHolder0139.Call(outlines); i++)
				{
					Singletons.SingletonHolder0728.Invoke(Singletons.HazeFilter.Call(outlines, i), 1e-05);
				}

				// The 2D outlines are turned into 3D polygons through the filter, which uses the
				// cut member and cutDistance set at the start.
				Polygon3D[] outlines3D = Enumerable.ToArray<Polygon3D>(Enumerable.Select<IPolyLine2D, Polygon3D>(outlines, filter.ToPolygon3D));
				StraightLine beamAxis = Singletons.InstanceHolder0776.Call(cutMember);
				Vector3D beamDirection = beamAxis.Direction;

				for (int plateIndex = 0; plateIndex < plateCount; plateIndex++)
				{
					PlatePolygonContext plateContext = new PlatePolygonContext();
					plateContext.Plate = plates[plateIndex];
					IPlate plate = plateContext.Plate;
					PlateSurface surface = Singletons.PlateGeometryProvider.Call(plate);
					double directionDot = Singletons.StaticSelfHolder122.Invoke(Singletons.SingletonHolder10910.Call(surface), beamAxis.Direction);
					IList<IPlate> nearPlates = null;

					// There are three branches for each plate. The first runs when DoubleComparer
					// puts the value from the plate surface vector and the member axis within
					// 1e-09. The second runs when it does not and no plate intersection exists.
					// The third projects the 3D outlines onto the plate.
					if (Singletons.DoubleComparer.Invoke(directionDot, 1e-09))
					{
						IRegion2D plateRegion = Singletons.StaticSelfHolder081.Invoke(Singletons.InstanceHolder1108.Call(plate), Singletons.SingletonHolder1265.Call(plate));
						nearPlates = GetPlatesAlongSegment(cutMember, plate, cutDistance);
						List<IPolygon2D> polygons = Enumerable.ToList<IPolygon2D>(Enumerable.Select<IPlate, IPolygon2D>(nearPlates, plateContext.BuildPolygon));
						if (!Singletons.DoubleComparer.Invoke(cutDistance, 1e-09))
						{
							// The loop runs backwards because a polygon whose offset gives nothing
							// is removed at index k, which would shift later indices in a forward
							// loop.
							for (int k = Singletons.InstanceHolder10510.Call(polygons) - 1; k >= 0; k--)
							{
								IPolygon2D polygon = Singletons.SingletonHolder1104.Call(polygons, k);
								IPolyLine2D offsetPolygon = Enumerable.FirstOrDefault<IPolyLine2D>(Singletons.PolygonOffsetter.Invoke(Singletons.InstanceHolder10211.Invoke(5d, 1e+08, false), polygon, cutDistance, JoinType.jtMiter, EndType.etClosedPolygon, 0d, 5d));
								if (offsetPolygon != null)
								{
									// A successful offset replaces the polygon at the same index,
									// after passing it through InstanceHolder1263 with 10.
									Singletons.SingletonHolder1012.Call(polygons, k, Singletons.InstanceHolder1263.Invoke(offsetPolygon, 10));
								}
								else
								{
									Singletons.StaticHolder018.Call(polygons, k);
								}
							}
						}

						// int.MinValue is used so secondResult can only equal -1 if the second
						// ComputeCut actually runs.
						int secondResult = int.MinValue;
						int firstResult = ComputeCut(clipper, girder, cutMember, plate, plateRegion, polygons, out CutResult firstCut, false, 0.005);
						if (TryGetPlateIntersection(cutMember, plate, cutDistance, ref nearPlates, out Polygon3D intersection))
						{
							ISegment3D edge = null;
							IPolyLine3D plateOutline = Singletons.InstanceHolder0228.Call(Singletons.InstanceHolder1108.Call(plate));
							// The search starts at segment 1 and keeps the first segment whose
							// SingletonHolder1173 vector against the member direction has a length
							// beyond 1e-06.
							for (int k = 1; k < Singletons.AmberAnchor.Call(plateOutline); k++)
							{
								ISegment3D segment = Singletons.StaticHolder039.Call(plateOutline, k);
								GALVENO.Geometry3D.Vector3D cross = Singletons.SingletonHolder1173.Invoke(Singletons.SingletonHolder113.Invoke(Singletons.InstanceHolder1128.Call(segment), Singletons.AmberDial.Call(segment)), Singletons.VectorCloner.Invoke(beamDirection));
								if (!Singletons.DoubleComparer.Invoke(Singletons.VectorLengthReader.Invoke(ref cross), 1e-06))
								{
									edge = segment;
									break;
								}
							}

							IPoint3D edgeStart = Singletons.SingletonHolder0064.Call(Singletons.InstanceHolder08410.Call(cutMember), Singletons.AmberDial.Call(edge));
							IPoint3D edgeEnd = Singletons.SingletonHolder0064.Call(Singletons.InstanceHolder08410.Call(cutMember), Singletons.InstanceHolder1128.Call(edge));
							Singletons.SingletonHolder1272.Invoke(ref origin, Singletons.DoubleNegate.Call(edgeStart), Singletons.SingletonHolder068.Call(edgeStart));
							Vector direction = Singletons.FrameBuffer.Invoke(new Point(Singletons.DoubleNegate.Call(edgeEnd), Singletons.SingletonHolder068.Call(edgeEnd)), origin);
							List<IntersectionData> intersections = Enumerable.ToList<IntersectionData>(GALVENO.Extension.Distinct<IntersectionData>(Singletons.SingletonHolder1076.Call(Singletons.InstanceHolder0844.Invoke(), outlines, ref origin, ref direction), DelegateCache.Instance.IntersectionDataNear));
							int intersectionCount = Singletons.SharedHolder117.Call(intersections);
							if (intersectionCount <= 0)
							{
								continue;
							}

							List<Line3D> crossLines = Singletons.SingletonHolder0678.Invoke(intersection, surface);
							IPoint3D lineStart;
							IPoint3D lineEnd;
							// The strip's extent comes from the first and last cross lines, or
							// from the cut member's first segment when there are none. Either way
							// both ends are then passed through SingletonHolder0064 with the cut
							// member's InstanceHolder08410.
							if (Singletons.SingletonHolder0882.Call(crossLines) > 0)
							{
								Line3D firstLine = Singletons.SingletonHolder1314.Call(crossLines, 0);
								lineStart = Singletons.InstanceHolder1168.Invoke(firstLine.P1);
								Line3D lastLine = Enumerable.Last<Line3D>(crossLines);
								lineEnd = Singletons.InstanceHolder1168.Invoke(lastLine.P2);
							}
							else
							{
								lineStart = Singletons.AmberDial.Call(Singletons.StaticHolder039.Call(Singletons.SingletonHolder35.Call(cutMember), 0));
								lineEnd = Singletons.InstanceHolder1128.Call(Singletons.StaticHolder039.Call(Singletons.SingletonHolder35.Call(cutMember), 0));
							}
							lineStart = Singletons.SingletonHolder0064.Call(Singletons.InstanceHolder08410.Call(cutMember), lineStart);
							lineEnd = Singletons.SingletonHolder0064.Call(Singletons.InstanceHolder08410.Call(cutMember), lineEnd);

							Point3D[] lowerPoints = new Point3D[intersectionCount];
							Point3D[] upperPoints = new Point3D[intersectionCount];
							// Each hit gives a lower point cutDistance before lineStart and an
							// upper point cutDistance past lineEnd, so the strips reach beyond the
							// cut on both ends. Both points are brought back with
							// InstanceHolder00211 and projected onto the plate's plane.
							for (int k = intersectionCount - 1; k >= 0; k--)
							{
								double lowerCoordinate = Singletons.SharedHolder068.Call(lineStart) - cutDistance;
								Point hit = Singletons.SingletonHolder058.Call(Singletons.InstanceHolder0983.Call(intersections, k));
								double hitCoordinate = Singletons.InstanceHolder1019.Invoke(ref hit);
								hit = Singletons.SingletonHolder058.Call(Singletons.InstanceHolder0983.Call(intersections, k));
								Singletons.InstanceHolder05011.Invoke(ref workPoint, lowerCoordinate, hitCoordinate, Singletons.InstanceHolder133.Invoke(ref hit));
								lowerPoints[k] = Singletons.InstanceHolder00211.Call(Singletons.InstanceHolder08410.Call(cutMember), workPoint);
								Singletons.PointCoordinateSetter.Invoke(ref workPoint, Singletons.SharedHolder068.Call(lineEnd) + cutDistance);
								upperPoints[k] = Singletons.InstanceHolder00211.Call(Singletons.InstanceHolder08410.Call(cutMember), workPoint);
								lowerPoints[k] = Singletons.PlaneProjector.Call(Singletons.SingletonHolder1265.Call(plate), lowerPoints[k]);
								upperPoints[k] = Singletons.PlaneProjector.Call(Singletons.SingletonHolder1265.Call(plate), upperPoints[k]);
							}

							// Hits are paired in order, (0,1), (2,3) and so on, and each pair
							// gives a quadrilateral: lower k-1, lower k, upper k, upper k-1,
							// closed again at its first point. With 5 hits, two strips are built
							// and the last hit is ignored.
							polygons = Singletons.InstanceHolder1086.Invoke(intersectionCount / 2);
							for (int k = 1; k < intersectionCount; k += 2)
							{
								Polygon2D strip = Singletons.SingletonHolder0626.Invoke(5);
								Singletons.PolygonPointAdder.Call(strip, new Point(Singletons.XCoordinateReader.Invoke(ref lowerPoints[k - 1]), Singletons.SingletonHolder13610.Invoke(ref lowerPoints[k - 1])));
								Singletons.PolygonPointAdder.Call(strip, new Point(Singletons.XCoordinateReader.Invoke(ref lowerPoints[k]), Singletons.SingletonHolder13610.Invoke(ref lowerPoints[k])));
								Singletons.PolygonPointAdder.Call(strip, new Point(Singletons.XCoordinateReader.Invoke(ref upperPoints[k]), Singletons.SingletonHolder13610.Invoke(ref upperPoints[k])));
								Singletons.PolygonPointAdder.Call(strip, new Point(Singletons.XCoordinateReader.Invoke(ref upperPoints[k - 1]), Singletons.SingletonHolder13610.Invoke(ref upperPoints[k - 1])));
								IPolygon2D stripPolygon = strip;
								Singletons.SharedHolder021.Call(stripPolygon, Singletons.PolygonPointAt.Call(stripPolygon, 0));
								Singletons.StaticSelfHolder049.Call(polygons, stripPolygon);
							}

							secondResult = ComputeCut(clipper, girder, cutMember, plate, plateRegion, polygons, out CutResult secondCut, false, 0.005);
							// When both cuts succeed, the second cut's polylines are appended to
							// the first. When only the second succeeds and the first did not
							// report -1, the second cut takes its place.
							if (firstCut != null && secondCut != null)
							{
								GALVENO.Extension.AddRange<IPolyLine3D>(Singletons.InstanceHolder0258.Call(firstCut), Singletons.InstanceHolder0258.Call(secondCut));
							}
							else if (firstCut == null && secondCut != null && firstResult != -1)
							{
								firstCut = secondCut;
								firstResult = secondResult;
							}
						}
						else if (firstResult == 0 && cutMember is CutOutline && girder != null)
						{
							if (IsCutAllowed(girder, cutMember, plate))
							{
								Singletons.InstanceHolder1087.Invoke(model, plate);
								Singletons.InstanceHolder0257.Call(Singletons.SingletonHolder1188.Call(model), Singletons.InstanceHolder07110.Call(plate));
								Singletons.InstanceHolder0257.Call(Singletons.StaticSelfHolder112.Call(girder), Singletons.SingletonHolder0184.Call(plate));
							}
						}

						if (firstCut != null)
						{
							Singletons.ResultListAdder.Call(results, firstCut);
						}
						else if (firstResult == -1 || secondResult == -1)
						{
							Singletons.InstanceHolder1087.Invoke(model, plate);
							Singletons.InstanceHolder0257.Call(Singletons.SingletonHolder1188.Call(model), Singletons.InstanceHolder07110.Call(plate));
							if (girder != null)
							{
								Singletons.InstanceHolder0257.Call(Singletons.StaticSelfHolder112.Call(girder), Singletons.SingletonHolder0184.Call(plate));
							}
							else
							{
								plates[plateIndex] = null;
							}
						}
					}
					else if (!TryGetPlateIntersection(cutMember, plate, cutDistance, ref nearPlates, out _))
					{
						if (cutMember is CutOutline && girder != null)
						{
							if (IsCutAllowed(girder, cutMember, plate))
							{
								Singletons.InstanceHolder1087.Invoke(model, plate);
								Singletons.InstanceHolder0257.Call(Singletons.SingletonHolder1188.Call(model), Singletons.InstanceHolder07110.Call(plate));
								Singletons.InstanceHolder0257.Call(Singletons.StaticSelfHolder112.Call(girder), Singletons.SingletonHolder0184.Call(plate));
							}
						}
					}
					else
					{
						// Each outline vertex is projected onto the plate surface along the member
						// direction, then onto the plate's plane, and only its x and y are kept
						// for ComputeCut.
						IRegion2D plateRegion = Singletons.StaticSelfHolder081.Invoke(Singletons.InstanceHolder1108.Call(plate), Singletons.SingletonHolder1265.Call(plate));
						Polygon2D[] projectedOutlines = new Polygon2D[outlines3D.Length];
						for (int k = 0; k < outlines3D.Length; k++)
						{
							Polygon3D outline3D = outlines3D[k];
							int pointCount = Singletons.Sentinel066.Call(outline3D);
							Polygon2D projected = Singletons.SingletonHolder0626.Invoke(pointCount);
							for (int p = 0; p < pointCount; p++)
							{
								Point3D projectedPoint = Singletons.StaticSelfHolder120.Invoke(surface, Singletons.PolygonVertexAt.Call(outline3D, p), beamDirection);
								projectedPoint = Singletons.PlaneProjector.Call(Singletons.SingletonHolder1265.Call(plate), projectedPoint);
								Singletons.PolygonPointAdder.Call(projected, new Point(Singletons.XCoordinateReader.Invoke(ref projectedPoint), Singletons.SingletonHolder13610.Invoke(ref projectedPoint)));
							}
							projectedOutlines[k] = projected;
						}

						int cutResultCode = ComputeCut(clipper, girder, cutMember, plate, plateRegion, projectedOutlines, out CutResult projectedCut, false, 0.005);
						if (projectedCut != null)
						{
							Singletons.ResultListAdder.Call(results, projectedCut);
						}
						else if (cutResultCode == -1)
						{
							Singletons.InstanceHolder1087.Invoke(model, plate);
							Singletons.InstanceHolder0257.Call(Singletons.SingletonHolder1188.Call(model), Singletons.InstanceHolder07110.Call(plate));
							if (girder != null)
							{
								Singletons.InstanceHolder0257.Call(Singletons.StaticSelfHolder112.Call(girder), Singletons.SingletonHolder0184.Call(plate));
							}
							else
							{
								plates[plateIndex] = null;
							}
						}
					}
				}
			}

			// ProcessCutPolylines runs only for a girder that passes InstanceHolder1018. If it
			// throws, the error is logged and results keeps the list built above.
			if (girder != null && Singletons.InstanceHolder1018.Call(girder))
			{
				try
				{
					results = ProcessCutPolylines(girder, plates, results);
				}
				catch (Exception ex)
				{
					Singletons.ErrorLogWriter.Call(logger, Singletons.StringTable.ReadPackedString(26390), ex, null);
				}
			}

			bool anySolid = (cutMember != null && Singletons.SingletonHolder088.Call(cutMember) == BeamType.Solid)
				|| (girder != null && Singletons.SingletonHolder088.Call(girder) == BeamType.Solid);
			bool anySpecial = (cutMember != null && Singletons.StaticHolder030.Invoke(cutMember))
				|| (girder != null && Singletons.StaticHolder030.Invoke(girder));
			// Welds are placed only when neither member is Solid and neither passes
			// StaticHolder030.
			if (anySolid | anySpecial)
			{
				return;
			}

			// The cut member's own plates are the candidates that each cut edge may be welded to.
			IPlate[] cutMemberPlates = Enumerable.ToArray<IPlate>(Singletons.InstanceHolder0175.Call(Singletons.StaticSelfHolder112.Call(cutMember)));
			for (int resultIndex = 0; resultIndex < Singletons.QuietPlaceholder.Call(results); resultIndex++)
			{
				if (weldTendonWeb == null && weldTendonGirder == null)
				{
					continue;
				}

				CutResult cutResult = Singletons.ResultAt.Call(results, resultIndex);
				// The result's plate picks the weld source: weldTendonWeb when StaticSelfHolder076
				// holds for it, otherwise weldTendonGirder.
				IWeldDataParam sourceWeld = Singletons.StaticSelfHolder076.Invoke(Singletons.SingletonHolder0499.Call(cutResult)) ? weldTendonWeb : weldTendonGirder;
				if (sourceWeld == null)
				{
					continue;
				}
				WeldDataParam weldParam = Singletons.WeldDataFactory.Invoke();
				Singletons.InstanceHolder1257.Call(weldParam, Singletons.SingletonHolder1078.Call(sourceWeld));
				Singletons.InstanceHolder1276.Call(weldParam, Singletons.WeldDimensionReader.Call(sourceWeld));
				Singletons.SingletonHolder1368.Call(weldParam, Singletons.SingletonHolder0192.Call(sourceWeld));
				Singletons.StaticSelfHolder116.Call(weldParam, Singletons.SpareBeacon.Call(sourceWeld));
				Singletons.InstanceHolder008.Call(weldParam, Singletons.SharedHolder005.Call(sourceWeld));
				Singletons.InstanceHolder00611.Call(weldParam, Singletons.InstanceHolder0637.Call(sourceWeld));
				Singletons.SingletonHolder0524.Call(weldParam, Singletons.SingletonHolder0219.Call(sourceWeld));
				WeldDataParam weldData = weldParam;
				if (weldData == null || Singletons.SingletonHolder033.Call(weldData) == WeldTypeCode.wtEmpty)
				{
					continue;
				}

				// usedSegments is kept per cut result, so no two welds of one result start from a
				// segment that SegmentComparer counts as equal.
				List<ISegment3D> usedSegments = Singletons.Slot114.Invoke();
				for (int segmentIndex = 0; segmentIndex < Singletons.InstanceHolder0238.Call(Singletons.InstanceHolder0258.Call(cutResult)); segmentIndex++)
				{
					IPolyLine3D holeSegment = Singletons.InstanceHolder087.Call(Singletons.InstanceHolder0258.Call(cutResult), segmentIndex);
					// Hole polylines whose size is within AbsPointPositionTolerance are skipped.
					if (Singletons.DoubleComparer.Invoke(Singletons.PolyLineSizeReader.Invoke(holeSegment), AbsPointPositionTolerance))
					{
						continue;
					}

					ISegment3D firstSegment = Singletons.StaticHolder039.Call(holeSegment, 0);
					Vector3D segmentDirection = Singletons.StaticHolder105.Invoke(Singletons.SingletonHolder113.Invoke(Singletons.InstanceHolder1128.Call(firstSegment), Singletons.AmberDial.Call(firstSegment)));
					IPlate weldedPlate = null;
					Dictionary<IPlate, double> candidates = Singletons.Holder063.Invoke();
					// A candidate must pass the direction test within coordinateTolerance. Then
					// either its distance to the segment start, as an absolute value, equals half
					// its thickness plus cutDistance (thickness 10 with cutDistance 2 needs 7), or
					// the distance is near zero and the start lies on the plate's border.
					// weldedPlate keeps the last match.
					for (int p = 0; p < cutMemberPlates.Length; p++)
					{
						IPlate candidate = cutMemberPlates[p];
						if (Singletons.DoubleComparer.Invoke(Singletons.StaticSelfHolder122.Invoke(Singletons.SingletonHolder10910.Call(Singletons.PlateGeometryProvider.Call(candidate)), segmentDirection), coordinateTolerance))
						{
							double distance = Singletons.SingletonHolder0604.Invoke(Singletons.PlateGeometryProvider.Call(candidate), Singletons.AmberDial.Call(firstSegment));
							if (Singletons.SingletonHolder1163.Invoke(Singletons.InstanceHolder13510.Invoke(distance), Singletons.CalmKettle.Call(candidate) / 2d + cutDistance, AbsPointPositionTolerance))
							{
								weldedPlate = candidate;
								Singletons.InstanceHolder1442.Call(candidates, candidate, distance);
							}
							else if (Singletons.DoubleComparer.Invoke(distance, coordinateTolerance))
							{
								if (Singletons.StaticSelfHolder034.Invoke(Singletons.InstanceHolder0228.Call(Singletons.InstanceHolder1108.Call(candidate)), Singletons.AmberDial.Call(firstSegment), 0.0001, 0.0001, false) == GALVENO.Geometry3D.IntersectionResults.OnBorderCurve)
								{
									weldedPlate = candidate;
									Singletons.InstanceHolder1442.Call(candidates, candidate, distance);
								}
							}
						}
					}

					// When several plates match, those passing WithinUpperBand are taken. If that
					// still leaves more than one, WithinLowerBand is applied to all candidates. If
					// nothing passes, the first dictionary key is used. Otherwise the first plate
					// whose outline holds the hole segment's midpoint wins, and failing that the
					// first preferred plate.
					if (Singletons.StaticHolder078.Call(candidates) > 1)
					{
						KeyValuePair<IPlate, double>[] preferred = Enumerable.ToArray<KeyValuePair<IPlate, double>>(Enumerable.Where<KeyValuePair<IPlate, double>>(candidates, filter.WithinUpperBand));
						if (preferred.Length > 1)
						{
							preferred = Enumerable.ToArray<KeyValuePair<IPlate, double>>(Enumerable.Where<KeyValuePair<IPlate, double>>(candidates, filter.WithinLowerBand));
						}
						if (preferred.Length == 0)
						{
							weldedPlate = Enumerable.FirstOrDefault<IPlate>(Singletons.InstanceHolder143.Call(candidates));
						}
						else
						{
							bool found = false;
							foreach (KeyValuePair<IPlate, double> pair in preferred)
							{
								KeyValuePair<IPlate, double> entry = pair;
								IPoint3D midPoint = Singletons.SingletonHolder116.Invoke(holeSegment, 0.5);
								if (Singletons.StaticSelfHolder034.Invoke(Singletons.InstanceHolder0228.Call(Singletons.InstanceHolder1108.Call(Singletons.PairKeyReader.Invoke(ref entry))), midPoint, 0.0001, 0.0001, false) == GALVENO.Geometry3D.IntersectionResults.Inside)
								{
									weldedPlate = Singletons.PairKeyReader.Invoke(ref entry);
									found = true;
									break;
								}
							}
							if (!found)
							{
								weldedPlate = Singletons.PairKeyReader.Invoke(ref preferred[0]);
							}
						}
					}

					if (weldedPlate == null)
					{
						continue;
					}

					bool isSymmetricCut = cutMember != null && Singletons.SymmetryChecker.Invoke(cutMember);
					IRegion2D weldedPlateRegion = PlateTools.GetPlateRegion(weldedPlate);
					// The hole segment is split into the pieces that GetSegmentsOnPlate finds for
					// the cut result's plate and the welded plate, and each piece may get its own
					// weld.
					IList<IPolyLine3D> weldLines = GetSegmentsOnPlate(holeSegment, Singletons.InstanceHolder1108.Call(Singletons.SingletonHolder0499.Call(cutResult)), weldedPlate);
					for (int weldIndex = 0; weldIndex < Singletons.InstanceHolder0238.Call(weldLines); weldIndex++)
					{
						WeldSegment weldSegment = new WeldSegment();
						weldSegment.CutLineSegment = Singletons.InstanceHolder087.Call(weldLines, weldIndex);
						if (Enumerable.Contains<ISegment3D>(usedSegments, Singletons.StaticHolder039.Call(weldSegment.CutLineSegment, 0), SegmentComparer.Instance))
						{
							continue;
						}

						// weldData is shared by every weld line of this result, so its type is set
						// each time: double fillet at zero plate distance, otherwise the source
						// type again.
						double plateDistance = Singletons.SingletonHolder0604.Invoke(Singletons.PlateGeometryProvider.Call(weldedPlate), Singletons.AmberDial.Call(firstSegment));
						if (Singletons.DoubleComparer.Invoke(plateDistance, coordinateTolerance))
						{
							Singletons.SingletonHolder0524.Call(weldData, WeldTypeCode.wtDoubleFillet);
						}
						else
						{
							Singletons.SingletonHolder0524.Call(weldData, Singletons.SingletonHolder0219.Call(sourceWeld));
						}

						// The weld line starts as a copy of the cut line, shifted along the plate
						// vector (after SingletonHolder0217) by minus the plate distance.
						PolyLine3D weldLine = Singletons.SingletonHolder0805.Invoke(weldSegment.CutLineSegment);
						Vector3D plateShift = Singletons.SingletonHolder10910.Call(Singletons.PlateGeometryProvider.Call(weldedPlate));
						Singletons.SingletonHolder0217.Invoke(ref plateShift);
						plateShift = Singletons.Holder044.Invoke(plateShift, -plateDistance);
						Singletons.InstanceHolder00910.Invoke(weldLine, plateShift);

						IPoint3D start = Singletons.SingletonHolder0064.Call(Singletons.SingletonHolder1265.Call(weldedPlate), Singletons.AmberDial.Call(firstSegment));
						IPoint3D end = Singletons.SingletonHolder0064.Call(Singletons.SingletonHolder1265.Call(weldedPlate), Singletons.InstanceHolder1128.Call(firstSegment));
						// A two-point polygon from the segment ends, in the welded plate's plane
						// coordinates, is clipped against that plate's region to find the part of
						// the edge that lies on the plate.
						Polygon2D probe = Singletons.InstanceHolder068.Invoke(new Point[]
						{
							new Point(Singletons.SharedHolder068.Call(start), Singletons.DoubleNegate.Call(start)),
							new Point(Singletons.SharedHolder068.Call(end), Singletons.DoubleNegate.Call(end))
						});
						Singletons.IvoryIsland.Call(weldClipper);
						Singletons.StaticSelfHolder071.Call(weldClipper, probe, PolyType.ptSubject);
						Singletons.InstanceHolder0246.Call(weldClipper, weldedPlateRegion, PolyType.ptClip);
						IPolygon2D[] clipped = Enumerable.ToArray<IPolygon2D>(Singletons.SingletonHolder0253.Call(weldClipper));
						IPolygon2D clippedPart = null;
						bool createWeld = false;
						bool replacedByProjection = false;

						// With no overlap, a weld is still made if the hole line crosses the cut
						// segment's plane at that plane's point, within 1e-09, and the cut member
						// is not symmetric. Otherwise only a symmetric cut member goes on.
						if (clipped.Length == 0)
						{
							ISegment3D cutSegment = Singletons.StaticHolder039.Call(weldSegment.CutLineSegment, 0);
							Plane3D segmentPlane = Singletons.PlaneFactory.Invoke();
							Singletons.InstanceHolder0927.Call(segmentPlane, Singletons.Slot036.Invoke(Singletons.AmberDial.Call(cutSegment)));
							Singletons.IdleSentinel.Call(segmentPlane, Singletons.Sentinel097.Invoke(cutSegment));
							StraightLine holeLine = new StraightLine
							{
								Point = Singletons.Slot036.Invoke(Singletons.AmberDial.Call(firstSegment)),
								Direction = Singletons.Sentinel097.Invoke(firstSegment)
							};
							Point3D crossing = Singletons.InstanceHolder0293.Invoke(segmentPlane, ref holeLine);
							if (Singletons.DoubleComparer.Invoke(Singletons.SingletonHolder1107.Invoke(Singletons.InstanceHolder1168.Invoke(Singletons.Sentinel090.Call(segmentPlane)), Singletons.InstanceHolder1168.Invoke(crossing)), 1e-09) && !isSymmetricCut)
							{
								createWeld = true;
							}
							else
							{
								if (!isSymmetricCut)
								{
									continue;
								}

								// For a symmetric member, the plane through the cut segment ends
								// and the weld line start is intersected with the plate outline.
								// That piece is trimmed by planes at both cut-segment ends and
								// becomes the weld line. replacedByProjection keeps it from being
								// reworked below.
								Plane3D throughPlane = Singletons.SingletonHolder0282.Invoke(
									Singletons.Slot036.Invoke(Singletons.AmberDial.Call(cutSegment)),
									Singletons.Slot036.Invoke(Singletons.InstanceHolder1128.Call(cutSegment)),
									Singletons.Slot036.Invoke(Singletons.AmberDial.Call(Singletons.PolyLineSegmentAt.Call(weldLine, 0))));
								ILineSegment3D planeCut = Singletons.SingletonHolder09910.Invoke(Singletons.SingletonHolder1394.Invoke(Singletons.SingletonHolder0089.Call(Singletons.InstanceHolder0228.Call(Singletons.InstanceHolder1108.Call(weldedPlate))), throughPlane, 1e-06), throughPlane) as ILineSegment3D;
								if (Singletons.DoubleComparer.Invoke(plateDistance, coordinateTolerance) || planeCut == null)
								{
									continue;
								}

								Vector3D along = Singletons.SingletonHolder0839.Invoke(Singletons.Slot036.Invoke(Singletons.InstanceHolder1128.Call(cutSegment)), Singletons.Slot036.Invoke(Singletons.AmberDial.Call(cutSegment)));
								Plane3D startPlane = Singletons.PlaneFactory.Invoke();
								Singletons.InstanceHolder0927.Call(startPlane, Singletons.Slot036.Invoke(Singletons.AmberDial.Call(cutSegment)));
								Singletons.IdleSentinel.Call(startPlane, along);
								Plane3D endPlane = Singletons.PlaneFactory.Invoke();
								Singletons.InstanceHolder0927.Call(endPlane, Singletons.Slot036.Invoke(Singletons.InstanceHolder1128.Call(cutSegment)));
								Singletons.IdleSentinel.Call(endPlane, along);
								Point3D startPoint = Singletons.Holder85.Invoke(startPlane, planeCut);
								Point3D endPoint = Singletons.Holder85.Invoke(endPlane, planeCut);
								LineSegment3D projectedSegment = Singletons.InstanceHolder0416.Invoke();
								Singletons.NeutralTag.Call(projectedSegment, Singletons.InstanceHolder1168.Invoke(startPoint));
								Singletons.Holder6.Call(projectedSegment, Singletons.InstanceHolder1168.Invoke(endPoint));
								weldLine = Singletons.SingletonHolder58.Invoke(new ISegment3D[] { projectedSegment });
								createWeld = true;
								replacedByProjection = true;
							}
						}
						else
						{
							// The first clipped part whose InstanceHolder0625 value is not within
							// 1e-06 is taken. If none qualifies, createWeld stays false and the
							// piece is skipped.
							for (int c = 0; c < clipped.Length; c++)
							{
								clippedPart = clipped[c];
								if (!Singletons.DoubleComparer.Invoke(Singletons.InstanceHolder0625.Call(clippedPart), 1e-06))
								{
									createWeld = true;
									break;
								}
							}
						}

						if (!createWeld)
						{
							continue;
						}

						if (clippedPart != null && !replacedByProjection)
						{
							IPolyLine3D clippedLine = GeometryTools.PolygonToPolyLine3D(clippedPart, Singletons.SingletonHolder1265.Call(weldedPlate));
							Vector3D weldDirection = Singletons.Sentinel097.Invoke(Singletons.PolyLineSegmentAt.Call(weldLine, 0));
							Vector3D clippedDirection = Singletons.Sentinel097.Invoke(Singletons.StaticHolder039.Call(clippedLine, 0));
							// If StaticSelfHolder129 matches the two direction values against 0
							// within 1e-10, the clipped line goes through StaticHolder120 before
							// it becomes the weld line.
							if (Singletons.StaticSelfHolder129.Invoke(Singletons.StaticSelfHolder122.Invoke(weldDirection, clippedDirection), 0d, 1e-10))
							{
								clippedLine = Singletons.StaticHolder120.Invoke(clippedLine);
							}
							weldLine = clippedLine as PolyLine3D;
							// Both ends of the weld line are projected onto the cut segment's axis
							// through planes along the weld direction. The cut-side line then
							// covers the same span as the trimmed weld.
							Singletons.InstanceHolder0449.Invoke(ref cutAxis, Singletons.AmberDial.Call(Singletons.StaticHolder039.Call(weldSegment.CutLineSegment, 0)), Singletons.InstanceHolder1128.Call(Singletons.StaticHolder039.Call(weldSegment.CutLineSegment, 0)));
							ISegment3D weldFirstSegment = Singletons.PolyLineSegmentAt.Call(weldLine, 0);
							Vector3D weldNormal = Singletons.Sentinel097.Invoke(weldFirstSegment);
							Point3D projectedStart = Singletons.InstanceHolder0293.Invoke(Singletons.SingletonHolder1112.Invoke(Singletons.Slot036.Invoke(Singletons.AmberDial.Call(weldFirstSegment)), weldNormal), ref cutAxis);
							Point3D projectedEnd = Singletons.InstanceHolder0293.Invoke(Singletons.SingletonHolder1112.Invoke(Singletons.Slot036.Invoke(Singletons.InstanceHolder1128.Call(weldFirstSegment)), weldNormal), ref cutAxis);
							LineSegment3D cutLineSegment = Singletons.NimbusRelay.Invoke(Singletons.InstanceHolder1168.Invoke(projectedStart), Singletons.InstanceHolder1168.Invoke(projectedEnd));
							weldSegment.CutLineSegment = Singletons.SingletonHolder58.Invoke(new ISegment3D[] { cutLineSegment });
						}

						// A weld already in the model that IsWeldOnCutLine matches for this cut
						// line stops a second weld from being created.
						if (Enumerable.FirstOrDefault<IWeld>(Singletons.WeldListReader.Call(Singletons.SingletonHolder084.Call(model)), weldSegment.IsWeldOnCutLine) != null)
						{
							continue;
						}

						IWeld weld = Singletons.WeldCreator.Call(Singletons.WeldFactoryProvider.Call(model), context, weldedPlate, Singletons.SingletonHolder0499.Call(cutResult), weldData);
						WeldGeometry geometry = Singletons.InstanceHolder083.Invoke();
						Singletons.Slot043.Call(weld, geometry);
						Singletons.WeldGeometryAdder.Call(geometry, weldSegment.CutLineSegment);
						Singletons.Holder69.Call(geometry, weldLine);
						// A double fillet gets Center placement only when both weld-line ends lie
						// coincident on the welded plate's outline and both cut-line ends lie
						// coincident on the cut plate's outline.
						if (Singletons.InstanceHolder0858.Call(weld) == WeldTypeCode.wtDoubleFillet)
						{
							IPolyLine3D plateOutline = Singletons.InstanceHolder0228.Call(Singletons.InstanceHolder1108.Call(weldedPlate));
							IPoint3D weldStart = Singletons.AmberDial.Call(Singletons.PolyLineSegmentAt.Call(weldLine, 0));
							IPoint3D weldEnd = Singletons.InstanceHolder1128.Call(Singletons.PolyLineSegmentAt.Call(weldLine, 0));
							GALVENO.Geometry3D.IntersectionResults weldStartOnPlate = Singletons.StaticSelfHolder034.Invoke(plateOutline, weldStart, AbsPointPositionTolerance, 0.0001, false);
							GALVENO.Geometry3D.IntersectionResults weldEndOnPlate = Singletons.StaticSelfHolder034.Invoke(plateOutline, weldEnd, AbsPointPositionTolerance, 0.0001, false);
							IPolyLine3D cutPlateOutline = Singletons.InstanceHolder0228.Call(Singletons.InstanceHolder1108.Call(Singletons.SingletonHolder0499.Call(cutResult)));
							IPoint3D cutStart = Singletons.AmberDial.Call(Singletons.StaticHolder039.Call(weldSegment.CutLineSegment, 0));
							IPoint3D cutEnd = Singletons.InstanceHolder1128.Call(Singletons.StaticHolder039.Call(weldSegment.CutLineSegment, 0));
							GALVENO.Geometry3D.IntersectionResults cutStartOnPlate = Singletons.StaticSelfHolder034.Invoke(cutPlateOutline, cutStart, AbsPointPositionTolerance, 0.0001, false);
							GALVENO.Geometry3D.IntersectionResults cutEndOnPlate = Singletons.StaticSelfHolder034.Invoke(cutPlateOutline, cutEnd, AbsPointPositionTolerance, 0.0001, false);
							bool onBorders = IsCoincidentIntersection(weldStartOnPlate)
								&& IsCoincidentIntersection(weldEndOnPlate)
								&& IsCoincidentIntersection(cutStartOnPlate)
								&& IsCoincidentIntersection(cutEndOnPlate);
							if (onBorders)
							{
								Singletons.WeldPlacementSetter.Call(weld, WeldLinePlacemet.Center);
							}
						}
						// The segment is recorded so later pieces of the same result skip it. Then
						// the weld is passed to SingletonHolder122 with the girder.
						Singletons.ReedWeaver.Call(usedSegments, Singletons.StaticHolder039.Call(weldSegment.CutLineSegment, 0));
						Singletons.SingletonHolder122.Invoke(weld, girder);
					}
				}
			}
		}
	}
}
