/*
 * Reshapes a plate's 2D outline from a list of editing operations and reports how the edited edges
 * map back to the pre-edit ones. PlateTransform runs the whole pipeline: it shifts edges by summed
 * offsets, applies one corner operation per edge (rounding, chamfer or notch), turns chosen
 * straight edges into arcs, then cuts hole operations and the source's own openings into the
 * result by polygon clipping. Edge indices in the operations refer to the outline as it stands
 * after the offset step, and the later steps look those segments up by that position.
 * GetSupportedEdges separately lists which plate edges a connected beam's supported welds refer
 * to.
 */
using GALVENO.BasicTypes;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace SyneLin.Connections.Commands
{
	public static class PlateEditorHelper
	{
		private static readonly IIdeaLogger log = LoggerFactory.GetLogger("PlateEditorHelper", default(LoggerCreationOptions));

		/// <summary>
		/// Returns the positions, in plate.Shape.GetEdges() order, of edges that at least one
		/// connected beam lists among its SupportedWelds. The list is ascending and holds each
		/// index at most once.
		/// </summary>
		public static List<int> GetSupportedEdges(IPlate plate, IConnectionModel model)
		{
			int num = 0;
			List<int> list = new List<int>();
			foreach (ISegment3D item in plate.Shape.GetEdges())
			{
				foreach (IConnectedBeam connectedBeam in model.GetConnectedBeams())
				{
					if (connectedBeam.SupportedWelds != null)
					{
						// The cast to object makes this a reference comparison, so only the very
						// edge instance returned by the plate shape counts as a match.
						if (connectedBeam.SupportedWelds.Any((SupportedEdge od) => (object)od.Segment == item))
						{
							list.Add(num);
							// One supporting beam is enough, so the beam loop stops here and the
							// index is not added twice.
							break;
						}
					}
				}
				// Counts every edge, matched or not, so num stays equal to the edge's position.
				num++;
			}
			return list;
		}

		public static Tuple<IRegion2D, Dictionary<int, int>> PlateTransform(IRegion2D source, ConnectionPartType partType, List<int> fixEdge, IList<PlateEditorData> modifDataLst, double discretization = 0.0, List<Tuple<object, Point[], string>> nonconformity = null)
		{
			Vector vector = default(Vector);

			log.Trace("PlateTransform");

			// An exact part-type match wins. Otherwise the first entry is used when the requested
			// type or that entry's type is the enum default, which acts as a wildcard.
			PlateEditorData plateEditorData = modifDataLst.FirstOrDefault((PlateEditorData mD) => mD.Type == partType);
			if (plateEditorData == null && modifDataLst.Count > 0 && (partType == default(ConnectionPartType) || modifDataLst[0].Type == default(ConnectionPartType)))
			{
				plateEditorData = modifDataLst[0];
			}
			if (plateEditorData == null)
			{
				log.Error("ResizeInformation is null");
				// Callers get null both here and when any step throws, so a null result must be
				// handled.
				return null;
			}

			try
			{
				// Every later step works on this clone's outline, and TransformNodes and
				// TransformHoles change that outline in place.
				Region2D region2D = source.CloneRegion2D();
				log.Trace("Clone of source");

				#region Offset

				List<double> list = CalculateEdgesOffsetValues(fixEdge, plateEditorData, region2D.ExternalEdge);
				region2D.ExternalEdge = TransformOffset(region2D.ExternalEdge, list);

				#endregion
				#region Holes Node-Modification

				// Snapshot of the outline after offsetting. Operation indices refer to positions
				// in this list, and node insertions and arc replacements later shift or remove
				// entries in the live outline without changing it.
				List<ISegment2D> discretisedPolyline = new List<ISegment2D>(region2D.ExternalEdge.Segments);

				log.Trace("Boundary segments before");

				List<object> list2 = GetNodeModification(plateEditorData, discretisedPolyline);

				region2D.ExternalEdge = TransformNodes(region2D.ExternalEdge, list2, discretisedPolyline);

				#endregion
				#region Holes Offset

				log.Trace("Holes offset");

				List<double> list3 = CalculateHolesOffset(fixEdge, plateEditorData, discretisedPolyline);

				region2D.ExternalEdge = TransformHoles(region2D.ExternalEdge, list3, discretisedPolyline);

				#endregion
				#region Nonconformity

				// Start of the first snapshot segment, needed by the fallback matching below to
				// rebuild each snapshot segment's start point.
				Point point = region2D.ExternalEdge.StartPoint.ToWindowsPoint();
				// Only the outer edge is carried over, so the source openings are lost until
				// CalculatePlateEditorNonconformity adds them back.
				IRegion2D resultRegion = new Region2D(region2D.ExternalEdge);

				log.Trace("Nonconformity");

				resultRegion = CalculatePlateEditorNonconformity(resultRegion, region2D, plateEditorData, nonconformity);
				// Maps a snapshot index to the position of the same segment in the result outline.
				// Segments replaced by arcs or rebuilt by clipping have no entry.
				Dictionary<int, int> dictionary = new Dictionary<int, int>();
				int num = 0;
				foreach (ISegment2D item in resultRegion.ExternalEdge.Segments)
				{
					if (discretisedPolyline.Contains(item))
					{
						var index = discretisedPolyline.IndexOf(item);
						dictionary.Add(index, num);
					}

					num++;
				}

				//Control distortion (mirror)
				if (!dictionary.Any())
				{
					// Nothing matched directly, which happens when clipping rebuilt the outline.
					// Line segments are then paired geometrically: a result segment matches a
					// snapshot segment when their directions agree and the two overlap.
					num = 0;
					Point p2 = resultRegion.ExternalEdge.StartPoint.ToWindowsPoint();
					foreach (ISegment2D item2 in resultRegion.ExternalEdge.Segments)
					{
						if (item2 is LineSegment2D)
						{
							Point p3 = item2.EndPoint.ToWindowsPoint();
							Point q = point;
							foreach (ISegment2D item3 in discretisedPolyline)
							{
								if (item3 is LineSegment2D)
								{
									Point point2 = item3.EndPoint.ToWindowsPoint();
									Vector vector2 = new Vector(q.X - point2.X, q.Y - point2.Y);
									vector = new Vector(p2.X - p3.X, p2.Y - p3.Y);
									double num2 = Vector.AngleBetween(vector2, vector);
									// The four tests, each with tolerance 0.0001, check whether an
									// endpoint of either segment lies on the other's line. The
									// match below needs one start point and one end point to be
									// found that way.
									bool num3 = GeomOperation.IsPointOnLine(ref p2, ref p3, ref q, 0.0001);
									bool flag = GeomOperation.IsPointOnLine(ref p2, ref p3, ref point2, 0.0001);
									bool num4 = GeomOperation.IsPointOnLine(ref q, ref point2, ref p2, 0.0001);
									bool flag2 = GeomOperation.IsPointOnLine(ref q, ref point2, ref p3, 0.0001);
									// AngleBetween returns degrees, so the first test catches
									// parallel lines, while the comparison with 180 degrees
									// matches reversed lines.
									if (num2.IsZero(1e-09) || Math.Abs(num2).IsEqual(180.0, 1e-05))
									{
										if ((num3 || num4) && (flag || flag2))
										{
											int num5 = discretisedPolyline.IndexOf(item3);
											// A snapshot segment already paired keeps its first
											// partner; both branches stop the inner loop, so each
											// result segment pairs with at most one snapshot
											// segment.
											if (dictionary.ContainsKey(num5))
											{
												break;
											}
											dictionary.Add(num5, num);
											break;
										}
									}
								}
								// Advances to the start of the next snapshot segment for every
								// segment, including arcs skipped above.
								q = item3.EndPoint.ToWindowsPoint();
							}
						}
						// Likewise tracks the start of the next result segment.
						p2 = item2.EndPoint.ToWindowsPoint();
						num++;
					}
				}
				#endregion

				return Tuple.Create(resultRegion, dictionary);
			}
			catch (Exception ex)
			{
				// Any failure in the pipeline is logged and turned into a null result.
				log.Error("Error during Resize plate edges", ex);
			}
			return null;
		}

		/// <summary>
		/// Builds the four corners of a rectangle or square hole. For Rectangle, Points[1] holds
		/// full width and height and Points[2].X the angle in radians; for Square, Points[1].X is
		/// the side and Points[1].Y the angle. Example: width 4, height 2, angle 0, centre (10,5)
		/// gives (12,6),(12,4),(8,4),(8,6), which runs clockwise with y upward; with
		/// leftRightMirror false the order is reversed to (8,6),(8,4),(12,4),(12,6). Any other hole
		/// type throws NotSupportedException.
		/// </summary>
		private static Point[] RectangleParameter(HoleOpPe holeOperation, bool leftRightMirror)
		{
			if (holeOperation.HoleType == HoleOpPe.Type.Rectangle || holeOperation.HoleType == HoleOpPe.Type.Square)
			{
				double num;
				double num2;
				double num3;
				Point[] array;
				if (holeOperation.HoleType == HoleOpPe.Type.Rectangle)
				{
					num2 = holeOperation.Points[1].X / 2.0;
					num3 = holeOperation.Points[1].Y / 2.0;
					num = holeOperation.Points[2].X;
				}
				else
				{
					num2 = (num3 = holeOperation.Points[1].X / 2.0);
					num = holeOperation.Points[1].Y;
				}
				array = new Point[4];
				Matrix matrix = default(Matrix);
				// Matrix.Rotate takes degrees, hence the conversion; the rotation is applied
				// before the translation to Points[0], so the rectangle turns about its own
				// centre.
				matrix.Rotate(-GeomOperation.RadiansToDegrees(num));
				matrix.Translate(holeOperation.Points[0].X, holeOperation.Points[0].Y);
				array[0] = new Point(num2, num3);
				array[1] = new Point(num2, -num3);
				array[2] = new Point(-num2, -num3);
				array[3] = new Point(-num2, num3);
				matrix.Transform(array);
				if (leftRightMirror)
				{
					return array;
				}
				Point[] array2 = new Point[4];
				int num4 = 0;
				int num5 = 3;
				while (num4 < 4)
				{
					array2[num4] = array[num5];
					num4++;
					num5--;
				}
				return array2;
			}
			throw new NotSupportedException();
		}

		/// <summary>
		/// The fixEdge list passed down here must not be null, since Contains is called on it
		/// directly.
		/// </summary>
		private static bool ContainsIndex(int index, List<int> edges)
		{
			return edges.Contains(index);
		}

		/// <summary>
		/// Sums the OffsetOpPe values per segment and skips fixed edges. A null Index applies the
		/// value to every edge. Example: four edges, fixEdge {1}, an op of 5 with null Index and an
		/// op of 2 on [0,1] give [7,0,5,5].
		/// </summary>
		private static List<double> CalculateEdgesOffsetValues(List<int> fixEdge, PlateEditorData resizeInformation, IPolyLine2D oldPolyline)
		{
			int num = 0;
			List<double> list = new List<double>(oldPolyline.Segments.Count);
			for (num = 0; num < oldPolyline.Segments.Count; num++)
			{
				list.Add(0.0);
			}
			if (resizeInformation.Offsets != null)
			{
				foreach (object @object in resizeInformation.Offsets)
				{
					OffsetOpPe item = @object as OffsetOpPe;
					if (item != null && item.Value != 0.0)
					{
						if (item.Index != null)
						{
							foreach (int item2 in item.Index)
							{
								// Indices at or beyond the segment count are skipped.
								if (item2 < list.Count && !ContainsIndex(item2, fixEdge))
								{
									list[item2] += item.Value;
								}
							}
						}
						else
						{
							for (int num3 = 0; num3 < list.Count; num3++)
							{
								if (!ContainsIndex(num3, fixEdge))
								{
									list[num3] += item.Value;
								}
							}
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Offsets each segment by its own distance. When every distance is within 1e-6 of zero,
		/// the same polyline instance is returned untouched.
		/// </summary>
		private static IPolyLine2D TransformOffset(IPolyLine2D oldPolyline, List<double> distances)
		{
			bool flag = true;
			int num = 0;
			while (num < distances.Count)
			{
				if (Math.Abs(distances[num]) > 1E-06)
				{
					flag = false;
					break;
				}
				num++;
			}
			if (flag)
			{
				return oldPolyline;
			}
			double[] distances2 = distances.ToArray();
			PolyLine2DDiscretizator polyLine2DDiscretizator = new PolyLine2DDiscretizator();
			polyLine2DDiscretizator.DiscretisationAreaCount = 1;
			polyLine2DDiscretizator.MaxAlpha = double.MaxValue;
			// A coarse discretisation is enough here, as it only serves the orientation test
			// below.
			polyLine2DDiscretizator.MaxChordLength = 90.0;
			polyLine2DDiscretizator.MinimumSegmentCount = 1;
			PolyLine2DDiscretizator pdis = polyLine2DDiscretizator;
			IPolygon2D result = CPolygon2D.CreateEmpty();
			pdis.Discretize(oldPolyline, ref result, null);
			// Negating on a clockwise outline makes a given sign move edges the same way relative
			// to the enclosed area, whichever way the outline runs.
			if (result.IsClockwise())
			{
				for (int i = 0; i < distances2.Length; i++)
				{
					distances2[i] = -distances2[i];
				}
			}
			return new PolyLine2D(oldPolyline, distances2);
		}

		/// <summary>
		/// Fills one slot per segment with the corner operation to apply there, or null. Operations
		/// are read in list order and later ones overwrite earlier ones, so a NodeModifOpPe with
		/// null Index overwrites every slot assigned before it but is itself overwritten by later
		/// indexed operations.
		/// </summary>
		private static List<object> GetNodeModification(PlateEditorData resizeInformation, IList<ISegment2D> segments)
		{
			int num = 0;
			List<object> list = new List<object>(segments.Count);
			for (num = 0; num < segments.Count; num++)
			{
				list.Add(null);
			}
			if (resizeInformation.Offsets != null)
			{
				foreach (object @object in resizeInformation.Offsets)
				{
					if (@object is NodeModifOpPe)
					{
						NodeModifOpPe nodeModifOpPe = @object as NodeModifOpPe;
						if (nodeModifOpPe.Index == null)
						{
							for (num = 0; num < list.Count; num++)
							{
								list[num] = @object;
							}
						}
						else
						{
							foreach (int item in nodeModifOpPe.Index)
							{
								if (item < list.Count)
								{
									list[item] = @object;
								}
							}
						}
					}
					else if (@object is ChamferOpPe)
					{
						ChamferOpPe chamferOpPe = @object as ChamferOpPe;
						if (chamferOpPe.Index < list.Count)
						{
							list[chamferOpPe.Index] = @object;
						}
					}
					else if (@object is NotchOpPe)
					{
						NotchOpPe notchOpPe = @object as NotchOpPe;
						if (notchOpPe.Index < list.Count)
						{
							list[notchOpPe.Index] = @object;
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Collects per-segment setbacks from ArcOpPe entries, only for straight segments that are
		/// not fixed and whose index is in range. Example: Value 3 gives -3, or +3 when Out is set.
		/// A later entry for the same index replaces an earlier one.
		/// </summary>
		private static List<double> CalculateHolesOffset(List<int> fixEdge, PlateEditorData resizeInformation, IList<ISegment2D> segments)
		{
			int num = 0;
			List<double> list = new List<double>(segments.Count);
			for (num = 0; num < segments.Count; num++)
			{
				list.Add(0.0);
			}
			if (resizeInformation.Offsets != null)
			{
				foreach (object @object in resizeInformation.Offsets)
				{
					ArcOpPe arcOpPe = @object as ArcOpPe;
					if (arcOpPe != null)
					{
						if (arcOpPe.Value != 0.0 && arcOpPe.Index >= 0 && !ContainsIndex(arcOpPe.Index, fixEdge))
						{
							int num2 = arcOpPe.Index;
							if (num2 < segments.Count)
							{
								ISegment2D segment2D = segments[num2];
								if (segment2D is LineSegment2D)
								{
									double num3 = -1.0 * arcOpPe.Value;
									if (arcOpPe.Out)
									{
										num3 *= -1.0;
									}
									list[num2] = num3;
								}
							}
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Applies each slot's corner operation at the end of its segment, mutating the polyline
		/// and its segments in place. Operation type and values are reset only by a matching
		/// operation type, and every non-null slot from GetNodeModification is one of the three
		/// handled types.
		/// </summary>
		private static IPolyLine2D TransformNodes(IPolyLine2D oldPolyline, List<object> modifications, IList<ISegment2D> segments)
		{
			Point roundPoint = default(Point);
			CircularArcSegment2D roundArc = null;
			Point chamferPoint = default(Point);
			LineSegment2D chamferSegment = null;
			Point notchPoint = default(Point);
			List<ISegment2D> notchSegments = null;
			double value1 = 0.0;
			double value2 = 0.0;
			double value3 = 0.0;
			string operation = string.Empty;
			for (int num = 0; num < modifications.Count; num++)
			{
				if (modifications[num] != null)
				{
					ISegment2D segment2D = segments[num];
					if (segment2D != null)
					{
						// Looked up again each time, because earlier insertions shift positions in
						// the live polyline away from the snapshot indices.
						int index = oldPolyline.Segments.IndexOf(segments[num]);
						// Neighbours wrap around, treating the outline as closed.
						ISegment2D previousSegment = ((index > 0) ? oldPolyline.Segments[index - 1] : oldPolyline.Segments.Last());
						ISegment2D nextSegment = ((index < oldPolyline.Segments.Count - 1) ? oldPolyline.Segments[index + 1] : oldPolyline.Segments.First());
						if (modifications[num] is NodeModifOpPe)
						{
							NodeModifOpPe nodeModifOpPe = modifications[num] as NodeModifOpPe;
							// Taper becomes a symmetric chamfer with both legs equal to Value;
							// every other type is a rounding, and RoudBack passes the radius
							// negated.
							operation = ((nodeModifOpPe.TypeOperation == NodeModifOpPe.TypeOp.Taper) ? "Chamfer" : "Rounding");
							value1 = (value2 = nodeModifOpPe.Value);
							if (nodeModifOpPe.TypeOperation == NodeModifOpPe.TypeOp.RoudBack)
							{
								value1 = -value1;
							}
						}
						if (modifications[num] is ChamferOpPe)
						{
							operation = "Chamfer";
							ChamferOpPe chamferOpPe = modifications[num] as ChamferOpPe;
							if (chamferOpPe != null)
							{
								value1 = chamferOpPe.Value1;
								value2 = chamferOpPe.Value2;
							}
						}
						if (modifications[num] is NotchOpPe)
						{
							operation = "Notch";
							NotchOpPe notchOpPe = modifications[num] as NotchOpPe;
							if (notchOpPe != null)
							{
								value1 = notchOpPe.Value1;
								value2 = notchOpPe.Value2;
								value3 = notchOpPe.Value3;
							}
						}
						if (operation == "Rounding")
						{
							if (Math.Abs(value1) > 1E-06 && segment2D is LineSegment2D && nextSegment is LineSegment2D)
							{
								Point startPoint = previousSegment.EndPoint.ToWindowsPoint();
								// The rounding is skipped when its point coincides with the
								// segment start, as that would leave a zero-length segment.
								if (GeomOperation.CreateRounding(ref startPoint, segment2D, nextSegment, value1, ref roundPoint, ref roundArc) && !roundPoint.IsEqual(startPoint, 1e-09))
								{
									segment2D.EndPoint = roundPoint.ToIdaComPoint2D();
									// A corner after the last segment closes onto the first one,
									// so the new piece goes to the front and the polyline start
									// moves to the new point.
									if (index + 1 == oldPolyline.Segments.Count)
									{
										oldPolyline.Segments.Insert(0, roundArc);
										oldPolyline.StartPoint = roundPoint.ToIdaComPoint2D();
										oldPolyline.Segments.Last().EndPoint = roundPoint.ToIdaComPoint2D();
									}
									else
									{
										oldPolyline.Segments.Insert(index + 1, roundArc);
									}
								}
							}
						}
						else if (operation == "Chamfer")
						{
							if (Math.Abs(value1) > 1E-06 && Math.Abs(value2) > 1E-06 && segment2D is LineSegment2D && nextSegment is LineSegment2D && GeomOperation.CreateChamfer(previousSegment, segment2D, nextSegment, value1, value2, ref chamferPoint, ref chamferSegment))
							{
								segment2D.EndPoint = chamferPoint.ToIdaComPoint2D();
								if (index + 1 == oldPolyline.Segments.Count)
								{
									oldPolyline.Segments.Insert(0, chamferSegment);
									oldPolyline.StartPoint = chamferPoint.ToIdaComPoint2D();
									oldPolyline.Segments.Last().EndPoint = chamferPoint.ToIdaComPoint2D();
								}
								else
								{
									oldPolyline.Segments.Insert(index + 1, chamferSegment);
								}
								// Drops segments whose length, measured from the previous end or
								// the polyline start, is zero.
								for (int i = 0; i < oldPolyline.Segments.Count; i++)
								{
									ISegment2D segment = oldPolyline.Segments[i];
									double length;
									if (i == 0)
									{
										Point segmentStart = oldPolyline.StartPoint.ToWindowsPoint();
										length = segment.GetLength(ref segmentStart);
									}
									else
									{
										Point segmentStart = oldPolyline.Segments[i - 1].EndPoint.ToWindowsPoint();
										length = segment.GetLength(ref segmentStart);
									}
									if (length.IsZero(1e-09))
									{
										oldPolyline.Segments.RemoveAt(i);
									}
								}
							}
						}
						else if (operation == "Notch")
						{
							if (Math.Abs(value1) > 1E-06 && Math.Abs(value2) > 1E-06 && segment2D is LineSegment2D && nextSegment is LineSegment2D)
							{
								Point startPoint = previousSegment.EndPoint.ToWindowsPoint();
								if (GeomOperation.CreateNotch(value1, value2, value3, ref startPoint, segment2D, nextSegment, ref notchPoint, ref notchSegments))
								{
									// As with rounding, a notch point on the segment start is
									// ignored.
									if (!notchPoint.IsEqual(startPoint, 1e-09))
									{
										segment2D.EndPoint = notchPoint.ToIdaComPoint2D();
										int insertIndex = index + 1;
										if (index + 1 == oldPolyline.Segments.Count)
										{
											insertIndex = 0;
											oldPolyline.StartPoint = notchPoint.ToIdaComPoint2D();
										}
										// The notch segments keep their order, inserted after the
										// current segment or at the front for the closing corner.
										foreach (ISegment2D notchSegment in notchSegments)
										{
											oldPolyline.Segments.Insert(insertIndex, notchSegment);
											insertIndex++;
										}
									}
								}
							}
						}
					}
				}
			}
			return oldPolyline;
		}

		/// <summary>
		/// Replaces each straight segment that has a non-zero setback with a circular arc from
		/// GetTangentCircle, keeping the same start point. The replaced segment leaves the
		/// polyline, so it no longer counts as a direct match in PlateTransform's index map.
		/// </summary>
		private static IPolyLine2D TransformHoles(IPolyLine2D oldPolyline, List<double> setbackDistances, IList<ISegment2D> segments)
		{
			bool flag = true;
			int num = 0;
			while (num < setbackDistances.Count)
			{
				if (setbackDistances[num] != 0.0)
				{
					flag = false;
					break;
				}
				num++;
			}
			if (flag)
			{
				return oldPolyline;
			}
			int num2 = 0;
			while (num2 < segments.Count)
			{
				if (setbackDistances[num2] != 0.0)
				{
					ISegment2D segment2D = segments[num2];
					if (segment2D != null)
					{
						// A segment no longer found in the live polyline is left alone.
						int num3 = oldPolyline.Segments.IndexOf(segment2D);
						if (num3 >= 0)
						{
							ISegment2D segment2D2 = null;
							segment2D2 = ((num3 <= 0) ? oldPolyline.Segments.Last() : oldPolyline.Segments[num3 - 1]);
							Point pointA = segment2D2.EndPoint.ToWindowsPoint();
							CircularArcSegment2D tangentCircle = Extensions.GetTangentCircle(setbackDistances[num2], ref pointA, segment2D);
							// If no arc can be built, the straight segment stays.
							if (tangentCircle != null)
							{
								oldPolyline.Segments[num3] = tangentCircle;
							}
						}
					}
				}
				num2++;
			}
			return oldPolyline;
		}

		/// <summary>
		/// Cuts each HoleOpPe into the result, then re-applies the source region's openings, which
		/// PlateTransform dropped when it rebuilt the region from the outer edge. The nonconformity
		/// list is not read.
		/// </summary>
		private static IRegion2D CalculatePlateEditorNonconformity(IRegion2D resultRegion, IRegion2D baseRegion, PlateEditorData resizeInformation, List<Tuple<object, Point[], string>> nonconformity)
		{
			bool flag = false;
			if (resizeInformation.Offsets != null)
			{
				foreach (object @object in resizeInformation.Offsets)
				{
					if (@object is HoleOpPe)
					{
						flag = true;
						break;
					}
				}
			}
			if (flag)
			{
				// Outline orientation decides the corner order of rectangle holes, which are built
				// with the opposite winding to the outline.
				bool flag2 = GeomOperation.ConvertToPolygon(resultRegion.ExternalEdge, new PolyLine2DDiscretizator()).IsClockwise();
				if (resizeInformation.Offsets != null)
				{
					foreach (object @object in resizeInformation.Offsets)
					{
						HoleOpPe holeOpPe = @object as HoleOpPe;
						IRegion2D region2D = null;
						if (holeOpPe != null)
						{
							if (holeOpPe.HoleType == HoleOpPe.Type.Circle)
							{
								// Points[0] is the centre and Points[1].X the diameter.
								region2D = Extensions.CreateCircle(holeOpPe.Points[0].X, holeOpPe.Points[0].Y, holeOpPe.Points[1].X / 2.0);
							}
							else if (holeOpPe.HoleType == HoleOpPe.Type.Polyline)
							{
								if (holeOpPe.Polyline == null)
								{
									continue;
								}
								region2D = holeOpPe.Polyline.ToRegion2D();
								Matrix transform = default(Matrix);
								transform.Translate(holeOpPe.Points[0].X, holeOpPe.Points[0].Y);
								region2D = Extensions.Transform(region2D, ref transform);
								if (!region2D.ExternalEdge.IsClosed)
								{
									// An open hole polyline is closed with a segment back to its
									// start.
									region2D.ExternalEdge.Segments.Add(new LineSegment2D(region2D.ExternalEdge.StartPoint.ToWindowsPoint()));
								}
							}
							else
							{
								Point[] input = RectangleParameter(holeOpPe, !flag2);
								Region2D region2D2 = new Region2D();
								region2D2.ExternalEdge = new PolyLine2D();
								region2D = region2D2;
								bool flag3 = true;
								foreach (Point p in input)
								{
									if (flag3)
									{
										region2D.ExternalEdge.StartPoint = p.ToIdaComPoint2D();
										flag3 = false;
									}
									else
									{
										region2D.ExternalEdge.Segments.Add(new LineSegment2D(p));
									}
								}
								region2D.ExternalEdge.Segments.Add(new LineSegment2D(region2D.ExternalEdge.StartPoint.ToWindowsPoint()));
							}
							resultRegion = ApplyOpening(resultRegion, region2D.ExternalEdge);
						}
					}
				}
			}
			// Source openings are cut in after the hole operations, so they can merge with or fall
			// outside the edited outline.
			foreach (IPolyLine2D linesForResize in baseRegion.Openings)
			{
				resultRegion = ApplyOpening(resultRegion, linesForResize);
			}
			return resultRegion;
		}

		/// <summary>
		/// Combines one closed polyline with the region by clipping. An opening that does not
		/// overlap the region is ignored. One lying wholly inside without touching the outline
		/// becomes an inner opening; otherwise it is subtracted from the outline.
		/// </summary>
		private static IRegion2D ApplyOpening(IRegion2D resultRegion, IPolyLine2D linesForResize)
		{
			if (linesForResize != null)
			{
				GALVENO.Geometry2D.ClipperController clipperController = new GALVENO.Geometry2D.ClipperController(5.0, 100000000.0, false);
				clipperController.AddToClip(resultRegion, ClipperLib.PolyType.ptClip);
				clipperController.AddToClip(linesForResize, ClipperLib.PolyType.ptSubject);
				if (!clipperController.Intersection().Any())
				{
					return resultRegion;
				}
				bool flag = false;
				// An empty difference of the opening minus the region means the opening lies
				// inside the plate area.
				if (!clipperController.Difference().Any())
				{
					flag = IsInnerOpening(resultRegion, linesForResize);
				}
				if (flag)
				{
					resultRegion.Openings.Add(linesForResize);
					return resultRegion;
				}
				// The roles are swapped so the difference now removes the opening from the region.
				clipperController.Clear();
				clipperController.AddToClip(resultRegion, ClipperLib.PolyType.ptSubject);
				clipperController.AddToClip(linesForResize, ClipperLib.PolyType.ptClip);
				IRegion2D[] array = clipperController.DifferenceRegions().ToArray();
				// When the cut would split the plate into several regions, or yields none, the
				// region stays as it was.
				if (array.Length > 1)
				{
					return resultRegion;
				}
				IRegion2D region2D = array.FirstOrDefault();
				if (region2D != null)
				{
					return region2D;
				}
			}
			return resultRegion;
		}

		/// <summary>
		/// Returns false as soon as any vertex of the opening lies on the outer edge within 1e-5,
		/// so an opening touching the boundary is cut from the edge instead of becoming an inner
		/// opening.
		/// </summary>
		private static bool IsInnerOpening(IRegion2D baseRegion, IPolyLine2D planePolyline)
		{
			int num = 0;
			int num2 = 0;
			IdaComPoint2D idaComPoint2D = planePolyline.StartPoint;
			foreach (ISegment2D point in planePolyline.Segments)
			{
				if (GeomOperation.IsPointOnPolyLine(baseRegion.ExternalEdge, idaComPoint2D.ToWindowsPoint(), ref num, 1E-05) || GeomOperation.IsPointOnPolyLine(baseRegion.ExternalEdge, point.EndPoint.ToWindowsPoint(), ref num2, 1E-05))
				{
					return false;
				}
				idaComPoint2D = point.EndPoint;
			}
			return true;
		}
	}
}
