/*
 * Builds a gusset plate connection for one straight connected beam. Execute checks the parameter
 * and gets the gusset: it creates one with CreatePlateFromParams or takes an existing plate. It
 * then cuts or trims the beam at a plane derived from the gusset, reshapes the gusset outline for
 * centred members by subtracting the beam's footprint, and moves the beam onto the gusset plane.
 * Finally it adds welds or a bolt grid according to the connection type. CreatePlateFromParams
 * gets the gusset's origin, in-plane axes and thickness from CalculationTangentGusset, which calls
 * CalculationNormalGusset and GetGussetThickness. Execute caches the gusset's region, LCS and
 * normal early and relies on them in every later step.
 */
using GALVENO;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Shapes.Steel;
using GALVENO.Geometry3D;
using Clipper = GALVENO.Geometry2D.ClipperController;
using SyneLin.Connections.Data;
using SyneLin.Connections.Exceptions;
using SyneLin.Connections.Model;
using Math = System.Math;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GALVENO.StructModel.Libraries.CrossSection;
using System.Windows;
using GALVENO.StructModel.Libraries.Material;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
	/// <summary>
	/// Gives the type a fixed Type.GUID, so any lookup keyed on that value depends on it staying
	/// unchanged.
	/// </summary>
	[Guid("D585D285-627C-4552-8C5D-B2F507F991D5")]
	public sealed class GussetCommand : ConnectionCommandBase
	{
		/// <summary>
		/// Tolerance in radians, used on circular hollow sections when comparing intersection
		/// angles with π and with multiples of the angular step between tube plates.
		/// </summary>
		private const double AngleTolerance = 0.0001;

		/// <summary>
		/// Section types that take the centred weld path, which welds the nearest parallel plate on
		/// each side of the gusset; other sections fall through to the circular hollow or generic
		/// plate-intersection welds.
		/// </summary>
		internal static readonly List<CrossSectionType> SupportedSections;

		/// <summary>
		/// Runs once per type, before the first use of SupportedSections.
		/// </summary>
		static GussetCommand()
		{
			// Starts from the rectangular section types and appends the two hollow types, so the
			// list holds those plus circular and S hollow sections.
			List<CrossSectionType> list = CrossSectionTools.GetRectangularCrossSectionTypes();
			list.Add(CrossSectionType.SteelCircularHollow);
			list.Add(CrossSectionType.SteelSHollow);
			SupportedSections = list;
			// Shrinks the list's capacity to its count, since the shown code only reads it
			// afterwards.
			SupportedSections.TrimExcess();
		}

		/// <summary>
		/// Forwards to the static Execute and returns the gusset plate as object.
		/// </summary>
		public override object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			return GussetCommand.Execute(context, param, model);
		}

		/// <summary>
		/// Builds or adopts the gusset, cuts the member against it, moves the member onto it, then
		/// adds welds or bolts. Throws CommandExecutionException when the member or gusset is
		/// missing, when the member is curved, or when the member cannot be cut against the gusset.
		/// A gusset created here is deactivated before some of these throws.
		/// </summary>
		public static IPlate Execute(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			IGussetParam gussetParam = param as IGussetParam;
			// A parameter of any other type is rejected at once, before any model object is
			// touched.
			if (gussetParam == null)
			{
				throw new CommandParamTypeException(Messages.GetString("TypeOfParameterShouldBe", typeof(IGussetParam).Name));
			}
			IConnectedBeam connectionMember = gussetParam.ConnectedBeam;
			if (connectionMember == null)
			{
				throw new CommandExecutionException(Messages.GetString("ConnectedBeamCannotNull"));
			}
			// Curved members are refused because the later steps treat AxisLine and the first
			// polyline segment as the member's straight axis.
			if (ConnectedBeamTools.IsCurved(connectionMember))
			{
				throw new CommandExecutionException(Messages.GetString("ConnectedBeamIsCurved"));
			}
			// Neighbours are cast with as, so a neighbour that is a plate is passed here as null
			// next to the connected beam.
			ConnectedBeamTools.ValidateUniqueBeams(new IConnectedBeam[]
			{
				connectionMember,
				gussetParam.FirstNeighbour as IConnectedBeam,
				gussetParam.SecondNeighbour as IConnectedBeam
			});
			ConnectedToType connectedToType = gussetParam.ConnectedToType;
			IPlate gusset;
			// Internal builds a new plate from the neighbour geometry. Other values use
			// ConnectedTo as the plate, and that plate is null if ConnectedTo is not a plate.
			if (connectedToType == ConnectedToType.Internal)
			{
				gusset = CreatePlateFromParams(context, gussetParam, model);
			}
			else
			{
				gusset = gussetParam.ConnectedTo as IPlate;
				if (connectedToType == ConnectedToType.ExistingPlate)
				{
					// Gives an existing plate a new Region3D built from its current region, before
					// the outline is reassigned further down.
					gusset.Region = new Region3D(gusset.Region);
				}
				IPlate connectionMemberB = gussetParam.ConnectionMemberB;
				// When a second member plate is given, the beam is first aligned to the plates
				// according to the position code.
				if (connectionMemberB != null)
				{
					GussetCommand3.AlignBeamToPlates(gussetParam.ConnectedBeam, connectionMemberB, gusset, gussetParam.PositionCode);
				}
			}
			if (gusset == null)
			{
				throw new CommandExecutionException(Messages.GetString("GussetIsNull"));
			}
			// region is the gusset's own region object, so assigning region.Outline later changes
			// the gusset's shape directly.
			IRegion3D region = gusset.Region;
			IMatrix44 matrix = gusset.LCS;
			Vector3D normal = gusset.Surface.Normal;
			StraightLine beamAxis = connectionMember.AxisLine;
			// Gets the cutting plane for the member; null means the member and gusset give no
			// usable intersection.
			Plane3D plane = GussetCommand3.BuildGussetPlane(connectionMember, gusset, GALVENO.Geometry2D.IntersectionType.Intersection);
			if (plane == null)
			{
				if (connectedToType == ConnectedToType.Internal)
				{
					// Only a gusset created by this call is deactivated; an existing plate's state
					// is left as it was.
					gusset.IsActive = false;
				}
				throw new CommandExecutionException(Messages.GetString("UnableCutConnectedBeam"));
			}
			// One clipper is reused: first to test whether the gusset overlaps the member's
			// plates, then to subtract the member's footprint from the gusset outline.
			ClipperController clipperController = new ClipperController(5d, 1e+08, false);
			CutCommandParam cutCommandParam = new CutCommandParam();
			cutCommandParam.Plane = plane;
			cutCommandParam.ModifiedObject = connectionMember;
			cutCommandParam.Orientation = CutOrientation.Perpendicular;
			// The cut plane is offset by Gap, leaving that clearance between the member end and
			// the gusset.
			cutCommandParam.Offset = gussetParam.Gap;
			cutCommandParam.ExtendBeforeCut = false;
			// Line members have no plates to cut or clip, so they take the branch below.
			bool isLine = ConnectedBeamTools.IsLine(connectionMember);
			if (isLine)
			{
				// Instead of cutting, writes the point where the beam axis meets the Gap-offset
				// plane into the start point of the first polyline segment, moving the line
				// member's end.
				GeometryTools.CopyTo(GeometryTools.GetIntersection(GeometryTools.OffsetPlane(plane, gussetParam.Gap), ref beamAxis), connectionMember.Polyline.GetSegment(0).StartPoint);
			}
			else
			{
				try
				{
					// A failed cut is not rethrown: a gusset created here is deactivated, and
					// execution continues to the overlap test below.
					CutCommand.Execute(context, cutCommandParam, model);
				}
				catch (Exception)
				{
					if (connectedToType == ConnectedToType.Internal)
					{
						gusset.IsActive = false;
					}
				}
				// Projects the gusset region and every member plate into the gusset's 2D LCS.
				IRegion2D gussetRegion = GeometryTools.GetRegion2D(region, matrix);
				clipperController.Add(gussetRegion, ClipperLib.PolyType.ptSubject);
				foreach (IPlate beamPlate in connectionMember.Plates.Values)
				{
					IRegion2D plateRegion = GeometryTools.GetRegion2D(beamPlate.Region, matrix);
					clipperController.Add(plateRegion, ClipperLib.PolyType.ptClip);
				}
				// An empty intersection means no member plate overlaps the gusset in its plane, so
				// the member cannot be connected.
				if (!clipperController.Intersection().Any())
				{
					if (connectedToType == ConnectedToType.Internal)
					{
						gusset.IsActive = false;
					}
					throw new CommandExecutionException(Messages.GetString("UnableCutConnectedBeam"));
				}
			}

			// Filled only by the footprint step for centred, non-line members; the centred weld
			// step below reads it.
			List<Tuple<IConnectedBeam, IVirtualSurface>> virtualSurfaces = new List<Tuple<IConnectedBeam, IVirtualSurface>>();
			if (gussetParam.PositionCode == PositionCode.Center || gussetParam.PositionCode == PositionCode.BothSides)
			{
				if (gussetParam.CurveType != CurveType.Line)
				{
					// The gusset outline is flattened to 2D, with arcs discretized using parameter
					// 15. The polygon serves as the clip area for weld lines on line members.
					PolyLine3D outline = new PolyLine3D(region.Outline);
					GeometryTools.TransformToLCS(matrix, outline);
					IList<IPoint3D> outlinePoints = new List<IPoint3D>(outline.Count + 1);
					GeometryTools.DiscretizePolyline(outline, outlinePoints, true, 15d);
					Polygon2D outlinePolygon = new Polygon2D(outlinePoints.Select(p => new Point(p.X, p.Y)));
					// The overlap-test subject is replaced by the outer outline alone, so the
					// difference below is taken against the gusset's boundary.
					clipperController.ClearSubject();
					clipperController.Add(GeometryTools.GetPolyline2D(region.Outline, matrix), ClipperLib.PolyType.ptSubject);
					if (isLine)
					{
						// For a line member the footprint is a strip along the axis as wide as the
						// smaller bound dimension. Example: bounds 40 by 60 give size 40, a side
						// offset of 20 and a 40-wide strip.
						Rect bounds = connectionMember.CrossSection.GetBounds();
						double size = Math.Min(bounds.Width, bounds.Height);
						IPolyLine2D beamAxis2D = GeometryTools.GetPolyline2D(connectionMember.Polyline, matrix);
						// Perpendicular to the projected axis from the start point to the end of
						// the first segment. It is normalized, then scaled to half the strip
						// width.
						Vector sideOffset = GeometryTools.GetPerpendicular(beamAxis2D.Segments[0].EndPoint - beamAxis2D.StartPoint);
						sideOffset.Normalize();
						sideOffset = sideOffset * (size / 2d);
						// Closed rectangle: start+offset, end+offset, end-offset, start-offset,
						// then back to the start.
						PolyLine2D beamShape = new PolyLine2D();
						beamShape.StartPoint = beamAxis2D.StartPoint + sideOffset;
						IPolyLine2D beamOutline = beamShape;
						beamOutline.Segments.Add(new LineSegment2D(beamAxis2D.Segments[0].EndPoint + sideOffset));
						beamOutline.Segments.Add(new LineSegment2D(beamAxis2D.Segments[0].EndPoint - sideOffset));
						beamOutline.Segments.Add(new LineSegment2D(beamAxis2D.StartPoint - sideOffset));
						beamOutline.Update();
						// A non-zero notch reshapes the strip before it is subtracted, so the
						// gusset cut-out follows the notch too.
						if (!MathTool.IsZero(gussetParam.Notch, 1e-09))
						{
							GussetCommand3.ApplyGussetNotch(gussetParam, ref beamOutline);
						}
						clipperController.Add(beamOutline, ClipperLib.PolyType.ptClip);

						// Separate clipper: the two long sides of the strip, clipped by the gusset
						// outline polygon, give the weld lines inside the gusset.
						ClipperController weldClipper = new ClipperController(5d, 1e+08, false);
						weldClipper.Add(outlinePolygon, ClipperLib.PolyType.ptClip);
						Polygon2D firstSide = new Polygon2D();
						firstSide.Add(beamAxis2D.StartPoint + sideOffset);
						firstSide.Add(beamAxis2D.Segments[0].EndPoint + sideOffset);
						weldClipper.Add(firstSide, ClipperLib.PolyType.ptSubject);
						Polygon2D secondSide = new Polygon2D();
						secondSide.Add(beamAxis2D.StartPoint - sideOffset);
						secondSide.Add(beamAxis2D.Segments[0].EndPoint - sideOffset);
						weldClipper.Add(secondSide, ClipperLib.PolyType.ptSubject);
						IEnumerable<IPolygon2D> weldPolygons = weldClipper.Intersection();
						// Plane through the axis point, normal to the axis; each weld line's copy
						// is moved so that its first segment crosses this plane at the plane's
						// point.
						Plane3D axisPlane = GeometryTools.CreatePlane(beamAxis.Point, beamAxis.Direction);
						foreach (IPolygon2D weldPolygon in weldPolygons)
						{
							IWeld weld = model.Factory.CreateWeld(context, gusset, connectionMember as IWeldable, gussetParam.Weld);
							WeldGeometry weldGeometry = new WeldGeometry();
							weld.Geometry = weldGeometry;
							// Line keeps the clipped position on the gusset, while SourceLine
							// holds the copy moved by the shift toward the axis plane.
							IPolyLine3D weldLine = GeometryTools.ToPolyLine3D(weldPolygon, matrix);
							PolyLine3D movedLine = new PolyLine3D(weldLine);
							Point3D intersectionPoint = GeometryTools.GetIntersection(axisPlane, weldLine.GetSegment(0) as ILineSegment3D);
							Vector3D shift = axisPlane.PointOnPlane - intersectionPoint;
							GeometryTools.MovePolyline(movedLine, shift);
							weldGeometry.Line = weldLine;
							weldGeometry.SourceLine = movedLine;
						}
					}
					else
					{
						// This is the same beam as connectionMember; its box is copied and
						// inflated by 5 before its faces are read.
						IConnectedBeam pairedBeam = gussetParam.ConnectedBeam;
						CircumscribedBox box = new CircumscribedBox((CircumscribedBox)pairedBeam.CircumscribedBox);
						box.Inflate(5d);
						ILineSegment3D firstSegment = pairedBeam.Polyline.GetSegment(0) as ILineSegment3D;
						StraightLine pairedAxis = pairedBeam.AxisLine;
						// (-axis) × gusset normal gives a unit direction in the gusset plane,
						// perpendicular to the member axis, across the member's width.
						Vector3D sideDirection = pairedAxis.Direction;
						sideDirection.Negate();
						sideDirection = Vector3D.CrossProduct(sideDirection, normal);
						sideDirection.Normalize();
						// The end point lies where the first segment meets the plane perpendicular
						// to the member at its connection point; the footprint spans from the axis
						// point to it.
						Point3D endPoint = GeometryTools.GetIntersection(ConnectedBeamTools.GetPerpendicularPlane(pairedBeam, GeometryTools.ToPoint3D(pairedBeam.ConnectionPoint)), firstSegment);
						Point3D axisPoint = pairedAxis.Point;
						IVirtualSurface[] surfaces = null;
						if (CrossSectionTools.IsCircularHollow(connectionMember.CrossSection))
						{
							int firstIndex, secondIndex;
							double firstAngle, secondAngle;
							// For a tube, the two places where the gusset surface meets the wall
							// are given as plate indices and angles in the member's local Y-Z
							// plane; on failure surfaces stays null and no footprint is
							// subtracted.
							if (GussetCommand3.TryGetIntersectionAngles(connectionMember, gusset.Surface, cutCommandParam, out firstIndex, out secondIndex, out firstAngle, out secondAngle))
							{
								CssSteelCircularHollow circularSection = connectionMember.CrossSection.Component.Parts[0].Shape as CssSteelCircularHollow;
								// Member plates are keyed from 1, so index i maps to key i+1.
								IPlate firstPlate = connectionMember.Plates[firstIndex + 1];
								double firstCos = Math.Cos(firstAngle);
								double firstSin = Math.Sin(firstAngle);
								// Point on the tube circle and its radial normal in local
								// coordinates. Example: radius 50 and angle 0 give origin (0,50,0)
								// and normal (0,1,0); angle π/2 gives (0,0,50) and (0,0,1).
								Point3D firstOrigin = new Point3D(0d, circularSection.Radius * firstCos, circularSection.Radius * firstSin);
								Vector3D firstNormal = new Vector3D(0d, firstCos, firstSin);
								IPlate secondPlate = connectionMember.Plates[secondIndex + 1];
								double secondCos = Math.Cos(secondAngle);
								double secondSin = Math.Sin(secondAngle);
								Point3D secondOrigin = new Point3D(0d, circularSection.Radius * secondCos, circularSection.Radius * secondSin);
								Vector3D secondNormal = new Vector3D(0d, secondCos, secondSin);
								surfaces = new IVirtualSurface[]
								{
									new VirtualSurface(firstOrigin, firstNormal, new IPlate[] { firstPlate }),
									new VirtualSurface(secondOrigin, secondNormal, new IPlate[] { secondPlate })
								};
							}
						}
						else
						{
							// Other sections use two faces of the inflated box, chosen from the
							// end point and the side direction.
							surfaces = box.GetVirtualSurfaces(endPoint, sideDirection);
						}
						// Needs exactly two surfaces, one for each side of the member, to bound
						// the footprint.
						if (surfaces != null && surfaces.Length == 2)
						{
							virtualSurfaces.AddRange(surfaces.Select(surface => new Tuple<IConnectedBeam, IVirtualSurface>(pairedBeam, surface)));
							// Surface points and normals are in the member's LCS and are moved to
							// global coordinates before the planes are built.
							Plane3D firstPlane = GeometryTools.CreatePlane(pairedBeam.LCS.TransformToGCS(surfaces[0].Point), pairedBeam.LCS.TransformToGCS(surfaces[0].Normal));
							Plane3D secondPlane = GeometryTools.CreatePlane(pairedBeam.LCS.TransformToGCS(surfaces[1].Point), pairedBeam.LCS.TransformToGCS(surfaces[1].Normal));
							// Each plane is hit by two lines along the side direction, one through
							// the end point and one through the axis point, giving the four
							// footprint corners.
							Point3D firstEnd = GeometryTools.GetIntersection(firstPlane, endPoint, sideDirection);
							Point3D secondEnd = GeometryTools.GetIntersection(secondPlane, endPoint, sideDirection);
							Point3D firstStart = GeometryTools.GetIntersection(firstPlane, axisPoint, sideDirection);
							Point3D secondStart = GeometryTools.GetIntersection(secondPlane, axisPoint, sideDirection);
							Point3D[] corners = new Point3D[5];
							corners[0] = matrix.TransformToLCS(firstEnd);
							corners[1] = matrix.TransformToLCS(firstStart);
							corners[2] = matrix.TransformToLCS(secondStart);
							corners[3] = matrix.TransformToLCS(secondEnd);
							// Repeating the first corner closes the footprint polygon.
							corners[4] = corners[0];
							PolyLine2D cutShape = Polyline2DBuilder.Init(6);
							cutShape.StartPoint = new Point(corners[0].X, corners[0].Y);
							IPolyLine2D cutOutline = cutShape;
							for (int i = 1; i < corners.Length; i++)
							{
								cutOutline.Segments.Add(new LineSegment2D(new Point(corners[i].X, corners[i].Y)));
							}
							if (!MathTool.IsZero(gussetParam.Notch, 1e-09))
							{
								GussetCommand3.ApplyGussetNotch(gussetParam, ref cutOutline);
							}
							cutOutline.Update();
							clipperController.Add(cutOutline, ClipperLib.PolyType.ptClip);
						}
					}
					// Difference: the gusset outline minus every clip shape added above.
					IEnumerable<IRegion2D> enumerable = clipperController.Execute(ClipperLib.ClipType.ctDifference);
					if (enumerable != null && enumerable.Any())
					{
						// Only the first resulting region is kept. If the difference is empty or
						// null, the outline stays unchanged.
						IPolyLine2D polyline = enumerable.First().Outline;
						polyline.Update();
						region.Outline = GeometryTools.GetPolyline3D(polyline, matrix);
					}
				}
				// Moves the member by minus its connection point's distance from the gusset
				// surface, along the gusset's unit Z. Example: a distance of 12 moves it by -12
				// along Z.
				double surfaceDistance = GeometryTools.GetDistance(gusset.Surface, connectionMember.ConnectionPoint);
				if (!MathTool.IsZero(surfaceDistance, 1e-09))
				{
					Vector3D moveDirection = (Vector3D)gusset.LCS.AxisZ;
					moveDirection.Normalize();
					ConnectedBeamTools.Move(connectionMember, moveDirection * -surfaceDistance);
				}
			}
			else if (gussetParam.ConnectionMemberB == null)
			{
				PlateSurface plateSurface = gusset.Surface;
				// Expresses the gusset plane in the member's LCS so that it can be measured
				// against the member's local box corners.
				Plane3D localPlane = GeometryTools.CreatePlane(connectionMember.LCS.TransformToLCS(plateSurface.PointOnPlane), connectionMember.LCS.TransformToLCS(plateSurface.Normal));
				ICircumscribedBox circumscribedBox = connectionMember.CircumscribedBox;
				IPoint3D[] array = new IPoint3D[]
				{
					circumscribedBox.MinPoint,
					circumscribedBox.MaxPoint
				};
				double num2;
				// LeftSide takes the larger corner distance plus half the gusset thickness,
				// RightSide takes the smaller minus half. Example: distances +30 and -30 with
				// thickness 10 give 35 and -35; any other code gives 0.
				if (gussetParam.PositionCode == PositionCode.LeftSide)
				{
					num2 = array.Max(p => GeometryTools.GetDistance(localPlane, p));
					num2 += gusset.Thickness / 2d;
				}
				else if (gussetParam.PositionCode == PositionCode.RightSide)
				{
					num2 = array.Min(p => GeometryTools.GetDistance(localPlane, p));
					num2 -= gusset.Thickness / 2d;
				}
				else
				{
					num2 = 0d;
				}
				Vector3D vector6 = (Vector3D)gusset.LCS.AxisZ;
				vector6.Normalize();
				// Moves the member by that amount, negated, along the gusset's unit Z.
				ConnectedBeamTools.Move(connectionMember, vector6 * -num2);
			}

			if (gussetParam.ConnectionType == ConnectionType.Welded)
			{
				// Welds are only made when a weld is given and its type is not None.
				if (gussetParam.Weld != null && gussetParam.Weld.WeldType != WeldTypeCode.None)
				{
					if (gussetParam.PositionCode == PositionCode.Center && gussetParam.CurveType != CurveType.Line)
					{
						// Each surface pair comes from the footprint step: the beam whose LCS
						// holds the surface, and the surface with its plates.
						foreach (Tuple<IConnectedBeam, IVirtualSurface> pair in virtualSurfaces)
						{
							IVirtualSurface item = pair.Item2;
							if (item.Plates != null && item.Plates.Any())
							{
								Plane3D surfacePlane = GeometryTools.CreatePlane(pair.Item1.LCS.TransformToGCS(item.Point), pair.Item1.LCS.TransformToGCS(item.Normal));
								IPlate surfacePlate = item.Plates.First();
								Plane3D platePlane = surfacePlate.Surface;
								// Only straight outline segments whose two ends both lie within
								// 1e-6 of the surface plane become welds, meaning edges cut along
								// that face.
								foreach (ISegment3D segment in region.Outline.Segments.Where(segment => segment.SegmentType == SegmentType.Line))
								{
									double startDistance = GeometryTools.GetDistance(surfacePlane, segment.StartPoint);
									double endDistance = GeometryTools.GetDistance(surfacePlane, segment.EndPoint);
									if (MathTool.IsEqual(startDistance, 0d, 1e-06) && MathTool.IsEqual(endDistance, 0d, 1e-06))
									{
										Point3D segmentStart = GeometryTools.ToPoint3D(segment.StartPoint);
										// Projects the segment start onto the plate surface along
										// the plate normal. The resulting shift moves the weld
										// line from the gusset edge onto the plate.
										Vector3D shift = GeometryTools.GetIntersection(surfacePlate.Surface, segmentStart, platePlane.Normal) - segmentStart;
										IWeld weld = model.Factory.CreateWeld(context, surfacePlate, gusset, gussetParam.Weld);
										WeldGeometry weldGeometry = new WeldGeometry();
										PolyLine3D sourceLine = new PolyLine3D();
										sourceLine.Add(segment);
										PolyLine3D movedLine = new PolyLine3D(sourceLine);
										GeometryTools.MovePolyline(movedLine, shift);
										weldGeometry.Line = movedLine;
										weldGeometry.SourceLine = sourceLine;
										weld.Geometry = weldGeometry;
									}
								}
							}
						}
					}
					else if (isLine)
					{
						// Line members get their welds from the generic helper.
						WeldTools.CreateWelds(context, model, connectionMember, gusset, gussetParam.Weld);
					}
					else if (gussetParam.PositionCode == PositionCode.RightSide || gussetParam.PositionCode == PositionCode.LeftSide)
					{
						List<IPlate> list5;
						// Side gussets weld to a member plate parallel to the gusset. With several
						// candidates, the one whose surface lies closest to the gusset point is
						// chosen.
						if (ConnectedBeamTools.TryGetPlatesInPlane(connectionMember, gusset.Surface.Normal, out list5, 1e-09))
						{
							IPlate ext;
							if (list5.Count > 1)
							{
								Point3D referencePoint = gusset.Surface.PointOnPlane;
								ext = list5.MinBy(p => Math.Abs(GeometryTools.GetSignedDistance(p.Surface, ref referencePoint)));
							}
							else
							{
								ext = list5[0];
							}
							int[] array2 = new int[]
							{
								1,
								3
							};
							// Welds are first made on outline edges 1 and 3. If fewer than two
							// welds result, all outline indices from 0 to Count-1 are passed in
							// the other index argument instead.
							if (GussetCommand3.CreateEdgeWelds(context, model, ext, gusset, array2, null, gussetParam.Weld).Count < 2)
							{
								array2 = Enumerable.Range(0, region.Outline.Count).ToArray();
								GussetCommand3.CreateEdgeWelds(context, model, ext, gusset, null, array2, gussetParam.Weld);
							}
						}
					}
					else if (gussetParam.PositionCode == PositionCode.Center)
					{
						PlateSurface plateSurface2 = gusset.Surface;
						// Sections in SupportedSections are welded to the nearest parallel plate
						// on each side of the gusset.
						if (connectionMember.CrossSection != null && SupportedSections.IndexOf(connectionMember.CrossSection.CrossSectionType) > -1)
						{
							List<Tuple<Vector3D, IPlate>> list7 = new List<Tuple<Vector3D, IPlate>>();
							List<Tuple<Vector3D, IPlate>> list8 = new List<Tuple<Vector3D, IPlate>>();
							foreach (IPlate plate2 in connectionMember.Plates.Values)
							{
								// Skips plates perpendicular to the gusset; the rest are sorted by
								// which side of their surface the gusset point lies on.
								if (!MathTool.IsZero(Vector3D.DotProduct(plate2.Surface.Normal, plateSurface2.Normal), 1e-09))
								{
									// Signed offset along the gusset normal. Example: with the
									// normal (0,0,1) and the gusset at z=0, a plate at z=20 gives
									// -20 and goes to list7, and a plate at z=-20 gives 20 and
									// goes to list8.
									double num3 = Vector3D.DotProduct(plateSurface2.PointOnPlane - plate2.Surface.PointOnPlane, plateSurface2.Normal);
									Vector3D vector7 = num3 * plateSurface2.Normal;
									if (MathTool.IsLesser(num3, 0d, 1e-10))
									{
										list7.Add(new Tuple<Vector3D, IPlate>(vector7, plate2));
									}
									else
									{
										list8.Add(new Tuple<Vector3D, IPlate>(vector7, plate2));
									}
								}
							}
							// From list8 the plate with the shortest offset is picked, and from
							// list7 the longest. The null checks cover an empty side.
							Tuple<Vector3D, IPlate> nearest = list8.MinBy(t => t.Item1.Length);
							if (nearest != null)
							{
								// Outline segments 1 and 3 of the chosen plate are welded, each
								// with the offset vector to the gusset.
								ILineSegment3D firstEdge = nearest.Item2.Region.Outline.GetSegment(1) as ILineSegment3D;
								GussetCommand3.CreateWeldInject(context, model, nearest.Item2, gusset, firstEdge, nearest.Item1, gussetParam.Weld);
								ILineSegment3D secondEdge = nearest.Item2.Region.Outline.GetSegment(3) as ILineSegment3D;
								GussetCommand3.CreateWeldInject(context, model, nearest.Item2, gusset, secondEdge, nearest.Item1, gussetParam.Weld);
							}
							Tuple<Vector3D, IPlate> farthest = list7.MaxBy(t => t.Item1.Length);
							if (farthest != null)
							{
								ILineSegment3D firstEdge = farthest.Item2.Region.Outline.GetSegment(1) as ILineSegment3D;
								GussetCommand3.CreateWeldInject(context, model, farthest.Item2, gusset, firstEdge, farthest.Item1, gussetParam.Weld);
								ILineSegment3D secondEdge = farthest.Item2.Region.Outline.GetSegment(3) as ILineSegment3D;
								GussetCommand3.CreateWeldInject(context, model, farthest.Item2, gusset, secondEdge, farthest.Item1, gussetParam.Weld);
							}
						}
						else
						{
							// Records whether the tube branch created any weld; if not, the
							// generic plate-intersection welds below run.
							bool flag = false;
							if (CrossSectionTools.IsCircularHollow(connectionMember.CrossSection))
							{
								CssSteelCircularHollow cs = connectionMember.CrossSection.Component.Parts[0].Shape as CssSteelCircularHollow;
								StraightLine straightLine3 = connectionMember.AxisLine;
								Point3D point3D = default(Point3D);
								Vector3D vector8 = default(Vector3D);
								// Plane at the cut member end: the axis meets the cut plane offset
								// by the cut offset, and the member's X axis is the normal.
								Plane3D beamEndPlane = GeometryTools.CreatePlane(GeometryTools.GetIntersection(GeometryTools.OffsetPlane(cutCommandParam.Plane, cutCommandParam.Offset), ref straightLine3), (Vector3D)connectionMember.LCS.AxisX);
								if (GeometryTools.TryGetIntersection(beamEndPlane, plateSurface2, ref point3D, ref vector8))
								{
									// The line where the end plane meets the gusset plane, as a
									// point and a direction in the member's LCS. Its Y and Z give
									// a 2D line for a circle intersection about the local origin.
									Point3D localPoint = connectionMember.LCS.TransformToLCS(point3D);
									Vector3D localDirection = connectionMember.LCS.TransformToLCS(vector8);
									Point3D secondLocalPoint = localPoint + localDirection;
									double radius = cs.Radius;
									double num = localPoint.Y;
									double num2 = secondLocalPoint.Y;
									double diff = localPoint.Z;
									double diff2 = secondLocalPoint.Z;
									// Standard line-circle intersection: d is the cross term of
									// the two points, dr the segment length, and the discriminant
									// is r²dr²-d². Example: r=50 and the line Z=30 give d=-30,
									// dr=1 and a discriminant of 1600, so the points are (±40,
									// 30).
									double d = num * diff2 - num2 * diff;
									double num3 = num2 - num;
									double num4 = diff2 - diff;
									double num5 = Math.Sqrt(num3 * num3 + num4 * num4);
									double value = radius * radius * num5 * num5 - d * d;
									// A discriminant of 1e-6 or less means the line misses or only
									// touches the circle, so no tube welds are made here.
									if (!MathTool.IsLesserOrEqual(value, 1e-06, 1e-10))
									{
										value = Math.Sqrt(value);
										double num6 = MathTool.IsLesser(num4, 0d, 1e-10) ? -1.0 : 1.0;
										double a = (d * num4 + num6 * num3 * value) / (num5 * num5);
										double a2 = (-d * num3 + Math.Abs(num4) * value) / (num5 * num5);
										double a3 = (d * num4 - num6 * num3 * value) / (num5 * num5);
										double a4 = (-d * num3 - Math.Abs(num4) * value) / (num5 * num5);
										Point firstIntersection = new Point(a, a2);
										Point secondIntersection = new Point(a3, a4);
										// This is the line's first point, not the circle centre;
										// the intersection nearer to it gets its angle stored in
										// num8.
										Point center = new Point(localPoint.Y, localPoint.Z);
										Vector vector2 = center - firstIntersection;
										double num7 = vector2.Length;
										vector2 = center - secondIntersection;
										double num8;
										double num9;
										if (num7 > vector2.Length)
										{
											num8 = Math.Atan2(a4, a3);
											num9 = Math.Atan2(a2, a);
										}
										else
										{
											num8 = Math.Atan2(a2, a);
											num9 = Math.Atan2(a4, a3);
										}
										// If either angle is π within tolerance, the pair is set
										// to 0 and π. Negative angles are then wrapped into [0,
										// 2π). Example: -π/2 becomes 3π/2.
										if (MathTool.IsEqual(num8, Math.PI, AngleTolerance) || MathTool.IsEqual(num9, Math.PI, AngleTolerance))
										{
											num8 = 0.0;
											num9 = Math.PI;
										}
										if (MathTool.IsLesser(num8, 0d, 1e-10))
										{
											num8 = 2.0 * Math.PI + num8;
										}
										if (MathTool.IsLesser(num9, 0d, 1e-10))
										{
											num9 = 2.0 * Math.PI + num9;
										}
										int num10 = 0;
										int num11 = 0;
										double num12 = connectionMember.Plates.Count;
										// Angular step per tube plate. Example: 16 plates give π/8
										// ≈ 0.3927; an angle of π/4 that floors to 1 through
										// rounding leaves a remainder equal to the step, so the
										// index is bumped to 2.
										double num13 = 2.0 * Math.PI / num12;
										int num14 = (int)Math.Floor(num8 / num13);
										if (MathTool.IsEqual(num8 - num14 * num13, num13, AngleTolerance))
										{
											num10 = 1;
										}
										int num15 = (int)Math.Floor(num9 / num13);
										if (MathTool.IsEqual(num9 - num15 * num13, num13, AngleTolerance))
										{
											num11 = 1;
										}
										// A weld is made only when the angle lands on a plate
										// boundary within the tolerance. It runs along outline
										// segment 1 of that plate and is placed on the edge.
										if (MathTool.IsZero(num8 - (num14 + num10) * num13, AngleTolerance))
										{
											flag = true;
											IPlate firstWeldedPlate = connectionMember.Plates[num14 + 1 + num10];
											IWeld weld = model.Factory.CreateWeld(context, gusset, firstWeldedPlate, gussetParam.Weld);
											WeldGeometry weldGeometry = new WeldGeometry();
											PolyLine3D sourceLine = new PolyLine3D();
											sourceLine.Add(firstWeldedPlate.Region.Outline.GetSegment(1));
											PolyLine3D weldLine = new PolyLine3D(sourceLine);
											weldGeometry.Line = weldLine;
											weldGeometry.SourceLine = sourceLine;
											weld.Geometry = weldGeometry;
											weld.Placement = WeldLinePlacemet.OnEdge;
										}
										if (MathTool.IsZero(num9 - (num15 + num11) * num13, AngleTolerance))
										{
											flag = true;
											IPlate secondWeldedPlate = connectionMember.Plates[num15 + 1 + num11];
											IWeld weld2 = model.Factory.CreateWeld(context, gusset, secondWeldedPlate, gussetParam.Weld);
											WeldGeometry weldGeometry2 = new WeldGeometry();
											PolyLine3D sourceLine2 = new PolyLine3D();
											sourceLine2.Add(secondWeldedPlate.Region.Outline.GetSegment(1));
											PolyLine3D weldLine2 = new PolyLine3D(sourceLine2);
											weldGeometry2.Line = weldLine2;
											weldGeometry2.SourceLine = sourceLine2;
											weld2.Geometry = weldGeometry2;
											weld2.Placement = WeldLinePlacemet.OnEdge;
										}
									}
								}
							}
							// Fallback for every other case: each member plate whose region
							// crosses the gusset plane is welded along that crossing.
							if (!flag)
							{
								LineSegment3D ep = new LineSegment3D();
								IPoint3D intersectionPoint = new GALVENO.Geometry3D.Point3D();
								Plane3D cuttingPlane = new Plane3D();
								Tuple<List<Tuple<Region3D, List<LineSegment3D>>>, List<Tuple<Region3D, List<LineSegment3D>>>, List<Tuple<LineSegment3D, LineSegment3D, LineSegment3D>>> regionIntersection = default(Tuple<List<Tuple<Region3D, List<LineSegment3D>>>, List<Tuple<Region3D, List<LineSegment3D>>>, List<Tuple<LineSegment3D, LineSegment3D, LineSegment3D>>>);
								foreach (IPlate plate3 in connectionMember.Plates.Values)
								{
									if (GeometryTools.TryGetIntersection(plate3.Region, plateSurface2, ref regionIntersection))
									{
										// The first intersection segment of the first region is
										// used, and points from it form the line ep.
										LineSegment3D lineSegment3D = regionIntersection.Item1[0].Item2[0];
										StraightLine straightLine = connectionMember.AxisLine;
										cuttingPlane.PointOnPlane = straightLine.Point;
										cuttingPlane.Normal = straightLine.Direction;
										Tuple<IPoint3D, IPoint3D> tuple4 = GeometryTools.CreateLineAndFindIntersection(cuttingPlane, lineSegment3D.StartPoint, lineSegment3D.EndPoint);
										ep.StartPoint = tuple4.Item1;
										ep.EndPoint = tuple4.Item2;
										List<GALVENO.Geometry3D.Point3D> list3 = new List<GALVENO.Geometry3D.Point3D>();
										foreach (ISegment3D outlineSegment in gusset.Region.Outline.Segments)
										{
											ILineSegment3D lineLineSegment3D = outlineSegment as ILineSegment3D;
											// A new point is built from each hit, because the same
											// intersectionPoint object is passed by ref on every
											// call.
											if (GeometryTools.TryGetSegmentIntersection(ep, lineLineSegment3D, ref intersectionPoint, 1e-14))
											{
												list3.Add(new GALVENO.Geometry3D.Point3D(intersectionPoint));
											}
										}
										LineSegment3D beamAxis4 = null;
										// With one hit the weld runs from ep's start to the hit;
										// with two or more it runs between the first two hits;
										// with none, no weld is made.
										if (list3.Count == 1)
										{
											beamAxis4 = new LineSegment3D(ep.StartPoint, list3[0]);
										}
										else if (list3.Count > 1)
										{
											beamAxis4 = new LineSegment3D(list3[0], list3[1]);
										}
										if (beamAxis4 != null)
										{
											IWeld weld3 = model.Factory.CreateWeld(context, plate3, gusset, gussetParam.Weld);
											WeldGeometry weldGeometry3 = new WeldGeometry();
											PolyLine3D polyLine3D4 = new PolyLine3D();
											polyLine3D4.Add(beamAxis4);
											PolyLine3D polyLine3D5 = new PolyLine3D(polyLine3D4);
											// Shift is the plate's Z axis with its gusset-local Z
											// removed, normalized, then scaled by half the plate
											// thickness. Example: local (0.6,0,0.8) becomes
											// (1,0,0), which is 5 for a plate 10 thick.
											GALVENO.Geometry3D.Vector3D localAxis = gusset.LCS.TransformToLCS(plate3.LCS.AxisZ);
											localAxis.DirectionZ = 0d;
											GALVENO.Geometry3D.Vector3D weldShift = gusset.LCS.TransformToGCS(localAxis);
											weldShift = weldShift.Normalize;
											weldShift = 0.5 * plate3.Thickness * weldShift;
											GeometryTools.MovePolyline(polyLine3D5, weldShift);
											weldGeometry3.Segment = polyLine3D4.GetSegment(0);
											weldGeometry3.Line = polyLine3D5;
											weldGeometry3.SourceLine = polyLine3D4;
											weld3.Geometry = weldGeometry3;
											weld3.Placement = WeldLinePlacemet.OnSurface;
										}
									}
								}
							}
						}
					}
				}
			}
			else if (gussetParam.ConnectionType == ConnectionType.Bolted)
			{
				if (isLine)
				{
					// Bolted gussets are not supported for line members.
					throw new CommandExecutionException(Messages.GetString("UnsupportedPositionCode"));
				}
				List<IPlate> list9;
				// Finds member plates parallel to the gusset within 0.005 and keeps those in
				// contact with it.
				if (ConnectedBeamTools.TryGetPlatesInPlane(connectionMember, gusset.Surface.Normal, out list9, 0.005))
				{
					List<IPlate> list10 = list9.Where(plate4 => MatchesPlateThickness(gusset, plate4)).ToList();
					if (list10.Count == 0)
					{
						throw new CommandExecutionException(Messages.GetString("NoPlateFound"));
					}
					// The gusset is put first in the list. With three or more plates, the list is
					// sorted against a point 1000 units along the gusset normal from the
					// connection point.
					list10.Insert(0, gusset);
					if (list10.Count > 2)
					{
						Point3D input3 = GeometryTools.ToPoint3D(connectionMember.ConnectionPoint) + gusset.Surface.Normal * 1000d;
						list10.Sort(new Singletons.PlateDistanceComparer(ref input3));
					}
					IPlate ifSelected = gusset;
					// The bolt partner is the first plate in the list that is not the gusset.
					IPlate otherPlate = list10[0] != gusset ? list10[0] : list10[1];
					IPoint3D gridOrigin = gussetParam.FastenerParam == null
						? GridTools.GetGridOrigin(gussetParam.BoltGrid, connectionMember, otherPlate)
						: GenericFastener.GetOrigin(gussetParam.FastenerParam.Layout, connectionMember, otherPlate);
					// Puts the grid origin on the first plate's mid-plane by zeroing its Z in that
					// plate's LCS.
					gridOrigin = list10[0].LCS.TransformToLCS(gridOrigin);
					gridOrigin.Z = 0d;
					gridOrigin = list10[0].LCS.TransformToGCS(gridOrigin);
					// Grid frame: X and Y from the partner plate, Z from the gusset. Z is flipped
					// when the gusset lies on the negative side of the partner's surface.
					Matrix44 matrix44 = new Matrix44(gridOrigin, otherPlate.LCS.AxisX, otherPlate.LCS.AxisY, matrix.AxisZ);
					Point3D gussetPoint = gusset.Surface.PointOnPlane;
					if (GeometryTools.GetSignedDistance(otherPlate.Surface, ref gussetPoint) < 0d)
					{
						matrix44.AxisZ = matrix44.AxisZ * -1d;
					}
					// Only a Custom bolt grid with a non-zero Rotation is turned about its Z axis.
					if (gussetParam.BoltGrid.PositionCode == PositionCode.Custom && !MathTool.IsZero(gussetParam.BoltGrid.Rotation, 1e-09))
					{
						matrix44.Rotate(gussetParam.BoltGrid.Rotation, Axis.Z);
					}
					// A generic fastener layout uses its own matrix and grid overload; otherwise
					// the bolt grid parameters build the grid.
					if (gussetParam.FastenerParam != null)
					{
						matrix44 = GenericFastener.GetMatrix(gussetParam.FastenerParam, Fastener.Bolt, list10, ifSelected, matrix44) as Matrix44;
						ConnectorGridParam gridParam = ConnectorGridParam.Create(list10, gussetParam.FastenerParam);
						model.Factory.CreateFastenerGrid(context, gridParam, matrix44, Fastener.Bolt, default(Rect));
					}
					else
					{
						ConnectorGridParam gridParam2 = ConnectorGridParam.Create(list10, gussetParam.BoltGrid);
						model.Factory.CreateFastenerGrid(context, ifSelected, gridParam2, matrix44, false, Fastener.Bolt);
					}
				}
			}
			PlateExtensions.UpdateGeometry(gusset);
			return gusset;
		}

		/// <summary>
		/// True when the plates' mid-planes are half their combined thickness apart within 0.005.
		/// Example: gusset 10 and plate 8 need a distance of 9.
		/// </summary>
		private static bool MatchesPlateThickness(IPlate gusset, IPlate plate)
		{
			Point3D platePoint = plate.Surface.PointOnPlane;
			return MathTool.IsEqual(Math.Abs(GeometryTools.GetSignedDistance(gusset.Surface, ref platePoint)), (gusset.Thickness + plate.Thickness) / 2d, 0.005);
		}

		/// <summary>
		/// Makes the gusset plate from the neighbour geometry, with a rectangular, triangular or
		/// chamfered outline. When NeighbourWeld is set and not None, it also welds the bottom edge
		/// to the first neighbour and the left edge to the second.
		/// </summary>
		internal static IPlate CreatePlateFromParams(IScriptExecutionContext context, IGussetParam param, IConnectionModel model)
		{
			IConnectedBeam connectedBeam = param.ConnectedBeam;
			// A plate as the first neighbour with a beam as the second is refused when the
			// connected member has a non-zero rotation.
			if (param.FirstNeighbour != null && param.FirstNeighbour is IPlate && param.SecondNeighbour != null && param.SecondNeighbour is IConnectedBeam && !MathTool.IsZero((connectedBeam.Member as IBeamProperties).Rotation, 1e-09))
			{
				throw new CommandExecutionException(Messages.GetString("GussetCandInvalidConnectedAngleWithNeighbour"));
			}
			Plane3D firstSurface;
			ICollection<IPlate> firstPlates;
			IPlate neighbourPlate;
			double thickness;
			Plane3D secondSurface;
			ICollection<IPlate> secondPlates;
			IPlate secondPlate;
			Point3D point;
			Vector3D x;
			Vector3D y;
			// thickness comes back from the width output of CalculationTangentGusset; x and y are
			// the gusset's in-plane directions.
			GussetCommand.CalculationTangentGusset(param, connectedBeam, null, out firstSurface, out firstPlates, out neighbourPlate, out thickness, out secondSurface, out secondPlates, out secondPlate, out point, out x, out y);
			Vector3D vector3 = Vector3D.CrossProduct(x, y);
			vector3.Normalize();
			// A non-zero Offset repeats the calculation with the member axis moved Offset units
			// along the unit normal x × y.
			if (!MathTool.IsZero(param.Offset, 1e-09))
			{
				Vector3D customNormal = vector3 * param.Offset;
				GussetCommand.CalculationTangentGusset(param, connectedBeam, customNormal, out firstSurface, out firstPlates, out neighbourPlate, out thickness, out secondSurface, out secondPlates, out secondPlate, out point, out x, out y);
			}
			// The origin is where three planes meet: the gusset plane through point, the first
			// neighbour surface and the second surface. NaN means the planes have no single common
			// point.
			Point3D point2 = GeometryTools.IntersectPlanes(GeometryTools.CreatePlane(point, vector3), firstSurface, secondSurface).Position;
			if (GeometryTools.IsNaN(point2))
			{
				throw new CommandExecutionException(Messages.GetString("ConnectedBeamCannotNull"));
			}
			Vector3D secondNormal = secondSurface.Normal;
			// With a second neighbour the point moves half the width along x, and the later
			// half-width move back cancels it. Without one, Shift moves it instead.
			if (param.SecondNeighbour != null)
			{
				point2 = point2 + 0.5 * param.Width * x;
			}
			if (!MathTool.IsZero(param.Shift, 1e-09) && param.SecondNeighbour == null)
			{
				point2 = point2 + param.Shift * x;
			}
			// Projects point2 and point2+y onto the second surface along its normal; their
			// difference gives the height direction on that surface.
			Point3D upperPoint = point2 + y;
			Point3D lowerProjection = GeometryTools.GetIntersection(secondSurface, point2, secondNormal);
			Vector3D heightDirection = GeometryTools.GetIntersection(secondSurface, upperPoint, secondNormal) - lowerProjection;
			heightDirection.Normalize();
			Vector3D axisY = Vector3D.CrossProduct(x, vector3);
			// x × normal can point either way; it is flipped to agree with the height direction.
			if (MathTool.IsLesser(Vector3D.DotProduct(axisY, heightDirection), 0d, 1e-10))
			{
				axisY.Negate();
			}
			// point2 becomes the bottom-left corner. Example: width 200, no second neighbour and
			// zero shift put the corners at -100 and +100 along x from the three-plane point.
			point2 = point2 + x * (-0.5 * param.Width);
			Matrix44 lcs = new Matrix44((GALVENO.Geometry3D.Vector3D)x, (GALVENO.Geometry3D.Vector3D)axisY);
			GeometryTools.SetOrigin(lcs, point2);
			// The normal is re-read from the new LCS so it matches the stored axes.
			vector3 = (Vector3D)lcs.AxisZ;
			// Material comes from the parameter, or otherwise from the neighbour plate.
			IMaterial material = PlateTools.GetMaterial(context, param.Material, neighbourPlate);
			IPlate plate = model.Factory.CreatePlate(context);
			plate.Param = param;
			plate.Material = material;
			plate.PartType = ConnectionPartType.Gusset;
			plate.LCS = lcs;
			plate.Thickness = thickness;
			GALVENO.Geometry3D.Point3D bottomLeft = (GALVENO.Geometry3D.Point3D)point2;
			GALVENO.Geometry3D.Point3D bottomRight = (GALVENO.Geometry3D.Point3D)(point2 + x * param.Width);
			Vector3D heightAxis;
			// When the second neighbour is a plate, the height axis follows the line where the
			// gusset plane meets that plate's surface, oriented toward the gusset's Y. The left
			// edge then lies along the plate.
			if (secondPlate != null && secondSurface != null)
			{
				Vector3D lcsY = (Vector3D)lcs.AxisY;
				heightAxis = new Vector3D(lcsY.X, lcsY.Y, lcsY.Z);
				heightAxis.Normalize();
				GALVENO.Geometry3D.Point3D upperLeft = (GALVENO.Geometry3D.Point3D)(point2 + heightAxis * param.Height);
				Point3D firstCorner = GeometryTools.ToPoint3D(bottomLeft);
				Point3D secondCorner = GeometryTools.ToPoint3D(bottomRight);
				Point3D thirdCorner = GeometryTools.ToPoint3D(upperLeft);
				Point3D linePoint = default(Point3D);
				Vector3D lineDirection = default(Vector3D);
				if (GeometryTools.TryGetIntersection(GeometryTools.CreatePlane(firstCorner, secondCorner, thirdCorner), secondSurface, ref linePoint, ref lineDirection))
				{
					lineDirection.Normalize();
					Vector3D sideDirection = (Vector3D)(upperLeft - bottomLeft);
					sideDirection.Normalize();
					if (MathTool.IsLesser(Vector3D.DotProduct(sideDirection, lineDirection), 0d, 1e-10))
					{
						lineDirection.Negate();
					}
					heightAxis = lineDirection;
				}
				else
				{
					heightAxis = heightDirection;
				}
			}
			else
			{
				heightAxis = heightDirection;
			}
			// Outline order: the bottom edge, the shape-specific edges from bottom-right to
			// top-left, then the left edge closing the loop.
			GALVENO.Geometry3D.Point3D topLeft = (GALVENO.Geometry3D.Point3D)(point2 + heightAxis * param.Height);
			IPolyLine3D polyLine3D = plate.Region.Outline;
			PlateShapeCode shapeCode = param.ShapeCode;
			LineSegment3D bottomEdge = new LineSegment3D(bottomLeft, bottomRight);
			polyLine3D.Add(bottomEdge);
			if (shapeCode == PlateShapeCode.Rectangular)
			{
				GALVENO.Geometry3D.Point3D topRight = (GALVENO.Geometry3D.Point3D)(GeometryTools.ToPoint3D(bottomRight) + heightAxis * param.Height);
				polyLine3D.Add(new LineSegment3D(bottomRight, topRight));
				polyLine3D.Add(new LineSegment3D(topRight, topLeft));
			}
			else if (shapeCode == PlateShapeCode.Triangular)
			{
				polyLine3D.Add(new LineSegment3D(bottomRight, topLeft));
			}
			else if (shapeCode == PlateShapeCode.Chamfer)
			{
				// Chamfer corners in (x, height) terms. Example: width 200, height 150, chamfer
				// height 50 and chamfer width 120 give (0,0), (200,0), (200,50), (120,150) and
				// (0,150).
				GALVENO.Geometry3D.Point3D p2 = (GALVENO.Geometry3D.Point3D)(GeometryTools.ToPoint3D(bottomRight) + heightAxis * param.ChamferHeight);
				GALVENO.Geometry3D.Point3D p3 = (GALVENO.Geometry3D.Point3D)(GeometryTools.ToPoint3D(topLeft) + x * param.ChamferWidth);
				polyLine3D.Add(new LineSegment3D(bottomRight, p2));
				polyLine3D.Add(new LineSegment3D(p2, p3));
				polyLine3D.Add(new LineSegment3D(p3, topLeft));
			}
			else
			{
				// Any other shape code throws before a weld is created.
				throw Validator.ThrowNotSupportedPositionCodeException();
			}
			LineSegment3D leftEdge = new LineSegment3D(topLeft, bottomLeft);
			polyLine3D.Add(leftEdge);
			if (param.NeighbourWeld != null && param.NeighbourWeld.WeldType != WeldTypeCode.None)
			{
				if (firstPlates.Any())
				{
					IPlate firstPlate = firstPlates.First();
					// The bottom edge weld is moved from the gusset onto the first neighbour
					// surface along that surface's normal.
					Vector3D shift = GeometryTools.GetIntersection(firstPlate.Surface, point2, firstPlate.Surface.Normal) - point2;
					IWeld weld = model.Factory.CreateWeld(context, neighbourPlate, plate, param.NeighbourWeld);
					WeldGeometry weldGeometry = new WeldGeometry();
					PolyLine3D sourceLine = new PolyLine3D();
					sourceLine.Add(bottomEdge);
					PolyLine3D weldLine = new PolyLine3D(sourceLine);
					GeometryTools.MovePolyline(weldLine, shift);
					weldGeometry.Line = weldLine;
					weldGeometry.SourceLine = sourceLine;
					weld.Geometry = weldGeometry;
				}
				if (secondPlates != null && secondPlates.Any())
				{
					// The left edge weld is moved onto the second neighbour plate's surface in the
					// same way.
					IPlate otherPlate = secondPlates.First();
					Vector3D shift2 = GeometryTools.GetIntersection(otherPlate.Surface, point2, otherPlate.Surface.Normal) - point2;
					IWeld weld2 = model.Factory.CreateWeld(context, otherPlate, plate, param.NeighbourWeld);
					WeldGeometry weldGeometry2 = new WeldGeometry();
					PolyLine3D sourceLine2 = new PolyLine3D();
					sourceLine2.Add(leftEdge);
					PolyLine3D weldLine2 = new PolyLine3D(sourceLine2);
					GeometryTools.MovePolyline(weldLine2, shift2);
					weldGeometry2.Line = weldLine2;
					weldGeometry2.SourceLine = sourceLine2;
					weld2.Geometry = weldGeometry2;
				}
			}
			return plate;
		}

		/// <summary>
		/// A non-zero parameter thickness always wins. Otherwise the thickness of the given plate
		/// is used; with no plate, the first neighbour's plate is found via
		/// CalculationNormalGusset.
		/// </summary>
		internal static double GetGussetThickness(IGussetParam param, IPlate gusset = null)
		{
			if (!MathTool.IsZero(param.Thickness, 1e-09))
			{
				return param.Thickness;
			}
			if (gusset == null)
			{
				IConnectedBeam connectedBeam = param.ConnectedBeam;
				StraightLine straightLine = connectedBeam.AxisLine;
				Point3D point = straightLine.Point;
				Vector3D direction = straightLine.Direction;
				IConnectedBeam bmd = null;
				Plane3D plane3D;
				ICollection<IPlate> collection;
				GussetCommand.CalculationNormalGusset(param, connectedBeam, null, out plane3D, out collection, out gusset, ref point, ref direction, ref bmd);
			}
			if (!MathTool.IsZero(param.Thickness, 1e-09))
			{
				return param.Thickness;
			}
			return gusset.Thickness;
		}

		/// <summary>
		/// Gives the gusset's origin and in-plane X and Y axes, the first and second neighbour
		/// surfaces and plates, and the thickness through width. An optional normalCustomCase moves
		/// the member axis point before any plane is found.
		/// </summary>
		private static void CalculationTangentGusset(IGussetParam param, IConnectedBeam beamCB, Vector3D? normalCustomCase, out Plane3D beam1Surface, out ICollection<IPlate> beam1Plates, out IPlate beam2Plate, out double width, out Plane3D beam2Surface, out ICollection<IPlate> cheesePlates, out IPlate cheesePlate, out Point3D globalOriginGusset, out Vector3D globalXAxisGusset, out Vector3D globalYAxisGusset)
		{
			StraightLine straightLine = beamCB.AxisLine;
			Point3D point = straightLine.Point;
			Vector3D direction = straightLine.Direction;
			if (normalCustomCase.HasValue)
			{
				point = point + normalCustomCase.Value;
			}
			// The axis direction is reversed before the first neighbour surface is found and
			// intersected.
			direction.Negate();
			IConnectedBeam neighbourBeam = null;
			GussetCommand.CalculationNormalGusset(param, beamCB, normalCustomCase, out beam1Surface, out beam1Plates, out beam2Plate, ref point, ref direction, ref neighbourBeam);
			// point2 is where the reversed axis line meets the first neighbour's surface.
			Point3D point2 = GeometryTools.GetIntersection(beam1Surface, point, direction);
			width = GussetCommand.GetGussetThickness(param, beam2Plate);
			IConnectedBeam bmd = param.SecondNeighbour as IConnectedBeam;
			beam2Surface = null;
			cheesePlates = null;
			cheesePlate = null;
			if (bmd != null)
			{
				// A second beam gives its surface and plates as a pair with the member. Without
				// plates, a fallback plane from the same helper is used.
				if (!GeometryTools.GetConnectecBeamDirectionAndPlane(bmd, beamCB, true, true, out beam2Surface, out cheesePlates))
				{
					throw ConnectionErrorFactory.CreateBeamPairException(bmd, beamCB);
				}
				if (cheesePlates == null)
				{
					beam2Surface = GeometryTools.TryGetTuBendingPlaneIfNotExist(point, direction, bmd, beam2Surface, out cheesePlates, false);
				}
			}
			else
			{
				// A plate as the second neighbour gives its surface directly. Without any second
				// neighbour, a plane through point2 normal to the first neighbour beam's first
				// segment is used.
				cheesePlate = param.SecondNeighbour as IPlate;
				if (cheesePlate != null)
				{
					cheesePlates = new IPlate[]
					{
						cheesePlate
					};
					beam2Surface = GeometryTools.GetVSSurface(cheesePlate, ref point);
				}
				else if (neighbourBeam != null)
				{
					beam2Surface = GeometryTools.CreatePlane(point2, GeometryTools.GetDirection(neighbourBeam.Polyline.GetSegment(0) as ILineSegment3D));
				}
			}
			if (param.SecondNeighbour != null)
			{
				// With a second neighbour, the origin is where the member's first segment meets
				// the second surface; otherwise it is point2 plus the first surface's normal.
				globalOriginGusset = GeometryTools.GetIntersection(beam2Surface, beamCB.Polyline.GetSegment(0) as ILineSegment3D);
			}
			else
			{
				globalOriginGusset = point2 + beam1Surface.Normal;
			}
			Vector3D vector = Vector3D.CrossProduct(direction, beam1Surface.Normal);
			// A zero cross product means the member axis lies along the surface normal. The X axis
			// is then the neighbour's axis projected onto the surface, and Y is the reversed axis.
			if (MathTool.IsZero(vector.Length, 1e-06))
			{
				StraightLine straightLine2 = neighbourBeam.AxisLine;
				Vector3D neighbourDirection = straightLine2.Direction;
				Point3D shiftedPoint = point + neighbourDirection;
				Point3D point3D = GeometryTools.GetIntersection(beam1Surface, point, beam1Surface.Normal);
				Point3D point3D2 = GeometryTools.GetIntersection(beam1Surface, shiftedPoint, beam1Surface.Normal);
				globalXAxisGusset = point3D2 - point3D;
				globalXAxisGusset.Normalize();
				globalYAxisGusset = direction;
				return;
			}
			// Without a second neighbour, X follows the neighbour axis, and Y is the part of point
			// minus point2 that is perpendicular to X. The origin then moves one unit along Y from
			// point2.
			if (bmd == null && cheesePlate == null)
			{
				StraightLine straightLine3 = neighbourBeam.AxisLine;
				globalXAxisGusset = straightLine3.Direction;
				Point3D point3D = GeometryTools.GetIntersection(GeometryTools.CreatePlane(point, globalXAxisGusset), point2, globalXAxisGusset);
				globalYAxisGusset = point - point3D;
				if (MathTool.IsZero(globalYAxisGusset.Length, 1e-06))
				{
					globalYAxisGusset = direction;
				}
				globalYAxisGusset.Normalize();
				globalOriginGusset = point2;
				globalOriginGusset = globalOriginGusset + globalYAxisGusset;
				return;
			}
			vector.Normalize();
			// (dir × n) × n is a unit direction in the first surface, lying in the plane of the
			// axis and the surface normal.
			Vector3D vector3 = Vector3D.CrossProduct(vector, beam1Surface.Normal);
			vector3.Normalize();
			Plane3D plane3D = GeometryTools.CreatePlane(point, vector3);
			// point2 is projected onto two parallel planes with that normal, one through point and
			// one through point+direction. The difference of the projections is X; zero length
			// falls back to the in-surface direction.
			Point3D point3D3 = GeometryTools.GetIntersection(plane3D, point2, vector3);
			Point3D point3D4 = point + direction;
			plane3D.PointOnPlane = point3D4;
			Point3D point3D5 = GeometryTools.GetIntersection(plane3D, point2, vector3);
			globalXAxisGusset = point3D5 - point3D3;
			if (MathTool.IsZero(globalXAxisGusset.Length, 1e-06))
			{
				globalXAxisGusset = vector3;
			}
			globalXAxisGusset.Normalize();
			// Y runs from the first projection to point; zero length falls back to the reversed
			// axis.
			globalYAxisGusset = point - point3D3;
			if (MathTool.IsZero(globalYAxisGusset.Length, 1e-06))
			{
				globalYAxisGusset = direction;
			}
			globalYAxisGusset.Normalize();
		}

		/// <summary>
		/// Finds the first neighbour's surface and plates, and returns the plate in beam2Plate. A
		/// plate neighbour needs a beam as the second neighbour; a beam neighbour is paired with
		/// the member; any other neighbour type throws.
		/// </summary>
		private static void CalculationNormalGusset(IGussetParam param, IConnectedBeam beamCB, Vector3D? normalCustomCase, out Plane3D beam1Surface, out ICollection<IPlate> beam1Plates, out IPlate beam2Plate, ref Point3D originGusset, ref Vector3D beamCbAxis, ref IConnectedBeam neighbourBeam)
		{
			beam2Plate = param.FirstNeighbour as IPlate;
			if (beam2Plate != null)
			{
				if (param.SecondNeighbour == null || param.SecondNeighbour is IPlate)
				{
					throw new CommandExecutionException(Messages.GetString("NotSupportedOption"));
				}
				// A plate neighbour's surface comes from GetVSSurface with the origin passed by
				// ref, and that plate is the only plate returned.
				beam1Surface = GeometryTools.GetVSSurface(beam2Plate, ref originGusset);
				beam1Plates = new IPlate[]
				{
					beam2Plate
				};
				return;
			}
			if (param.FirstNeighbour is IConnectedBeam)
			{
				neighbourBeam = param.FirstNeighbour as IConnectedBeam;
				if (normalCustomCase.HasValue)
				{
					// With a custom normal, the pairing uses the shifted axis line together with
					// the member's box instead of the member itself.
					ICircumscribedBox box = beamCB.CircumscribedBox;
					StraightLine axis = new StraightLine(ref originGusset, ref beamCbAxis);
					if (!GeometryTools.GetConnectecBeamDirectionAndPlane(neighbourBeam, axis, box, true, true, out beam1Surface, out beam1Plates))
					{
						throw ConnectionErrorFactory.CreateBeamPairException(neighbourBeam, beamCB);
					}
				}
				else if (!GeometryTools.GetConnectecBeamDirectionAndPlane(neighbourBeam, beamCB, true, true, out beam1Surface, out beam1Plates))
				{
					throw ConnectionErrorFactory.CreateBeamPairException(neighbourBeam, beamCB);
				}
				// Without plates from the pairing, a fallback plane and its plates are taken, and
				// the first of those plates is returned.
				if (beam1Plates != null && beam1Plates.Any())
				{
					beam2Plate = beam1Plates.First();
				}
				else
				{
					beam1Surface = GeometryTools.TryGetTuBendingPlaneIfNotExist(originGusset, beamCbAxis, neighbourBeam, beam1Surface, out beam1Plates, false);
					beam2Plate = beam1Plates.First();
				}
				Point3D neighbourPoint;
				Vector3D neighbourDirection;
				GeometryTools.GetBeamAxis(neighbourBeam, out neighbourPoint, out neighbourDirection);
				return;
			}
			throw new CommandExecutionException(Messages.GetString("UnsupportedNeighbour"));
		}
	}
}
