/*
 * Cuts one steel member against a second member, a plate or a work plane, picking the strategy
 * from the cut parameter object. Execute checks the parameter and works out the inverse and
 * plate-like flags. It then takes one of these paths: a solid-geometry cut, a mitre cut through a
 * new work plane, a surface cut of the beam pair, or a plane from Cut.GetCuttingPlane that ends in
 * a CutCommand call or in a Cut added directly to the member. For mitre cuts, CreateWeldAtBevel
 * uses ProjectBeamToPlane to match plates of both members whose edges project onto the same
 * segment, and adds a fillet weld between each matched pair.
 */
using System;
using SyneLin.Connections.Model;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using System.Windows;
using System.Linq;
using System.Runtime.InteropServices;
using SyneLin.Connections.Data;
using GALVENO.Geometry3D;
using System.Runtime.Remoting;
using System.Windows.Media;

namespace SyneLin.Connections.Commands
{
	/// <summary>
	/// Pins the COM-visible GUID of the command class so its identity stays fixed.
	/// </summary>
	[Guid("BCAE7B49-2EBA-4CF0-824E-5254D24A37A5")]

	public class CutBeamByBeamCommand : ConnectionCommandBase
	{
		public CutBeamByBeamCommand()
		{
		}

		/// <summary>
		/// Boxes the bool returned by Execute as the command's object result.
		/// </summary>
		public override object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			return Execute(context, param, model);
		}

		/// <summary>
		/// Returns true when a cut path ran and false only when Cut.GetCuttingPlane yields no
		/// plane; bad input throws instead.
		/// </summary>
		public static bool Execute(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			// Get cut parameters
			if (!(param is ICutBeamByBeamParam cbbParam)) throw new ArgumentException(ResourceRS.LocalError_SelectedBeamIsNotASteelMemberBeam);
			// Both the member being cut and the member it is cut by must be set, or the command
			// throws.
			if (cbbParam.SteelMamberBeamToBeCut == null || cbbParam.SteelMemberToCutBy == null) throw new Exception(ResourceRS.LocalCutBeamByBeamMissingMember);

			bool isInverse = IsInverse(cbbParam.SteelMemberToCutBy);
			IConnectedBeam beam = cbbParam.SteelMemberToCutBy;
			// Plate-like members skip the mitre and surface paths and are handled by the
			// distanced-plane branch further down.
			bool useDistancedCutPlane = beam != null ? IsPlateLikeMember(beam) : false;

			// A perpendicular member that is not inverse accepts only the Surface cut method.
			if (!isInverse && IsPerpendicularBeam(cbbParam.SteelMemberToCutBy))
			{
				if (cbbParam.CutMethod != CutMethod.Surface)
					throw new Exception(ResourceRS.LocalCutBeamByBeamPruduceIncorectCut);
			}

			bool normToAxis = cbbParam.SteelMemberToCutBy.IsNormalToAxis;
			// beamToCut starts as SteelMemberToCutBy and is replaced by a rotated copy only in the
			// inverse branch below.
			var beamToCut = cbbParam.SteelMemberToCutBy;

			IWeldDataParam weldLine = null;
			IWeldDataParam weldAxis = null;

			// A weld whose type is WepNone counts as no weld.
			if (cbbParam.WeldAtBeamLine != null && cbbParam.WeldAtBeamLine.WeldTypeCode != WeldTypeCode.WepNone)
			{
				weldLine = cbbParam.WeldAtBeamLine;
			}

			if (cbbParam.WeldAtAxis != null && cbbParam.WeldAtAxis.WeldTypeCode != WeldTypeCode.WepNone)
			{
				weldAxis = cbbParam.WeldAtAxis;
			}

			// nothingBeam is null when the second object is a plate or work plane, which sends
			// control to the else branch below.
			IConnectedBeam nothingBeam = cbbParam.SteelMamberBeamToBeCut as IConnectedBeam;

			// Inverse members switch off normal-to-axis handling. When a CutPart is chosen, the
			// cut goes to a rotated copy, and the weld parameters are swapped for the results of
			// CreateUndoAction.
			if (isInverse)
			{
				normToAxis = false;
				if (cbbParam.CutPart != 0)
				{
					beamToCut = GetRotatedCopyOfBeam(cbbParam.SteelMemberToCutBy);

					if (weldLine != null)
						weldLine = weldLine.CreateUndoAction();
					if (weldAxis != null)
						weldAxis = weldAxis.CreateUndoAction();
				}
			}

			StraightLine sl = beamToCut.EdgeCenterLine;
			bool isVerticalBeam = false;
			Plane3D cuttingPlane = null;
			// For a child member whose CuttingSurface does not meet the edge centre line, its
			// parent beam is used as the second member.
			if (nothingBeam != null && nothingBeam.ParentBeam != null)
			{
				if (nothingBeam.CuttingSurface.IntersectionPoint(sl) == null)
				{
					nothingBeam = nothingBeam.ParentBeam as IConnectedBeam;
				}
			}
			ICollection<IPlate> generatedPlates = null;

			// Closer selects proportional mode for GetCuttingPlane and the overlap check.
			bool normProportional = cbbParam.NormToolProportional == DistanceComparison.Closer;

			if (nothingBeam != null)
			{
				var nothingGeometry = nothingBeam.Geometry;
				var beamToCutGeometry = beamToCut.Geometry;

				// If either member has solid geometry, the solid path runs and needs a
				// NormalDistance of zero within 1e-9.
				if (nothingGeometry.Any() || beamToCutGeometry.Any())
				{
					if (!CIgmaOperators.AlmostZero(cbbParam.NormalDistance, 1e-9))
						throw new Exception(ResourceRS.LocalCutBeamByBeamCuttingPlate);

					CutCommand.CutBeamByBeamOnSolid(model, context, cbbParam, beamToCut, nothingBeam);
					return true;
				}
				else if (cbbParam.CutMethod == CutMethod.Mitre && !useDistancedCutPlane)
				{
					// The mitre path throws the parallel-orientation error when this AlmostZero
					// check on NormalDistance passes.
					if (CIgmaOperators.AlmostZero(cbbParam.NormalDistance, 0, 1e-10))
						throw new Exception(ResourceRS.LocalCutOrientation_IsParallel);

					// The mitre plane passes through the matrix translation with AxisZ as its
					// normal. It is stored as a named work plane in the model, and that work
					// plane's Plane becomes the cutting plane.
					var transformationMatrix = GetMatrixOfEaseCuttingPlane(beamToCut, nothingBeam);

					Plane3D trasformationPlane = new Plane3D(CIgmaOperators.ToPoint3D(transformationMatrix.Translation),
						CIgmaOperators.ToVector3D(transformationMatrix.AxisZ));

					var workPlane = model.ObjectFactory.CreateWorkPlane(context);

					workPlane.Origin = trasformationPlane;
					workPlane.WorkPlaneInputMethod = WorkPlaneInputMethod.ByNormalVector;

					workPlane.Name = ResourceRS.LocalName_MitrePlane;
					cuttingPlane = workPlane.Plane;

					// Because && binds tighter than ||, welds are hidden when nothingBeam is
					// vertical or when beamToCut is vertical.
					bool hideWeld = nothingBeam != null && IsVerticalBeam(nothingBeam) || (beamToCut != null ? IsVerticalBeam(beamToCut) : false);

					if (hideWeld)
					{
						weldLine = null;
						weldAxis = null;
					}
					else
					{
						// Takes the welds straight from cbbParam, overriding any copies made in
						// the inverse branch.
						weldLine = cbbParam.WeldAtBeamLine;
						weldAxis = cbbParam.WeldAtAxis;
					}

					isVerticalBeam = cbbParam.IsOpositeDirection && !normToAxis;

					// normComparer is -1 when the angle is positive and 1 otherwise, and it flips
					// before the second cut. Example: a NormalDistance of 10 with a positive angle
					// cuts beamToCut at -10 and nothingBeam at +10.
					double normComparer = CIgmaOperators.Angle(trasformationPlane.Normal, sl.Direction) > 0 ? -1 : 1;

					CutCommand.DoCutCommand(context, model, cuttingPlane, beamToCut, cbbParam.NormalDistance * normComparer,
						weldLine, weldAxis, CutOrientation.Parallel);

					beamToCut.Cuttable = true;
					normComparer *= -1;

					// For an inverse second member, CutPart 1 cuts the Front and any other value
					// cuts the Back.
					if (IsInverse(nothingBeam))
					{
						CutPart part = cbbParam.CutPart == 1 ? CutPart.Front : CutPart.Back;
						CutCommand.DoCutCommand(context, model, cuttingPlane, nothingBeam, cbbParam.NormalDistance * normComparer,
							weldLine, weldAxis, CutOrientation.Parallel, part);
					}
					else
					{
						CutCommand.DoCutCommand(context, model, cuttingPlane, nothingBeam, cbbParam.NormalDistance * normComparer,
							weldLine, weldAxis, CutOrientation.Parallel);
					}

					nothingBeam.Cuttable = true;

					// The bevel weld is built only when an axis weld is configured and welds are
					// not hidden. Projected edges count as equal within 1e-4.
					if (cbbParam.WeldAtAxis != null && cbbParam.WeldAtAxis.WeldTypeCode != WeldTypeCode.WepNone && !hideWeld)
					{
						CreateWeldAtBevel(model, cbbParam.WeldAtAxis, context, beamToCut, nothingBeam, cuttingPlane,
							transformationMatrix, 1e-4);
					}

					return true;
				}
				else if (cbbParam.CutMethod == CutMethod.Surface && !useDistancedCutPlane)
				{
					// The Surface method cuts both members in one call, but only beamToCut is
					// marked Cuttable.
					CutCommand.CutBeamPair(model, context, cbbParam, beamToCut, nothingBeam);
					beamToCut.Cuttable = true;
					return true;
				}

				// General path: the plane, and possibly generated plates, come from
				// GetCuttingPlane. A null plane ends the command with false.
				Cut.GetCuttingPlane(nothingBeam, beamToCut, normProportional, true, out cuttingPlane, out generatedPlates);

				if (cuttingPlane == null)
					return false;

				// In proportional mode with no generated plates, the plane is rechecked from the
				// centre-line point and direction, unless nothingBeam is vertical.
				if (normProportional)
				{
					if (generatedPlates == null || generatedPlates.Count < 1)
					{
						if (!IsVerticalBeam(nothingBeam))
						{
							cuttingPlane = Cut.CheckCrossSectionOverlap(sl.Point, sl.Direction, nothingBeam, cuttingPlane,
								out generatedPlates, false);
						}
					}
				}

				// Welds are kept only in proportional mode with generated plates and when neither
				// member is vertical.
				if (generatedPlates == null || !normProportional ||
					IsVerticalBeam(nothingBeam) || IsVerticalBeam(beamToCut)
					)
				{
					weldLine = null;
					weldAxis = null;
				}
			}
			else
			{
				// Against a plate, the Surface method cuts directly with tolerance 1e-6. Other
				// methods take the plate's cutting plane, passing sl.Point by ref.
				IPlate plate = cbbParam.SteelMamberBeamToBeCut as IPlate;

				if (plate != null)
				{
					if (cbbParam.CutMethod == CutMethod.Surface)
					{
						CutCommand.CutBeamToPlate(model, context, cbbParam, beamToCut, plate, 1e-6);

						beamToCut.Cuttable = true;
						return true;
					}

					cuttingPlane = Beam.GetPlateCuttingPlane(plate, ref sl.Point);
				}
				else
				{
					// Against a work plane, its plane is used and welds are dropped. If the object
					// is neither a plate nor a work plane, cuttingPlane stays null.
					var wp = (cbbParam.SteelMamberBeamToBeCut as IWorkPlane);
					if (wp != null)
					{
						cuttingPlane = wp.Plane;
						weldLine = null;
						weldAxis = null;
						isVerticalBeam = cbbParam.IsOpositeDirection && !normToAxis;
					}
				}
			}

			// A plane whose normal is at almost zero angle to the first contour segment throws.
			// Otherwise the plane is offset by NormalDistance and a Cut is appended to the
			// member's cut list, without calling CutCommand.
			if (useDistancedCutPlane)
			{
				var distanceSeg = beamToCut.Contour.GetSegment(0);
				var segDir = CIgmaOperators.GetDirection(distanceSeg);
				if (CIgmaOperators.AlmostZero(CIgmaOperators.Angle(cuttingPlane.Normal, segDir), 1e-9))
				{
					throw new Exception(String.Format(ResourceRS.LocalCutBeamByBeamIncompatibleProfiles, beamToCut.Name));
				}

				cuttingPlane = new Plane3D(cuttingPlane, cbbParam.NormalDistance);

				CIgmaOperators.MoveTo(CIgmaOperators.Intersection(cuttingPlane, ref sl), distanceSeg.StartPoint);

				IList<ICut> cuts = beamToCut.Cuts;
				Cut cut = new Cut();
				cut.Plane = cuttingPlane;
				cuts.Add(cut);

				return true;
			}

			// This branch runs for mitre or work-plane cases with IsOpositeDirection set and
			// normal-to-axis off. The parameter's CutOrientation and the generated plates are
			// passed to the cut.
			if (isVerticalBeam)
			{
				CutCommand.DoCutCommand(context, model, cuttingPlane, beamToCut, cbbParam.NormalDistance, weldLine, weldAxis, cbbParam.CutOrientation, generatedPlates);
				return true;
			}

			if (normToAxis)
			{
				// Normal-to-axis cuts reject the Farther comparison.
				if (cbbParam.NormToolProportional == DistanceComparison.Farther)
					throw new Exception(ResourceRS.LocalCutBeamByBeamStiffenerIsInFront);

				CutCommand.CutPlateOnIS(context, model, cuttingPlane, beamToCut, cbbParam.NormalDistance, weldLine, weldAxis, null);
				beamToCut.Cuttable = true;
				return true;
			}

			// Inverse cuts use the original SteelMemberToCutBy rather than the rotated copy.
			var beamToUseAsNormal = beamToCut;


			if (isInverse)
			{
				beamToUseAsNormal = cbbParam.SteelMemberToCutBy;
				var plates = beamToUseAsNormal.S0Plates;

				// Each plate's contour start points are classed by their direction coordinate on
				// the plate surface. A plate counts as before the surface when every point that
				// differs from the first by more than 0.001 has the first point's class. It is
				// queued for deletion when that class times the contour start's coordinate is at
				// least zero. Example: class 1 with a coordinate of -5 gives -5, so the plate is
				// kept.
				if (cuttingPlane is PlateSurface)
				{
					var newList = new List<KeyValuePair<int, IPlate>>();
					var outerContourPoint = (cuttingPlane as PlateSurface).Region.Contour.StartPoint;
					double projectedSize = (cuttingPlane as PlateSurface).GetDirectionCoordinate(ref outerContourPoint);
					double firstSize = 0;
					bool isProjectable = false;
					foreach (var pair in plates)
					{
						int coordinateIndex = -1;
						int platePositionIndicator = -1;
						bool isBeforePlate = true;

						var coordinates = new List<double>(pair.Value.Surface.OuterContour.Count);
						var platePolygon = pair.Value.Surface.OuterContour;

						foreach (var segment in platePolygon.Segments)
						{
							coordinateIndex++;
							double points = (cuttingPlane as PlateSurface).GetDirectionCoordinate(segment.StartPoint);
							coordinates.Add(points);
							if (coordinateIndex == 0)
							{
								firstSize = points;
								platePositionIndicator = GetPlacintPosition(points);
							}
							else if (CIgmaOperators.AlmostEqual(firstSize, points, 0.001) == false)
							{
								if (GetPlacintPosition(points) != platePositionIndicator)
									isBeforePlate = false;
							}
						}

						isProjectable |= isBeforePlate;
						if (isBeforePlate)
						{
							if (CIgmaOperators.IsGreaterOrEqual(platePositionIndicator * projectedSize, 0, 1E-10))
							{
								newList.Add(pair);
							}
						}
					}

					// isProjectable can be true while newList is empty; the cut on the original
					// member still runs.
					if (isProjectable)
					{
						foreach (var pair in newList)
						{
							model.DeletePlate(pair.Value);
						}

						CutCommand.CutPlateOnIS(context, model, cuttingPlane, beamToUseAsNormal, cbbParam.NormalDistance, weldLine, weldAxis, null);
						return true;
					}
				}
			}

			// Fallback for all other cases, passing the chosen CutPart along.
			CutCommand.DoCutCommand(context, model, cuttingPlane, beamToUseAsNormal, cbbParam.NormalDistance, weldLine, weldAxis, cbbParam.CutOrientation, generatedPlates, cbbParam.CutPart);
			return true;
		}

		/// <summary>
		/// Classifies a direction coordinate with a 1e-3 tolerance: -1 when the value is below
		/// -1e-3, 0 when it is almost zero, and 1 otherwise. Example: 0.0005 gives 0.
		/// </summary>
		private static int GetPlacintPosition(double point)
		{
			if (point < -1e-3)
				return -1;
			else if (CIgmaOperators.AlmostZero(point, 1e-3))
				return 0;
			return 1;
		}

		/// <summary>
		/// Each projected plate of the moving beam is paired with the first remaining fixed-beam
		/// plate whose projected segment matches within the given precision. The matched entry is
		/// removed so it is welded only once.
		/// </summary>
		private static void CreateWeldAtBevel(IConnectionModel model, IWeldDataParam weldAtBevelPlane, IScriptExecutionContext context, Model.IConnectedBeam movingBeam, Model.IConnectedBeam fixedBeam, Plane3D cuttingPlane,
			Matrix44 transformationMatrix, double precision)
		{
			var projectedMovingBeamGeom = ProjectBeamToPlane(cuttingPlane, transformationMatrix, movingBeam);
			var projectedFixedBeamGeom = ProjectBeamToPlane(cuttingPlane, transformationMatrix, fixedBeam);

			// Only the material ids are copied; the weld type is always set to fillet, whatever
			// type the source weld has.
			var weldData = new SyneLin.Connections.Param.WeldDataParam();
			weldData.ScriptIdOfWeldMaterial = weldAtBevelPlane.ScriptIdOfWeldMaterial;
			weldData.ScriptIdOfElectrodeMaterial = weldAtBevelPlane.ScriptIdOfElectrodeMaterial;

			weldData.WeldTypeCode = WeldTypeCode.WepFilletWeld;

			var weldDataParam = weldData;
			foreach (var item in projectedMovingBeamGeom)
			{
				var beamAPlate = item.Item1;
				var beamAP1 = item.Item3;
				var beamAP2 = item.Item4;


				for (int index = 0; index < projectedFixedBeamGeom.Count; index++)
				{
					var pairedBeamBPlate = projectedFixedBeamGeom[index];
					var pairedBeamBP1 = pairedBeamBPlate.Item3;
					var pairedBeamBP2 = pairedBeamBPlate.Item4;

					if (CIgmaOperators.AreSegmentsEqual(beamAP1, beamAP2, pairedBeamBP1, pairedBeamBP2, precision))
					{
						// Removing during the loop works because break follows at once.
						projectedFixedBeamGeom.RemoveAt(index);

						var weld = model.ObjectFactory.CreateWeld(context, beamAPlate, pairedBeamBPlate.Item1, weldDataParam);
						weld.SetPlacemet(SyneLin.Connections.Model.WeldLinePlacemet.CrossingWeldLine);

						WeldGeometry geometry = new WeldGeometry();
						PolyLine3D polyLine = new PolyLine3D(new ISegment3D[] { ((ILineSegment3D)item.Item2).Clone() });

						PolyLine3D polyLine2 = null;
						// The second polyline keeps its segment's direction when the first
						// projected points coincide, and is reversed otherwise.
						if (CIgmaOperators.AlmostEqual(beamAP1, pairedBeamBP1, precision))
							polyLine2 = new PolyLine3D(new ISegment3D[] { new LineSegment3D(pairedBeamBPlate.Item2.StartPoint, pairedBeamBPlate.Item2.EndPoint) });
						else
							polyLine2 = new PolyLine3D(new ISegment3D[] { new LineSegment3D(pairedBeamBPlate.Item2.EndPoint, pairedBeamBPlate.Item2.StartPoint) });

						geometry.SetGeometryPolyline1(polyLine);
						geometry.SetGeometryPolyline2(polyLine2);
						weld.SetGeometry(geometry);

						break;
					}
				}
			}
		}

		/// <summary>
		/// For each S0 plate, outer-contour segments 1 and 3 are intersected with the plane and
		/// transformed by the matrix, keeping X and Y. Item2 holds segment 0.
		/// </summary>
		public static List<Tuple<IPlate, ISegment3D, Point, Point>> ProjectBeamToPlane(Plane3D cuttingPlane, Matrix44 mitrePlaneMatrix, Model.IConnectedBeam beam)
		{
			var projectedBeam = new List<Tuple<IPlate, ISegment3D, Point, Point>>(beam.S0Plates.Count);
			var plates = beam.S0Plates.Values;

			foreach (var p in plates)
			{
				var outerContourSeg21 = (p.Surface.OuterContour.GetSegment(1) as ILineSegment3D);
				var beamp1 = cuttingPlane.Intersection(outerContourSeg21);
				var beamO1 = mitrePlaneMatrix.Transform(beamp1);

				var outerContourSeg23 = (p.Surface.OuterContour.GetSegment(3) as ILineSegment3D);
				var beamp2 = cuttingPlane.Intersection(outerContourSeg23);
				var beamO2 = mitrePlaneMatrix.Transform(beamp2);

				projectedBeam.Add(new Tuple<IPlate, ISegment3D, Point, Point>(p, p.Surface.OuterContour.GetSegment(0), new Point(beamO1.X, beamO1.Y), new Point(beamO2.X, beamO2.Y)));
			}

			return projectedBeam;
		}

		/// <summary>
		/// Like ProjectBeamToPlane, but it finds the contour segment lying on the plane and uses
		/// that segment's previous and next neighbours. Item2 holds the on-plane segment.
		/// </summary>
		public static List<Tuple<IPlate, ISegment3D, Point, Point>> ProjectStellMemberBeamToPlane(Plane3D cuttingPlane, Matrix44 mitrePlaneMatrix, Model.IConnectedBeam beam)
		{
			var projectedBeam = new List<Tuple<IPlate, ISegment3D, Point, Point>>(beam.S0Plates.Count);
			var plates = beam.S0Plates.Values;

			foreach (var p in plates)
			{
				var plateMainContour = p.Surface.OuterContour;
				var index = plateMainContour.Segments.GetIndexOfSegmentOnPlane(cuttingPlane);

				var s = plateMainContour.GetSegment(index);

				var firstEdgeIdx = plateMainContour.GetPreviousIndex(index);
				var secondEdgeIdx = plateMainContour.GetNextIndex(index);

				var outerContourSeg21 = plateMainContour.GetSegment(firstEdgeIdx) as ILineSegment3D;
				var beamp1 = cuttingPlane.Intersection(outerContourSeg21);
				var beamO1 = mitrePlaneMatrix.Transform(beamp1);

				var outerContourSeg23 = plateMainContour.GetSegment(secondEdgeIdx) as ILineSegment3D;
				var beamp2 = cuttingPlane.Intersection(outerContourSeg23);
				var beamO2 = mitrePlaneMatrix.Transform(beamp2);
				projectedBeam.Add(new Tuple<IPlate, ISegment3D, Point, Point>(p, s, new Point(beamO1.X, beamO1.Y), new Point(beamO2.X, beamO2.Y)));
			}

			return projectedBeam;
		}
	}
}
