/*
 * Cuts an opening of a predefined shape into a connection's main plate and, if requested, builds
 * tube plates and welds around it. Execute checks the parameters and runs ExecuteWithParams once
 * for each requested position, moving the opening by another step each time. ExecuteWithParams
 * finds the opening centre with GetCenterPoint and builds 2D outlines in the plate's local system
 * through the shape builders. A Clipper pass then decides whether the shape becomes an inner
 * opening or cuts back the plate outline. The plate passed as PlateTop is changed in place on
 * every pass, so later positions work on the region that earlier passes already cut.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using CI.Math;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Media;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
	/// <summary>
	/// Command entry point, registered under a fixed COM Guid. All geometry helpers are static and
	/// read their settings from the IPlateOpeningParam passed through them.
	/// </summary>
	[Guid("041CA0F5-7C16-44D2-840A-5B21D550B54F")]
	public class PlateOpeningCommand : ConnectionCommandBase
	{
		/// <summary>
		/// Returns PlateTop as the first element in every successful case, followed by any tube
		/// plates from the first position. A missing or wrongly typed parameter, a repeated member,
		/// or a null plate throws before any geometry is touched.
		/// </summary>
		public static IPlate[] Execute(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			if (!(param is IPlateOpeningParam parameters))
			{
				throw new ArgumentException(Resource.PARAMETER_NULL_ERROR);
			}

			ConnectedBeamTools.ValidateUniqueBeams(new[] { parameters.Member });
			IPlate platem = parameters.PlateTop;
			if (platem == null)
			{
				throw new SyneLinException(Resource.PARAMETER_PLATE_NULL_ERROR);
			}

			// The first position uses ShiftX unchanged. Its returned tube plates are the only ones
			// this method collects.
			List<IPlate> plates = ExecuteWithParams(context, parameters, model, parameters.ShiftX);

			if (parameters.PositionsCount > 1)
			{
				// Each further position adds ShiftXstep once more. For example, ShiftX 100,
				// ShiftXstep 50 and PositionsCount 3 cut the plate at shifts 100, 150 and 200.
				var shiftIncremet = parameters.ShiftX;
				for (int i = 1; i < parameters.PositionsCount; i++)
				{
					shiftIncremet += parameters.ShiftXstep;
					ExecuteWithParams(context, parameters, model, shiftIncremet);
				}
			}

			if (plates != null)
			{
				// Names are set before the main plate is inserted, so SetNames only sees the newly
				// created tube plates.
				PlateExtensions.SetNames(plates, null);
				plates.Insert(0, platem);
			}
			else
			{
				// ExecuteWithParams returns null when no tube plates were made, so the result is
				// then just the main plate.
				var newPlates = new List<IPlate>();
				newPlates.Add(platem);
				plates = newPlates;
			}

			return plates.ToArray();
		}

		/// <summary>
		/// Execute method
		/// </summary>
		/// <param name="context">Context</param>
		/// <param name="param">Parameters</param>
		/// <param name="model">Model</param>
		/// <returns>Command result</returns>
		public override object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			return Execute(context, param, model);
		}

		/// <summary>
		/// Reports whether the new plate outline still carries the member's supported edges. For
		/// each supported edge, it looks for an outline segment with the same end points (in either
		/// direction, within tolerance) in the original region and then in the new region. Each
		/// matched edge is retargeted to the new segment as a side effect, even if the caller later
		/// throws. It returns true for a null member or null edge list, true for an empty list, and
		/// otherwise true only if at least one edge was matched in both regions.
		/// </summary>
		internal static bool IntersectsRegionEdges(IConnectedBeam member, IRegion3D originalRegion, IRegion3D newRegion, double tolerance = 1e-05)
		{
			if (member?.SupportedEdges == null)
			{
				return true;
			}

			bool result = false;
			if (member?.SupportedEdges != null && originalRegion != null && newRegion != null)
			{
				if (member.SupportedEdges.Count == 0)
				{
					result = true;
				}
				else
				{
					// The outline segment collection is cast to IList, so it must actually
					// implement that interface.
					IList<ISegment3D> oriSegments = (IList<ISegment3D>)originalRegion.Outline.Segments;
					IList<ISegment3D> newSegments = (IList<ISegment3D>)newRegion.Outline.Segments;
					foreach (SupportedEdge supportedEdge in member.SupportedEdges)
					{
						IPoint3D startPoint = supportedEdge.Segment.StartPoint;
						IPoint3D endPoint = supportedEdge.Segment.EndPoint;
						ISegment3D startSegment = oriSegments.FirstOrDefault(segment =>
							(GeomOperation.IsEqual(segment.StartPoint, startPoint, tolerance) && GeomOperation.IsEqual(segment.EndPoint, endPoint, tolerance)) ||
							(GeomOperation.IsEqual(segment.EndPoint, startPoint, tolerance) && GeomOperation.IsEqual(segment.StartPoint, endPoint, tolerance)));
						if (startSegment != null)
						{
							ISegment3D endSegment = newSegments.FirstOrDefault(segment =>
								(GeomOperation.IsEqual(segment.StartPoint, startPoint, tolerance) && GeomOperation.IsEqual(segment.EndPoint, endPoint, tolerance)) ||
								(GeomOperation.IsEqual(segment.EndPoint, startPoint, tolerance) && GeomOperation.IsEqual(segment.StartPoint, endPoint, tolerance)));
							if (endSegment != null)
							{
								// The supported edge now points at the segment object of the new
								// region, which the caller then assigns to the plate.
								supportedEdge.Segment = endSegment;
								result = true;
							}
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Public preview of the opening outline at the first position (ShiftX), in the plate's
		/// local 2D system. It does not change the plate.
		/// </summary>
		public static List<IPolyLine2D> GetGeometryOfOpening(IPlateOpeningParam parameters, int divisionCylindricalTubes, int divisionRectangularTube)
		{
			IConnectedBeam member = parameters.Member;
			IPlate plate = parameters.PlateTop;
			Point centerPoint = GetCenterPoint(parameters, parameters.ShiftX, member, plate);
			double xx = centerPoint.X;
			double z = centerPoint.Y;
			IRegion2D sdm = GeomOperation.ConvertRegionTo2D(plate.Region, plate.LCS);
			return GetGeometryOfOpening(parameters, divisionCylindricalTubes, divisionRectangularTube, xx, z, sdm);
		}

		/// <summary>
		/// Calculates the center point of an opening created from parameters.
		/// </summary>
		/// <param name="parameters">Parameters of the opening</param>
		/// <param name="shiftX">Shift along the X-axis</param>
		/// <param name="member">Check the parameters, the member of the connection</param>
		/// <param name="plate">Main plate of the connection</param>
		/// <returns>The center point of the opening</returns>
		public static Point GetCenterPoint(IPlateOpeningParam parameters, double shiftX, IConnectedBeam member, IPlate plate)
		{
			// Returns the opening centre as a 2D point whose X is the plate LCS X and whose Y
			// holds the plate LCS Z. Callers read Y as z.
			double xx = 0d;
			double z = 0d;
			// Without a member, the shifts are used directly as plate-local coordinates.
			if (member == null)
			{
				xx = shiftX;
				z = parameters.ShiftZ;
			}
			else
			{
				Point3D point;
				Plane3D plane;
				// A member that starts or ends at the connection (relative position 0 or 1 within
				// 1e-10) takes a point 10 units along its axis from its origin, with a plane built
				// from the member. Any other position takes the midpoint of the first centre-line
				// segment, with a plane normal to that segment.
				if (MathTools.EqualsF(member.RelativePosition, 0, 1e-10) ||
					MathTools.EqualsF(member.RelativePosition, 1, 1e-10))
				{
					StraightLine axis = member.Axis;
					point = BaseGeoConverter.ConvertPoint3D(member.Origin) + Vector3D.Multiply(10d, axis.Direction);
					plane = BaseGeoConverter.ConvertPlane(member, point);
				}
				else
				{
					IPoint3D center = null;
					// The cast to ILineSegment3D gives null for a curved first segment.
					ILineSegment3D firstSeg = member.CenterLine[0] as ILineSegment3D;
					ConnectedBeamTools.GetPointOnSegment(firstSeg, 0.5, out center);
					point = BaseGeoConverter.ConvertPoint3D(center);
					plane = new Plane3D(point, firstSeg.Direction);
				}

				// Notches ignore ShiftX and stay at the plane point. Every other shape is pushed
				// along the plane normal by the shift.
				double xOff = parameters.OpeningShapePredefined == OpeningShapePredefinedTypeCode.Notch ? 0 : shiftX;
				Point3D pointInPlane = GeomOperation.ProjectToPlane(plane, point, plane.Normal);
				pointInPlane = Point3D.Add(pointInPlane, Vector3D.Multiply(xOff, plane.Normal));
				PlateSurface surface = plate.Surface;
				// The shifted point is projected along the plate normal onto the plate surface and
				// then expressed in plate coordinates. Only X and Z are kept, and ShiftZ is added
				// to Z.
				Point3D pointOnPlane = GeomOperation.ProjectToPlane(surface, pointInPlane, surface.Normal);
				pointOnPlane = GeomOperation.TransformToLCS(plate.LCS, pointOnPlane);
				xx = pointOnPlane.X;
				z = pointOnPlane.Z + parameters.ShiftZ;
			}

			return new Point(xx, z);
		}

		/// <summary>
		/// Cuts one opening position into PlateTop and returns any tube plates created, or null if
		/// there are none. If the shape lies fully inside the plate, it is added as an inner
		/// opening. If it crosses the plate edge, the plate outline is cut back instead. Both paths
		/// overwrite the plate region.
		/// </summary>
		private static List<IPlate> ExecuteWithParams(IScriptExecutionContext context, IPlateOpeningParam parameters, IConnectionModel model, double shiftX)
		{
			IConnectedBeam member = parameters.Member;
			IPlate plate = parameters.PlateTop;
			// Checks that the member is not already assigned to this operation name before any
			// geometry work.
			ConnectedBeamTools.EnsureNotAssigned(member, parameters.OperationName);
			// Trapezoid and semicircle shapes are rejected for curved members.
			switch (parameters.OpeningShapePredefined)
			{
				case OpeningShapePredefinedTypeCode.Trapezoid:
				case OpeningShapePredefinedTypeCode.SemiCircle:
					if (ConnectedBeamTools.IsCurved(member))
						throw new SyneLinException(Resource.INVALID_PARAMS_ERROR_CURVE);
					break;
			}

			var centerPoint = GetCenterPoint(parameters, shiftX, member, plate);

			double xx = centerPoint.X;
			double z = centerPoint.Y;

			// The plate region is flattened into the plate's LCS, the same system as the opening
			// outlines, so Clipper can compare them.
			IRegion2D sdm = GeomOperation.ConvertRegionTo2D(plate.Region, plate.LCS);

			List<IPolyLine2D> polyLine2dL = GetGeometryOfOpening(parameters, context.DivisionCylindricalTubes, context.DivisionRectangularTube, xx, z, sdm);

			// The plate region is the clip and the opening outlines are the subject. An empty
			// intersection means the opening misses the plate and throws. An empty difference
			// means the opening lies wholly inside the plate.
			var clipper = new ClipperController(5, 1e8, false);
			clipper.AddRegions(sdm, ClipperLib.PolyType.ptClip);
			clipper.AddPolylines(polyLine2dL, ClipperLib.PolyType.ptSubject);

			if (!clipper.CalculateIntersection().Any())
			{
				throw new SyneLinException(Resource.INVALID_PARAMS_ERROR);
			}

			if (!clipper.CalculateDifferencePolygons().Any())
			{
				List<IPlate> result = new List<IPlate>();
				// Inner-opening path. It runs in reverse over the outlines, and each pass rebuilds
				// the region from the plate's current region, so openings from earlier passes are
				// kept.
				for (int j = polyLine2dL.Count - 1; j >= 0; j--)
				{
					IPolyLine2D polyLine2D = polyLine2dL[j];
					// The outline is discretized into straight segments only to test its vertices
					// against the plate outline. The undiscretized outline is what gets added.
					IPolygon2D polygonLine = polyLine2D.Discretize(64);
					PolyLine2D discretizedPolyline = new PolyLine2D();
					discretizedPolyline.StartPoint = (IdaComPoint2D)polygonLine[0];
					for (int k = 1; k < polygonLine.Count; k++)
					{
						Point p2d = polygonLine[k];
						LineSegment2D seg = new LineSegment2D();
						seg.EndPoint = (IdaComPoint2D)p2d;
						discretizedPolyline.Segments.Add(seg);
					}

					IPolyLine2D cutBackPolyLine = GeomOperation.ConvertPolyline3DTo2D(plate.Region.Outline, plate.LCS);
					for (int i = 0; i < discretizedPolyline.Segments.Count; i++)
					{
						// Any vertex with a non-negative position against the plate outline stops
						// the whole command with the cutting error.
						if (CutCommand.GetPosition((Point)discretizedPolyline.Segments[i].EndPoint, cutBackPolyLine, 1e-05) >= 0)
						{
							throw new SyneLinException(Resource.INVALID_PARAMS_ERROR_CUTTING);
						}
					}

					IPolyLine3D intersections3d = GeomOperation.ConvertPolyline2DTo3D(polyLine2D);
					GeomOperation.TransformToGCS(plate.LCS, intersections3d);
					// A new Region3D keeps the current outline and existing openings, then appends
					// the new opening in global coordinates.
					Region3D cb = new Region3D();
					cb.Outline = plate.Region.Outline;
					Region3D lo = cb;
					foreach (IPolyLine3D b in plate.Region.Openings)
					{
						lo.AddOpening(b);
					}

					lo.AddOpening(intersections3d);
					plate.Region = lo;
					// Tube plates are built per opening from its 3D outline and its 2D outline.
					if (parameters.CreateTube)
					{
						result.AddRange(CreateCircularTubePlate(context, model, parameters, intersections3d, polyLine2dL[j]));
					}
				}

				// Returning null rather than an empty list lets Execute fall back to the
				// single-plate result.
				if (!result.Any())
				{
					return null;
				}

				return result;
			}
			else
			{
				// Edge-cutting path. Tubes are refused here for rectangles and circles.
				if (parameters.CreateTube)
				{
					if (parameters.OpeningShapePredefined == OpeningShapePredefinedTypeCode.Rectangle ||
						parameters.OpeningShapePredefined == OpeningShapePredefinedTypeCode.Circle)
					{
						throw new SyneLinException(Resource.ONE_RADIUS_EXCEPTION);
					}
				}

				IRegion2D[] regions = null;

				// Circles and semicircles on a plate without openings try to splice the circle arc
				// directly into the outline, instead of leaving the cut to Clipper.
				if (parameters.OpeningShapePredefined == OpeningShapePredefinedTypeCode.Circle ||
					parameters.OpeningShapePredefined == OpeningShapePredefinedTypeCode.SemiCircle)
				{
					if (!sdm.Openings.Any())
					{
						for (int j = polyLine2dL.Count - 1; j >= 0; j--)
						{
							IPolyLine2D curvePolyLine = polyLine2dL[j];
							Point start = (Point)curvePolyLine.StartPoint;
							CircularArcSegment2D arc = curvePolyLine.Segments[0] as CircularArcSegment2D;
							// The first segment of each circle outline is an arc, and it supplies
							// the circle centre and radius.
							Point arcCenter = arc.GetCenter(ref start);
							double r = arc.GetRadius(ref start);
							// sdm.Outline is edited in place, so with two outlines (both sides)
							// the second splice works on the outline the first one already
							// changed.
							IPolyLine2D finalLine = sdm.Outline;
							Point pEnd = (Point)finalLine.StartPoint;
							List<SegmentIntersection> clipResults = new List<SegmentIntersection>();

							for (int i = 0; i < finalLine.Segments.Count; i++)
							{
								ISegment2D segment = finalLine.Segments[i];
								Point[] intersections;
								IntersectionInfo info;
								// pEnd tracks each segment's start, because segments store only
								// their end points. Lines and arcs are intersected with the
								// circle. Any other segment type ends the scan.
								if (segment is LineSegment2D)
								{
									info = GeomTools2D.IntersectLineCircle(
										pEnd,
										Point.Subtract((Point)segment.EndPoint, pEnd),
										arcCenter,
										r,
										out intersections,
										1e-12);
								}
								else if (segment is CircularArcSegment2D)
								{
									info = GeomTools2D.IntersectCircleArc(
										arcCenter,
										r,
										pEnd,
										segment as CircularArcSegment2D,
										out intersections);
								}
								else
								{
									pEnd = (Point)segment.EndPoint;
									break;
								}

								if (info == IntersectionInfo.Intersection)
								{
									// A segment hit by the circle in anything other than exactly
									// two points ends the scan, keeping only the crossings found
									// before it.
									if (intersections.Length != 2)
									{
										break;
									}

									clipResults.Add(new SegmentIntersection
									{
										SegmentIndex = i,
										Segment = segment,
										SegmentStart = pEnd,
										Intersections = intersections
									});
								}

								pEnd = (Point)segment.EndPoint;
							}

							// The splice happens only when exactly one outline segment is crossed
							// and that segment is a straight line. Otherwise the outline stays for
							// the Clipper difference below.
							if (clipResults.Count == 1)
							{
								SegmentIntersection clip = clipResults[0];

								if (clip.Segment is LineSegment2D)
								{
									// The two crossings are ordered by squared distance from the
									// segment start. The line is trimmed to the nearer one, and
									// the arc runs from there to the farther one.
									start = clip.SegmentStart;
									Vector v = Point.Subtract(clip.Intersections[0], start);
									double distance0 = v.LengthSquared;
									v = Point.Subtract(clip.Intersections[1], start);
									double distance1 = v.LengthSquared;
									Point near = distance0 < distance1 ? clip.Intersections[0] : clip.Intersections[1];
									Point far = distance0 < distance1 ? clip.Intersections[1] : clip.Intersections[0];
									ISegment2D line = clip.Segment.Clone() as ISegment2D;
									line.EndPoint = (IdaComPoint2D)near;
									// The arc's mid point lies one radius from the circle centre,
									// perpendicular to the chord near–far.
									Vector normal = GeomTools2D.Perpendicular(Point.Subtract(near, far));
									normal.Normalize();
									Point mid = Point.Add(arcCenter, Vector.Multiply(normal, r));
									arc = new CircularArcSegment2D(far, mid);
									// Inserting the arc first and then the line at the same index
									// gives the order line, arc, original segment. The original
									// segment keeps its end point, so it now runs from the far
									// crossing onward.
									finalLine.Segments.Insert(clip.SegmentIndex, arc);
									finalLine.Segments.Insert(clip.SegmentIndex, line);
									// The circle is removed from the list so it is not also cut by
									// Clipper.
									regions = new IRegion2D[] { new Region2D(finalLine) };
									polyLine2dL.RemoveAt(j);
								}
							}
						}
					}
				}

				// Remaining outlines are subtracted from the plate region, this time with the
				// plate as subject.
				if (polyLine2dL.Any())
				{
					clipper.Clear();
					clipper.AddRegions(sdm, ClipperLib.PolyType.ptSubject);
					clipper.AddPolylines(polyLine2dL, ClipperLib.PolyType.ptClip);
					regions = clipper.CalculateDifference().ToArray();
				}

				// More than one resulting region means the opening would split the plate, which is
				// refused.
				if (regions.Length > 1)
				{
					throw new SyneLinException(Resource.INVALID_PARAMS_ERROR_CUTTING);
				}

				IRegion2D cutBack = regions.FirstOrDefault();
				if (cutBack != null)
				{
					IRegion3D region = GeomOperation.ConvertRegion2DTo3D(cutBack);
					GeomOperation.TransformToGCS(plate.LCS, region);
					// The cut-back region must still carry at least one of the member's supported
					// edges, unless the member has none or is null. This check also retargets
					// matched edges to the new segments.
					if (!IntersectsRegionEdges(member, plate.Region, region, 1e-05))
					{
						throw new SyneLinException(Resource.INVALID_PARAMS_ERROR_OUTLINE);
					}

					plate.UpdateRegion(region);
					PlateExtensions.RefreshLCS(plate);
				}

				// Edge cutting never creates tube plates.
				return null;
			}
		}

		/// <summary>
		/// Builds the opening outlines around (xx, z). Shapes tied to a plate edge (notch,
		/// trapezoid, semicircle) get one outline per side. All other shapes get a single outline,
		/// rotated by Fi radians about (xx, z).
		/// </summary>
		private static List<IPolyLine2D> GetGeometryOfOpening(IPlateOpeningParam parameters, int divisionCylindricalTubes, int divisionRectangularTube, double xx, double z, IRegion2D regionCWP)
		{
			Point center = default;
			center.Offset(xx, z);
			List<IPolyLine2D> polyLine2Ds = new List<IPolyLine2D>(2);
			double fi = parameters.Fi;
			switch (parameters.OpeningShapePredefined)
			{
				case OpeningShapePredefinedTypeCode.Notch:
				case OpeningShapePredefinedTypeCode.Trapezoid:
				case OpeningShapePredefinedTypeCode.SemiCircle:
					{
						// Edge-tied shapes replace z with half the plate's 2D bounds height:
						// positive for LeftSide, negative otherwise. For a bounds height of 300, a
						// right-side shape sits at y = -150 and a left-side one at y = +150, so
						// ShiftZ has no effect on them.
						var hs = regionCWP.Outline.Bounds.Height;
						center.Y = (parameters.OpeningShapePosition == PositionCode.LeftSide ? hs : -hs) / 2;
						var actualOpeningShapePosition = parameters.OpeningShapePosition;
						// BothSides builds the right-side outline first at -hs/2, then flips the
						// centre to +hs/2 and builds the left-side one.
						if (actualOpeningShapePosition == PositionCode.BothSides)
						{
							polyLine2Ds.Add(GetPolyLine2D(
								divisionCylindricalTubes,
								divisionRectangularTube,
								parameters,
								ref center,
								PositionCode.RightSide));
							actualOpeningShapePosition = PositionCode.LeftSide;
							center.Y = center.Y * -1;
						}

						polyLine2Ds.Add(GetPolyLine2D(
							divisionCylindricalTubes,
							divisionRectangularTube,
							parameters,
							ref center,
							actualOpeningShapePosition));
						// Edge-tied shapes are never rotated.
						fi = 0d;
						break;
					}

				default:
					{
						polyLine2Ds.Add(GetPolyLine2D(
							divisionCylindricalTubes,
							divisionRectangularTube,
							parameters,
							ref center,
							parameters.OpeningShapePosition));
						break;
					}
			}

			if (!MathTools.IsZero(fi, 1e-09))
			{
				// Fi is in radians, but Matrix.RotateAt takes degrees, so 0.5π becomes 90.
				var angle = fi * 180 / Math.PI;
				Matrix elMatrix = default;
				elMatrix.RotateAt(angle, xx, z);
				for (int i = polyLine2Ds.Count - 1; i >= 0; i--)
				{
					polyLine2Ds[i] = GeomTools2D.Transform(polyLine2Ds[i], ref elMatrix);
				}
			}

			return polyLine2Ds;
		}

		/// <summary>
		/// Sends each shape code to its builder. Only the trapezoid, semicircle and notch builders
		/// use the side. An unlisted code throws.
		/// </summary>
		private static IPolyLine2D GetPolyLine2D(
			int divisionCylindricalTubes,
			int divisionRectangularTube,
			IPlateOpeningParam parameters,
			ref Point center,
			PositionCode openingShapePosition)
		{
			switch (parameters.OpeningShapePredefined)
			{
				case OpeningShapePredefinedTypeCode.Rectangle:
					return RectangleOpeningGeometry(divisionRectangularTube, parameters, ref center);
				case OpeningShapePredefinedTypeCode.Circle:
					{
						var r = 0.5 * parameters.Width;
						return CircularOpeningGeometry(divisionCylindricalTubes, parameters, ref center, r);
					}

				case OpeningShapePredefinedTypeCode.Trapezoid:
					return TrapezoidOpeningGeometry(parameters, ref center, openingShapePosition);
				case OpeningShapePredefinedTypeCode.SemiCircle:
					return SemiCircleOpeningGeometry(parameters, ref center, openingShapePosition);
				case OpeningShapePredefinedTypeCode.Notch:
					return NotchOpeningGeometry(parameters, ref center, openingShapePosition);
				case OpeningShapePredefinedTypeCode.Polygon:
					return PolygonOpeningGeometry(parameters, ref center);
			}

			throw new ArgumentException(Resource.PARAMETER_NOT_SUPPORTED);
		}

		/// <summary>
		/// Axis-aligned Width×Height rectangle centred on center, closed by a final segment back to
		/// its start. Corners are rounded only when CornerRadius is above 1e-6.
		/// </summary>
		private static IPolyLine2D RectangleOpeningGeometry(int divisionRectangularTube, IPlateOpeningParam parameters, ref Point center)
		{
			double width = parameters.Width;
			double height = parameters.Height;

			PolyLine2D rectangle = new PolyLine2D(4);
			rectangle.StartPoint = (IdaComPoint2D)new Point(-0.5 * width + center.X, -0.5 * height + center.Y);
			IPolyLine2D poly = rectangle;
			poly.Segments.Add(new LineSegment2D(new Point(0.5 * width + center.X, -0.5 * height + center.Y)));
			poly.Segments.Add(new LineSegment2D(new Point(0.5 * width + center.X, 0.5 * height + center.Y)));
			poly.Segments.Add(new LineSegment2D(new Point(-0.5 * width + center.X, 0.5 * height + center.Y)));
			poly.Segments.Add(new LineSegment2D((Point)poly.StartPoint));
			double rR = parameters.CornerRadius;
			if (MathTools.IsGreater(rR, 0d, 1e-06))
			{
				poly = GeomTools2D.RoundCorners(poly, rR);
				// For tubes, the rounded outline is turned back into straight pieces, because
				// CreateCircularTubePlate makes one tube plate per segment.
				if (parameters.CreateTube)
				{
					PolyLine2DDiscretizator d = new PolyLine2DDiscretizator();
					d.LayerNumber = 1;
					d.MaxDistance = double.MaxValue;
					d.MaxInitialSegmentAngle = 45;
					d.Round = divisionRectangularTube;
					IPolygon2D resultBoundaries = new Polygon2D();
					d.Discretize(poly, ref resultBoundaries, null);
					GeomTools2D.ToPolyLine(resultBoundaries, ref poly);
				}
			}

			return poly;
		}

		/// <summary>
		/// Calculate
		/// </summary>
		/// <param name="divisionCylindricalTubes">The number of divisions of a circle into segments</param>
		/// <param name="parameters">Parametres of circular opening</param>
		/// <param name="center">Center point</param>
		/// <param name="r">Radius</param>
		/// <returns> Calculate geometry of a circle created from parameters.</returns>
		private static IPolyLine2D CircularOpeningGeometry(int divisionCylindricalTubes, IPlateOpeningParam parameters, ref Point center, double r)
		{
			// Tubes need a polygon with one straight segment per tube plate. Without tubes, the
			// circle is kept exact as two arcs.
			IPolyLine2D polyline2d;
			if (parameters.CreateTube)
			{
				polyline2d = DiscretizedCircleGeometry(ref center, r, divisionCylindricalTubes);
			}
			else
			{
				polyline2d = ArcCircleGeometry(ref center, r);
			}

			return polyline2d;
		}

		/// <summary>
		/// Closes the polyline with a segment back to the first point. With fewer than three points
		/// it returns an empty polyline.
		/// </summary>
		private static IPolyLine2D CreateClosedPolyLine(params Point[] points)
		{
			int count = points.Length;
			PolyLine2D polyLine = new PolyLine2D(count);
			if (count > 2)
			{
				polyLine.StartPoint = (IdaComPoint2D)points[0];
				for (int i = 1; i < count; i++)
				{
					polyLine.Segments.Add(new LineSegment2D(points[i]));
				}

				polyLine.Segments.Add(new LineSegment2D(points[0]));
			}

			return polyLine;
		}

		/// <summary>
		/// Same as CreateClosedPolyLine without the closing segment. Fewer than three points give
		/// an empty polyline.
		/// </summary>
		private static IPolyLine2D CreateOpenPolyLine(params Point[] points)
		{
			int count = points.Length;
			PolyLine2D polyLine = new PolyLine2D(count);
			if (count > 2)
			{
				polyLine.StartPoint = (IdaComPoint2D)points[0];
				for (int i = 1; i < count; i++)
				{
					polyLine.Segments.Add(new LineSegment2D(points[i]));
				}
			}

			return polyLine;
		}

		/// <summary>
		/// Regular polygon inscribed in the circle, starting at angle 0. With divisionCount 4 and r
		/// 10 around the origin, the vertices are (10,0), (0,10), (-10,0) and (0,-10). The loop
		/// adds divisionCount - 1 vertices, and Close adds the last edge.
		/// </summary>
		private static IPolyLine2D DiscretizedCircleGeometry(ref Point center, double r, int divisionCount)
		{
			PolyLine2D polyline2d = new PolyLine2D(divisionCount);
			double alpha = 6.283185307179586 / divisionCount;
			Point start = new Point(r + center.X, center.Y);
			polyline2d.StartPoint = (IdaComPoint2D)start;
			for (int i = 0; i < divisionCount - 1; i++)
			{
				double phi = alpha * (i + 1);
				LineSegment2D segment = new LineSegment2D(new Point(r * Math.Cos(phi) + center.X, r * Math.Sin(phi) + center.Y));
				polyline2d.Segments.Add(segment);
			}

			polyline2d.Close();
			return polyline2d;
		}

		/// <summary>
		/// Full circle as two half arcs, from the rightmost point through the top to the leftmost
		/// point, then through the bottom back to the start.
		/// </summary>
		private static IPolyLine2D ArcCircleGeometry(ref Point center, double r)
		{
			PolyLine2D polyline2d = new PolyLine2D(2);
			polyline2d.StartPoint = (IdaComPoint2D)new Point(center.X + r, center.Y);
			polyline2d.Segments.Add(new CircularArcSegment2D(new Point(center.X - r, center.Y), new Point(center.X, center.Y + r)));
			polyline2d.Segments.Add(new CircularArcSegment2D(new Point(center.X + r, center.Y), new Point(center.X, center.Y - r)));
			return polyline2d;
		}

		/// <summary>
		/// Regular polygon with DivisionNumber sides and circumradius Width/2. Fewer than three
		/// sides return an empty polyline, which Clipper will see as no opening.
		/// </summary>
		private static IPolyLine2D PolygonOpeningGeometry(IPlateOpeningParam parameters, ref Point center)
		{
			double r = parameters.Width / 2;
			int divisionNumber = parameters.DivisionNumber;
			PolyLine2D polyline2d = new PolyLine2D();
			if (divisionNumber < 3)
				return polyline2d;

			// The first vertex sits half a step before straight down, so the first edge is
			// horizontal at the bottom. For four sides, the vertices start at 225° and give an
			// axis-aligned square.
			double alpha = 6.283185307179586 / divisionNumber;
			// alpha = 2 pi / n
			double phi = (3 * Math.PI) / 2 - alpha / 2;       // phi = 3 pi / 2 - alpha / 2

			double xe = r * Math.Cos(phi) + center.X;
			double ze = r * Math.Sin(phi) + center.Y;

			polyline2d.StartPoint = new IdaComPoint2D(xe, ze);
			for (int i = 1; i < divisionNumber; i++)
			{
				phi += alpha;
				xe = r * Math.Cos(phi) + center.X;
				ze = r * Math.Sin(phi) + center.Y;
				polyline2d.Segments.Add(new LineSegment2D(new Point(xe, ze)));
			}

			polyline2d.Close();
			return polyline2d;
		}

		/// <summary>
		/// Trapezoid with its wide base on the centre line and its narrow side at depth, extended
		/// by the same depth past the centre line. For HorizontalSize X 200 and Y 50 and
		/// VerticalSize X 80 on the right side, the points are (±100, 0), (±50, 80) and (±100, -80)
		/// around the centre.
		/// </summary>
		private static IPolyLine2D TrapezoidOpeningGeometry(IPlateOpeningParam parameters, ref Point center, PositionCode openingShapePosition)
		{
			Vector horizontal = VectorConverter.Parse(parameters.HorizontalSize, 1d, null);
			// The narrow side is the total width minus twice the slope run, taken as an absolute
			// value.
			Vector size = new Vector(horizontal.X - 2d * horizontal.Y, horizontal.Y);
			size.X = Math.Abs(size.X);
			Vector vertical = VectorConverter.Parse(parameters.VerticalSize, 1d, null);
			// LeftSide flips the depth so the shape points in the other direction.
			double depth = openingShapePosition == PositionCode.LeftSide ? -vertical.X : vertical.X;
			Point p1 = Point.Add(center, new Vector(-size.X / 2d - size.Y, 0d));
			Point p2 = Point.Add(center, new Vector(-size.X / 2d, depth));
			Point p3 = Point.Add(p2, new Vector(size.X, 0d));
			Point p4 = Point.Add(center, new Vector(size.X / 2d + size.Y, 0d));
			Point p5 = Point.Add(p4, new Vector(0d, -depth));
			Point p6 = Point.Add(p1, new Vector(0d, -depth));
			IPolyLine2D trapezoid = CreateClosedPolyLine(p1, p2, p3, p4, p5, p6);
			if (!MathTools.IsZero(parameters.CornerRadius, 1e-09))
			{
				double radius = Math.Abs(parameters.CornerRadius);
				// The inner corner p3 is rounded before p2. A fillet inserted at index 1 first
				// would shift the segment that p3 depends on.
				RoundCorner(trapezoid, 2, radius);
				RoundCorner(trapezoid, 1, radius);
			}

			return trapezoid;
		}

		/// <summary>
		/// Finds the circle through the two base ends and the apex, and returns that full circle.
		/// The part beyond the plate edge is cut away later. For width 200 and depth 50, the circle
		/// centre is 75 below the centre line and the radius is 125.
		/// </summary>
		private static IPolyLine2D SemiCircleOpeningGeometry(IPlateOpeningParam parameters, ref Point center, PositionCode openingShapePosition)
		{
			Vector horizontal = VectorConverter.Parse(parameters.HorizontalSize, 1d, null);
			double width = horizontal.X;
			Vector vertical = VectorConverter.Parse(parameters.VerticalSize, 1d, null);
			double depth = openingShapePosition == PositionCode.LeftSide ? -vertical.X : vertical.X;
			Point start = Point.Add(center, new Vector(-width / 2d, 0d));
			Point top = Point.Add(center, new Vector(0d, depth));
			CircularArcSegment2D arc = new CircularArcSegment2D(Point.Add(center, new Vector(width / 2d, 0d)), top);
			Point arcCenter = arc.GetCenter(ref start);
			double radius = arc.GetRadius(ref start);
			return ArcCircleGeometry(ref arcCenter, radius);
		}

		/// <summary>
		/// Builds one quarter as an open L path: start on the vertical axis, then corner, then end
		/// on the horizontal axis. It is mirrored about both axes through center to close a
		/// symmetric outline. With HorizontalSize (100,0) and VerticalSize (50,0), the result is a
		/// 200×100 rectangle.
		/// </summary>
		private static IPolyLine2D NotchOpeningGeometry(IPlateOpeningParam parameters, ref Point center, PositionCode openingShapePosition)
		{
			Vector horizontal = VectorConverter.Parse(parameters.HorizontalSize, 1d, null);
			horizontal.X = Math.Abs(horizontal.X);
			Vector vertical = VectorConverter.Parse(parameters.VerticalSize, 1d, null);
			// The raw vertical sign is kept, because the LeftSide flip below also negates Y, while
			// the taper cases test the original sign.
			Vector originalVertical = vertical;
			vertical.X = Math.Abs(vertical.X);
			if (openingShapePosition == PositionCode.LeftSide)
			{
				vertical = Vector.Multiply(vertical, -1d);
			}

			Point start = Point.Add(center, new Vector(0d, vertical.X + vertical.Y));
			Point corner = Point.Add(center, new Vector(horizontal.X, vertical.X));
			Point end = Point.Add(center, new Vector(horizontal.X + horizontal.Y, 0d));
			IPolyLine2D notch = CreateOpenPolyLine(start, corner, end);
			if (!MathTools.IsZero(parameters.CornerRadius, 1e-09))
			{
				double radius = Math.Abs(parameters.CornerRadius);
				double signedRadius = openingShapePosition == PositionCode.LeftSide ? -radius : radius;
				// The fillet centre sits one radius inside the corner, on the side that matches
				// the plate edge.
				Point arcCenter = Point.Add(center, new Vector(horizontal.X - radius, vertical.X - signedRadius));
				// If both legs taper, the corner becomes the crossing of the tangents drawn from
				// start and end to the fillet circle, so both legs touch the circle.
				if (horizontal.Y < 0d && originalVertical.Y < 0d)
				{
					Point tangent = GetTangentPoint(arcCenter, radius, start, new Point(arcCenter.X, corner.Y));
					Vector startDirection = Point.Subtract(tangent, start);
					tangent = GetTangentPoint(arcCenter, radius, end, new Point(corner.X, arcCenter.Y));
					Vector endDirection = Point.Subtract(end, tangent);
					corner = GeomTools2D.IntersectLines(start, startDirection, end, endDirection);
					notch.Segments[0].EndPoint = (IdaComPoint2D)corner;
				}
				else if (horizontal.Y < 0d)
				{
					// If only the horizontal leg tapers, the circle is moved along the vertical
					// through the fillet centre until it lies one radius from the start leg. The
					// corner is then where the start leg meets the tangent from end.
					Vector direction = Point.Subtract(corner, start);
					Vector offset = GeomTools2D.Perpendicular(direction);
					offset.Normalize();
					offset = Vector.Multiply(offset, radius);
					Point offsetPoint = Point.Add(corner, offset);
					// The offset is flipped if it falls on the other side of the leg from the
					// fillet centre.
					if (GeomTools2D.GetSide(ref arcCenter, ref corner, ref direction, 1e-32) != GeomTools2D.GetSide(ref offsetPoint, ref corner, ref direction, 1e-32))
					{
						offsetPoint = Point.Subtract(corner, offset);
					}

					Point shiftedCenter = GeomTools2D.IntersectLines(offsetPoint, direction, arcCenter, new Vector(0d, 1d));
					Point tangent = GetTangentPoint(shiftedCenter, radius, end, new Point(corner.X, shiftedCenter.Y));
					Vector endDirection = Point.Subtract(end, tangent);
					corner = GeomTools2D.IntersectLines(start, direction, end, endDirection);
					notch.Segments[0].EndPoint = (IdaComPoint2D)corner;
				}
				else if (originalVertical.Y < 0d)
				{
					// If only the vertical leg tapers, the mirror case applies: the circle slides
					// horizontally to one radius from the end leg.
					Vector direction = Point.Subtract(end, corner);
					Vector offset = GeomTools2D.Perpendicular(direction);
					offset.Normalize();
					offset = Vector.Multiply(offset, radius);
					Point offsetPoint = Point.Subtract(corner, offset);
					if (GeomTools2D.GetSide(ref arcCenter, ref corner, ref direction, 1e-32) != GeomTools2D.GetSide(ref offsetPoint, ref corner, ref direction, 1e-32))
					{
						offsetPoint = Point.Add(corner, offset);
					}

					Point shiftedCenter = GeomTools2D.IntersectLines(offsetPoint, direction, arcCenter, new Vector(1d, 0d));
					Vector startDirection = Point.Subtract(GetTangentPoint(shiftedCenter, radius, start, new Point(shiftedCenter.X, corner.Y)), start);
					corner = GeomTools2D.IntersectLines(start, startDirection, end, direction);
					notch.Segments[0].EndPoint = (IdaComPoint2D)corner;
				}

				// The corner is rounded only after the legs have been adjusted, so the fillet fits
				// the final angle.
				RoundCorner(notch, 1, radius);
			}

			// The quarter is mirrored across the vertical axis and reversed, then the original
			// quarter is appended, which gives the half outline. That half is mirrored across the
			// horizontal axis and appended in the same way. The joins match because start lies on
			// the vertical axis and end on the horizontal axis.
			IPolyLine2D mirrored = GeomTools2D.Mirror(notch, center, new Vector(0d, 1d));
			GeomTools2D.Reverse(ref mirrored);
			GALVENO.Extension.AddRange(mirrored.Segments, notch.Segments);
			IPolyLine2D mirroredBack = GeomTools2D.Mirror(mirrored, center, new Vector(1d, 0d));
			GeomTools2D.Reverse(ref mirroredBack);
			GALVENO.Extension.AddRange(mirrored.Segments, mirroredBack.Segments);
			return mirrored;
		}

		/// <summary>
		/// Of the two tangent points from point to the circle, returns the one closer to reference.
		/// On a tie, it returns the second.
		/// </summary>
		private static Point GetTangentPoint(Point arcCenter, double radius, Point point, Point reference)
		{
			Vector toCenter = Point.Subtract(arcCenter, point);
			// The half angle is the angle between the line to the centre and each tangent line. It
			// needs the point to lie outside the circle.
			double halfAngle = Math.Asin(radius / toCenter.Length);
			double direction = Math.Atan2(toCenter.Y, toCenter.X);
			double angle = direction - halfAngle;
			Point first = Point.Add(arcCenter, new Vector(radius * Math.Sin(angle), radius * -Math.Cos(angle)));
			angle = direction + halfAngle;
			Point second = Point.Add(arcCenter, new Vector(radius * -Math.Sin(angle), radius * Math.Cos(angle)));
			Vector toReference = Point.Subtract(reference, first);
			double firstDistance = toReference.LengthSquared;
			toReference = Point.Subtract(reference, second);
			if (!(firstDistance < toReference.LengthSquared))
			{
				return second;
			}

			return first;
		}

		/// <summary>
		/// Replaces the corner at the end of segment index-1 with a fillet of the given radius.
		/// Index 0 throws. An index past the last segment does nothing. If CreateFillet fails, the
		/// corner is left sharp.
		/// </summary>
		private static void RoundCorner(IPolyLine2D polyLine, int index, double radius)
		{
			if (index <= 0)
			{
				throw new ArgumentOutOfRangeException();
			}

			if (index >= polyLine.Segments.Count)
			{
				return;
			}

			// Segments store only end points, so the previous point of the first corner is the
			// polyline start.
			Point previous = (Point)(index == 1 ? polyLine.StartPoint : polyLine.Segments[index - 2].EndPoint);
			Point corner = (Point)polyLine.Segments[index - 1].EndPoint;
			Point next = (Point)polyLine.Segments[index].EndPoint;
			Point tangentPoint = default;
			try
			{
				CircularArcSegment2D fillet = GeomTools2D.CreateFillet(previous, corner, next, radius, true, ref tangentPoint);
				polyLine.Segments[index - 1].EndPoint = (IdaComPoint2D)tangentPoint;
				// The incoming segment is shortened to the tangent point and the fillet is
				// inserted after it. The following segment then starts implicitly at the fillet's
				// end.
				polyLine.Segments.Insert(index, fillet);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Local system for a tube plate. The origin is the outline start, X points along the first
		/// segment, Y points to the start of the last segment, and Z = X × Y. For the strip
		/// outlines built below, Y runs across the strip from the upper edge to the lower edge.
		/// </summary>
		private static IMatrix44 CreateLcs(IRegion3D region)
		{
			Point3D origin = BaseGeoConverter.ConvertPoint3D(region.Outline[0].StartPoint);
			Point3D pointX = BaseGeoConverter.ConvertPoint3D(region.Outline[0].EndPoint);
			Point3D pointY = BaseGeoConverter.ConvertPoint3D(region.Outline.Segments.Last().StartPoint);
			Vector3D axisX = pointX - origin;
			Vector3D axisY = pointY - origin;
			axisX.Normalize();
			axisY.Normalize();
			Vector3D axisZ = Vector3D.CrossProduct(axisX, axisY);
			axisZ.Normalize();
			return new Matrix44(
				BaseGeoConverter.ConvertToIPoint3D(origin),
				BaseGeoConverter.ConvertVector3D(axisX),
				BaseGeoConverter.ConvertVector3D(axisY),
				BaseGeoConverter.ConvertVector3D(axisZ));
		}

		/// <summary>
		/// Builds one stiffener plate per segment of the opening, each a strip TubeLength high
		/// centred on the plate plane. It welds each strip to the main plate and, when there is
		/// more than one strip, welds neighbouring strips in a closed ring. It returns null when
		/// the offset yields no polyline.
		/// </summary>
		private static List<IPlate> CreateCircularTubePlate(
			IScriptExecutionContext context,
			IConnectionModel model,
			IPlateOpeningParam parameters,
			IPolyLine3D polyLine3D,
			IPolyLine2D polyLine2D)
		{
			IPlate plate = parameters.PlateTop;
			// A non-positive TubeThickness falls back to the main plate's thickness.
			double thickness = parameters.TubeThickness > 0 ?
				parameters.TubeThickness :
				plate.Thickness;
			// The opening outline is offset by half the tube thickness, and only the first
			// resulting polyline is used.
			IPolyLine2D offsetPolyLine = new ClipperController(5, 1e8, false)
				.OffsetPolyline(polyLine2D, -thickness / 2, ClipperLib.JoinType.jtMiter, ClipperLib.EndType.etClosedPolygon, 0d, true, 5d)
				.FirstOrDefault();
			if (offsetPolyLine != null)
			{
				List<IPlate> result = new List<IPlate>(offsetPolyLine.Segments.Count);
				IPolyLine3D offsetPolyLine3D = GeomOperation.ConvertPolyline2DTo3D(offsetPolyLine);
				GeomOperation.TransformToGCS(plate.LCS, offsetPolyLine3D);
				IMaterial material = PlateTools.GetMaterial(context, parameters.MaterialGradeCodeStr, plate);
				double tubeLength = parameters.TubeLength;
				Vector3D normal = plate.Surface.Normal;
				normal.Normalize();
				normal = Vector3D.Multiply(normal, tubeLength / 2);
				GALVENO.Geometry3D.Vector3D upShift = BaseGeoConverter.ConvertVector3D(normal);
				GALVENO.Geometry3D.Vector3D downShift = BaseGeoConverter.ConvertVector3D(Vector3D.Multiply(normal, -1));
				// Offset segment i is paired with opening segment i, so the two polylines must
				// correspond segment for segment.
				for (int i = 0; i < offsetPolyLine3D.Count; i++)
				{
					ISegment3D seg = polyLine3D[i];
					ISegment3D offsetSeg = offsetPolyLine3D[i];
					// The upper edge is the offset segment moved half the tube length along the
					// normal. The lower edge is moved the other way and reversed, so the four
					// outline segments run around the strip.
					ISegment3D seg1 = offsetSeg.Clone(true);
					GeomOperation.Move(seg1, upShift, true);
					ISegment3D seg2 = offsetSeg.Clone(true);
					GeomOperation.Move(seg2, downShift, true);
					seg2 = GeomOperation.Reverse(seg2);

					var plate1 = model.ObjectStore.CreatePlate(context);
					plate1.OperationParam = parameters;
					plate1.Thickness = thickness;
					plate1.PartType = ConnectionPartType.Stiffener;
					plate1.Material = material;
					(plate1 as Plate).ConnectionId = parameters.ConnectionId;
					plate1.OperationName = parameters.OperationName;
					IPolyLine3D outline = plate1.Region.Outline;
					outline.Add(seg1);
					outline.Add(new LineSegment3D(seg1.EndPoint, seg2.StartPoint));
					outline.Add(seg2);
					outline.Add(new LineSegment3D(seg2.EndPoint, seg1.StartPoint));
					plate1.LCS = CreateLcs(plate1.Region);
					PlateExtensions.RefreshLCS(plate1);
					result.Add(plate1);
					// A NoBevel weld type turns off both the plate-to-main-plate welds and the
					// strip-to-strip welds.
					if (parameters.WeldDataParam.Type != WeldTypeCode.NoBevel)
					{
						var weld = model.ObjectStore.CreateWeld(context, plate1, plate, parameters.WeldDataParam);
						var wg = new WeldGeometry();
						weld.Geometry = wg;
						wg.Segments1Lcs = new PolyLine3D(new ISegment3D[] { offsetSeg });
						wg.Segments2Lcs = new PolyLine3D(new ISegment3D[] { seg });
					}
				}

				if (result.Count > 1 && parameters.WeldDataParam.Type != WeldTypeCode.NoBevel)
				{
					IWeldDataParam weldData = parameters.WeldDataParam;
					// Circle tubes use a normal weld sized to the tube thickness and marked as 3D,
					// instead of the given weld data.
					if (parameters.OpeningShapePredefined == OpeningShapePredefinedTypeCode.Circle)
					{
						var normalWelDataParam = new WeldDataParam();
						normalWelDataParam.Type = WeldTypeCode.Normal;
						normalWelDataParam.WeldSize = thickness;
						weldData = normalWelDataParam;
					}

					IPlate plateW1, plateW2;
					WeldGeometry wg1;
					// Each weld joins outline[1] of one strip (its far end edge) to outline[3] of
					// the next strip (its near end edge). For a circle with 16 divisions, this
					// loop and the final weld give 16 strip welds.
					for (int i = 1; i < result.Count; i++)
					{
						plateW1 = result[i - 1];
						plateW2 = result[i];
						var weld1 = model.ObjectStore.CreateWeld(context, plateW1, plateW2, weldData);
						weld1.Weld3dType = parameters.OpeningShapePredefined == OpeningShapePredefinedTypeCode.Circle;
						weld1.Placemet = WeldLinePlacemet.BetweenIntersectionPoints;
						wg1 = new WeldGeometry();
						weld1.Geometry = wg1;
						wg1.Segments1Lcs = new PolyLine3D();
						wg1.Segments1Lcs.Add(plateW1.Region.Outline[1]);
						wg1.Segments2Lcs = new PolyLine3D();
						wg1.Segments2Lcs.Add(plateW2.Region.Outline[3]);
					}

					// The closing weld joins the last strip back to the first to complete the
					// ring.
					plateW1 = result.Last();
					plateW2 = result[0];
					var weldFinal = model.ObjectStore.CreateWeld(context, plateW1, plateW2, weldData);
					weldFinal.Weld3dType = parameters.OpeningShapePredefined == OpeningShapePredefinedTypeCode.Circle;
					weldFinal.Placemet = WeldLinePlacemet.BetweenIntersectionPoints;
					wg1 = new WeldGeometry();
					weldFinal.Geometry = wg1;
					wg1.Segments1Lcs = new PolyLine3D();
					wg1.Segments1Lcs.Add(plateW1.Region.Outline[1]);
					wg1.Segments2Lcs = new PolyLine3D();
					wg1.Segments2Lcs.Add(plateW2.Region.Outline[3]);
				}

				return result;
			}

			return null;
		}

		/// <summary>
		/// Holds one outline segment that the circle crosses: its index, the segment, its start
		/// point (since segments keep only end points) and the two crossing points.
		/// </summary>
		private sealed class SegmentIntersection
		{
			public ISegment2D Segment { get; set; }

			public Point SegmentStart { get; set; }

			public Point[] Intersections { get; set; }

			public int SegmentIndex { get; set; }
		}
	}
}
