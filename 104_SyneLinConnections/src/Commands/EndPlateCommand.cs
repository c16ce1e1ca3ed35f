/*
 * Builds end plates that join one or two connected beams to a host beam or a given host plate,
 * then bolts or welds them. Execute checks the parameters and sizes and places each plate with
 * TryCreateEndPlate, which cuts the beam against the plate face via ApplyWeldCut. When both plates
 * sit on one host plate, Execute mirrors the right plate onto the left one. Optional stiffening
 * runs through TrimPlatesToBeams: it clips the joined beam's non-parallel plates against each host
 * flange with Clipper polygon differences, then re-cuts the beam plates along a shifted plane. Any
 * failure in the fastener or weld stage marks every collected plate with CreateType false before
 * the error is rethrown.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using CI.Math;
using GALVENO.StructModel.Libraries.Material;
using ClipperLib;
using SyneLin.Connections.Data;
using SyneLin.Connections.Exceptions;
using SyneLin.Connections.Model;
using Singletons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using Plane3D = GALVENO.Geometry3D.Plane3D;
using WM = System.Windows.Media.Media3D;

namespace SyneLin.Connections.Commands
{
	/// <summary>
	/// Describes Command EndPlate
	/// </summary>
	[Guid("E34A6399-A8CC-41D6-BEEB-BBAAA2A81F6F")]
	public sealed class EndPlateCommand : ConnectionCommandBase
	{
		/// <summary>
		/// Constructor for COM interoperability.
		/// </summary>
		public EndPlateCommand() : base() { }

		/// <summary>
		/// Executes the command of ScriptDevelopment library named EndPlate
		/// </summary>
		/// <param name="context">Represents Context using for Executing Script.</param>
		/// <param name="param">Represents param can bee used to execute the command.</param>
		/// <param name="model">Represents model can bee used to execute the command.</param>
		/// <returns>Returns list of plates.</returns>
		public static IPlate[] Execute(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			// Only an IEndPlateParam is accepted; any other parameter object becomes null here and
			// is rejected with an ArgumentNullException.
			IEndPlateParam endPlateParam = param as IEndPlateParam;
			if (endPlateParam == null)
			{
				throw new ArgumentNullException(Resources.EndPlateParamIsNull);
			}
			// Because && binds tighter than ||, this rejects a missing left beam, or the case
			// where both the host beam and the host plate are missing; a right beam is optional.
			if (endPlateParam.LeftBeam == null || endPlateParam.HostBeam == null && endPlateParam.HostBeamPlate == null)
			{
				throw new ConnectionException(Resources.BeamsAreNull);
			}
			IConnectedBeam leftBeam = endPlateParam.LeftBeam;
			IConnectedBeam rightBeam = endPlateParam.RightBeam;
			IConnectedBeam hostBeam = endPlateParam.HostBeam;

			// The beams are validated before any plate is created, so a rejected call adds nothing
			// to the model.
			ConnectedBeamTools.EnsureNotAssigned(leftBeam, endPlateParam.Name);
			ConnectedBeamTools.EnsureNotAssigned(rightBeam, endPlateParam.Name);
			ConnectedBeamTools.ValidateUniqueBeams(new IConnectedBeam[] { leftBeam, rightBeam, hostBeam });

			// verify param
			if (leftBeam != null)
			{
				// A beam that is not in a column must end freely: a continuous beam, or one
				// crossed by another member, gets no end plate.
				bool leftIsInColumn = leftBeam.IsInColumn();
				if (leftIsInColumn == false)
				{
					if (leftBeam.IsContinuous())
					{
						throw new ConnectionException(Resources.LeftBeamRequired);
					}

					if (leftBeam.GetIntersectingBeam() != null)
					{
						throw new ConnectionException(String.Format(Localization.Resources.BeamIntersectsAnotherMember, leftBeam.Name));
					}
				}
				// For column members at the Begin part, the beam direction is reversed so the
				// plate is built against the start of the member instead of its end.
				if (leftIsInColumn && endPlateParam.PartCode == AddedMemberPartCode.Begin)
				{
					leftBeam = leftBeam.ReverseMemberDirection();
				}
			}

			if (rightBeam != null)
			{
				bool rightIsInColumn = rightBeam.IsInColumn();
				if (rightIsInColumn == false && rightBeam.IsContinuous())
				{
					throw new ConnectionException(Resources.LeftBeamRequired);
				}
				if (rightIsInColumn && endPlateParam.PartCode == AddedMemberPartCode.Begin)
				{
					rightBeam = rightBeam.ReverseMemberDirection();
				}
			}

			// platesResult gathers every plate this call creates, so the error handler can mark
			// them all and the success path can rename them together.
			List<IPlate> platesResult = new List<IPlate>();
			IPlate leftEndPlate = null;
			IPlate rightMiddlePlate = null;
			IPlate rightEndPlate = null;

			// Rect.Empty and the default points stand in until TryCreateEndPlate succeeds; they
			// reach the fastener stage only through the rectangles.
			Rect leftEndPlateRectangle = Rect.Empty;
			Rect rightEndPlateRectangle = Rect.Empty;
			WM.Point3D leftEndPlateLocation = new WM.Point3D();
			WM.Point3D rightEndPlateLocation = new WM.Point3D();

			#region Left
			IPlate middlePlate;
			Plane3D middlePlaneForCut;
			// Plate creation happens only when a host plate and a cut plane are found for the left
			// beam; otherwise the left side yields no plate and leftEndPlate stays null.
			if (IsParamWithHostBeamPlate(endPlateParam, leftBeam, out middlePlate, out middlePlaneForCut) &&
				TryCreateEndPlate(context, endPlateParam, model, middlePlate, middlePlaneForCut, leftBeam,
					out leftEndPlate, out leftEndPlateRectangle, out leftEndPlateLocation))
			{
				// Stiffening is best effort: the host flanges (plates whose Position has the Top
				// or Bottom flag) are trimmed around the joined beam, and any exception is
				// swallowed so the end plate is still returned.
				if (endPlateParam.Stiff)
				{
					try
					{
						TrimPlatesToBeams(hostBeam.Plates.Values.Where(p => (p.Position & (PlatePosition.Top | PlatePosition.Bottom)) != 0),
							hostBeam, leftBeam, endPlateParam.StiffX);
					}
					catch
					{
						// if stiffener can't be made, continue without setting stiffener
					}
				}

				platesResult.Add(leftEndPlate);
			}
			#endregion

			#region Right
			// Reference comparison: when no distinct right beam exists, the right section is
			// skipped; a null rightBeam also fails IsParamWithHostBeamPlate below.
			if (rightBeam != leftBeam)
			{
				Plane3D middlePlaneForCut2;
				if (IsParamWithHostBeamPlate(endPlateParam, rightBeam, out rightMiddlePlate, out middlePlaneForCut2) &&
					TryCreateEndPlate(context, endPlateParam, model, rightMiddlePlate, middlePlaneForCut2, rightBeam,
						out rightEndPlate, out rightEndPlateRectangle, out rightEndPlateLocation))
				{
					// Both plates hang on the same host plate, so the right plate is rebuilt as a
					// mirror of the left across that plate; this needs both outlines to have the
					// same number of segments, since they are indexed in step.
					if (middlePlate == rightMiddlePlate)
					{
						// Distance from the left plate's mid-plane to the right plate's mid-plane;
						// for example a host 10 thick and two end plates 20 thick give 10 + 10 +
						// 10 = 30.
						double midHeight = middlePlate.Thickness + leftEndPlate.Thickness / 2d + rightEndPlate.Thickness / 2d;
						Vector3D rightNormal = rightEndPlate.LCS.AxisZ;
						Vector3D shift = rightNormal.Normalize * midHeight;
						IPolyLine3D leftOutline = leftEndPlate.Region.Outline;
						IPolyLine3D rightOutline = rightEndPlate.Region.Outline;
						int count = leftOutline.Count;
						for (int i = 0; i < count; i++)
						{
							ISegment3D segLeft = leftOutline[i];
							ISegment3D segRight = rightOutline[i];
							// Only the start points are overwritten; in a closed outline each
							// start point is also the previous segment's end, so the whole right
							// outline follows the left one.
							IPoint3D shifted = GeomOperation.Add(segLeft.StartPoint, shift);
							segRight.StartPoint.X = shifted.X;
							segRight.StartPoint.Y = shifted.Y;
							segRight.StartPoint.Z = shifted.Z;
						}

						// The right frame is copied from the left plate and moved by the same
						// shift, so both plates share in-plane X and Y positions.
						Matrix44 matrixMid = new Matrix44(leftEndPlate.LCS);
						matrixMid.Origin = GeomOperation.Add(matrixMid.Origin, shift);
						// The right plate faces the other way, so its X and Z axes are flipped to
						// keep the local frame right-handed with the opposite normal.
						matrixMid.AxisX = matrixMid.AxisX * -1d;
						matrixMid.AxisZ = matrixMid.AxisZ * -1d;
						rightEndPlate.LCS = matrixMid;
					}

					if (endPlateParam.Stiff)
					{
						try
						{
							TrimPlatesToBeams(hostBeam.Plates.Values.Where(p => (p.Position & (PlatePosition.Top | PlatePosition.Bottom)) != 0),
								hostBeam, rightBeam, endPlateParam.StiffX);
						}
						catch
						{
							// if stiffener can't be made, continue without setting stiffener
						}
					}

					platesResult.Add(rightEndPlate);
				}
			}
			#endregion

			// Everything from here on can fail inside model factory calls; the catch below turns
			// any such failure into a ConnectionException.
			try
			{
				if (endPlateParam.ConnectionType == ConnectionType.Bolted)
				{
					if (endPlateParam.ConnectorGridFromTop != null)
					{
						// The bolt grid frame starts from the left plate's LCS; for TopOfSteel it
						// is then moved and rotated before any grid is placed.
						Matrix44 transformation = new Matrix44(leftEndPlate.LCS);
						double x = 0d;
						double y = 0d;
						IPoint3D v;
						// For TopOfSteel the grid origin goes to the plate's top-left corner in
						// local coordinates; a grid 300 high and 200 wide gives (-100, 150). The
						// frame is then turned a quarter turn about its X axis.
						if (endPlateParam.PlateSizeMethodType == PlateSizeMethodTypes.TopOfSteel)
						{
							(var height, var width) = endPlateParam.ConnectorGridFromTop.GetSize();
							x = -width / 2d;
							y = height / 2d;

							v = new Point3D(x, y, 0d);
							v = transformation.TransformToGCS(v);
							transformation.SetOrigin(v.ToMediaPoint());
							transformation.Rotate(-Math.PI / 2, transformation.AxisX);
						}

						// A shared host plate means a single bolt grid passes through the left
						// plate, the host plate and the right plate together.
						if (middlePlate == rightMiddlePlate)
						{
							IPlate[] plates = new IPlate[] { leftEndPlate, middlePlate, rightEndPlate };
							ConnectorGridParam connectorGridParam = plates.ToConnectorGridParam(endPlateParam.ConnectorGridFromTop);
							IMatrix44 matrix44 = ConnectorGridPlacement.GetMatrix(endPlateParam.ConnectorGridFromTop, Fastener.Bolt, plates, null, transformation);
							Rect referenceRectangle = ConnectorGridPlacement.GetReferenceRectangle(endPlateParam.ConnectorGridFromTop, leftEndPlateRectangle);
							model.Factory.AddFastenerGrid(context, connectorGridParam, matrix44, Fastener.Bolt, referenceRectangle);
						}
						else
						{
							// Separate host plates: each existing end plate gets its own grid
							// through itself and its own host plate.
							if (leftEndPlate != null)
							{
								List<IPlate> platesLeft = new List<IPlate>();
								platesLeft.Add(leftEndPlate);
								platesLeft.Add(middlePlate);
								ConnectorGridParam connectorGridParam = platesLeft.ToConnectorGridParam(endPlateParam.ConnectorGridFromTop);
								IMatrix44 matrix44 = ConnectorGridPlacement.GetMatrix(endPlateParam.ConnectorGridFromTop, Fastener.Bolt, platesLeft, null, transformation);
								Rect referenceRectangle = ConnectorGridPlacement.GetReferenceRectangle(endPlateParam.ConnectorGridFromTop, leftEndPlateRectangle);

								// With stiffeners (not for circular plates), the stiffener plates
								// are created first and added to the clamped set, so fasteners on
								// the back side are placed only where these plates allow it.
								if (endPlateParam.HasStiffeners && endPlateParam.PlateSizeMethodType != PlateSizeMethodTypes.Circle)
								{
									IList<IPlate> stiffeners = PlateGenerator.BuildConnectionPlates(context, model, hostBeam, middlePlate, leftEndPlate, endPlateParam.TopToLower, endPlateParam.BotToUpper, endPlateParam.WidthL, endPlateParam.WidthR);
									platesResult.AddRange(stiffeners);
									platesLeft.AddRange(stiffeners);
									IEnumerable<Point> vertices = ConnectionFactory.GetFastenerPositions(endPlateParam.ConnectorGridFromTop, referenceRectangle);
									ConnectionFactory.TryAddFastenersOnBackSideAsAvailable(context, model, matrix44, platesLeft, endPlateParam.ConnectorGridFromTop, vertices);
								}
								else
								{
									model.Factory.AddFastenerGrid(context, connectorGridParam, matrix44, Fastener.Bolt, referenceRectangle);
								}
							}

							if (rightEndPlate != null)
							{
								// The right grid frame repeats the left TopOfSteel move, using the
								// x and y computed above, in the right plate's own LCS.
								Matrix44 matrix1 = new Matrix44(rightEndPlate.LCS);

								if (endPlateParam.PlateSizeMethodType == PlateSizeMethodTypes.TopOfSteel)
								{
									v = new Point3D(x, y, 0d);
									v = matrix1.TransformToGCS(v);
									matrix1.SetOrigin(v.ToMediaPoint());
									matrix1.Rotate(-Math.PI / 2, matrix1.AxisX);
								}
								List<IPlate> platesRight = new List<IPlate>();
								platesRight.Add(rightEndPlate);
								platesRight.Add(rightMiddlePlate);
								// platesRight2 is the same list as platesRight, so stiffeners
								// added to it also join the clamped set.
								List<IPlate> platesRight2 = platesRight;
								ConnectorGridParam connectorGridParam2 = platesRight2.ToConnectorGridParam(endPlateParam.ConnectorGridFromTop);
								IMatrix44 matrix44_2 = ConnectorGridPlacement.GetMatrix(endPlateParam.ConnectorGridFromTop, Fastener.Bolt, platesRight2, null, matrix1);
								Rect referenceRectangle2 = ConnectorGridPlacement.GetReferenceRectangle(endPlateParam.ConnectorGridFromTop, rightEndPlateRectangle);

								if (endPlateParam.HasStiffeners && endPlateParam.PlateSizeMethodType != PlateSizeMethodTypes.Circle)
								{
									IList<IPlate> stiffeners = PlateGenerator.BuildConnectionPlates(context, model, hostBeam, rightMiddlePlate, rightEndPlate, endPlateParam.TopToLower, endPlateParam.BotToUpper, endPlateParam.WidthL, endPlateParam.WidthR);
									platesResult.AddRange(stiffeners);
									platesRight2.AddRange(stiffeners);
									IEnumerable<Point> vertices = ConnectionFactory.GetFastenerPositions(endPlateParam.ConnectorGridFromTop, referenceRectangle2);
									ConnectionFactory.TryAddFastenersOnBackSideAsAvailable(context, model, matrix44_2, platesRight2, endPlateParam.ConnectorGridFromTop, vertices);
								}
								else
								{
									model.Factory.AddFastenerGrid(context, connectorGridParam2, matrix44_2, Fastener.Bolt, referenceRectangle2);
								}
							}
						}
					}
				}

				// Welded and NotConnected joints get welds only between each existing end plate
				// and its host plate, and only when WeldType2 is not None.
				if (endPlateParam.ConnectionType == ConnectionType.Welded ||
					endPlateParam.ConnectionType == ConnectionType.NotConnected)
				{
					if (endPlateParam.WeldType2.WeldType != WeldTypeCode.None)
					{
						if (leftEndPlate != null)
						{
							// setup weld between host beam plate and left end plate
							WeldTools.CreateAndAddWelds(context, model, leftEndPlate, middlePlate, endPlateParam.WeldType2, null, false);
						}
						if (rightEndPlate != null)
						{
							// setup weld between host beam plate and right end plate
							WeldTools.CreateAndAddWelds(context, model, rightEndPlate, rightMiddlePlate, endPlateParam.WeldType2, null, false);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// On failure every plate collected so far is flagged with CreateType false before
				// the wrapped exception (built from the full ex.ToString()) is thrown.
				platesResult.ForEach(p => p.CreateType = false);
				throw new ConnectionException(ex.ToString());
			}

			// Success path: create-type flags are reset and names are assigned to all plates,
			// stiffeners included, before the array is returned.
			platesResult.ForEach(p => p.ResetCreateType());
			platesResult.UpdateNames(null);
			return platesResult.ToArray();
		}

		/// <inheritdoc />
		public override object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			// Instance entry point used through the command base; it forwards straight to the
			// static Execute.
			return Execute(context, param, model);
		}

		/// <summary>
		/// Cuts the connected beam against the end plate face and attaches flange and web welds.
		/// Free beams use a plain cut; column members cut only the part that the parameter's part
		/// code selects. A None weld type is turned into null so no weld is requested, and any
		/// failure marks the plate with CreateType false and rethrows.
		/// </summary>
		internal static void ApplyWeldCut(IScriptExecutionContext context, object param, IConnectionModel model,
			IWeldDataParam flangesWeld, IWeldDataParam webWeld, IPlate plate, IConnectedBeam beam, Plane3D cutPlane)
		{
			try
			{
				if (!beam.IsInColumn())
				{
					// A direction-negated, non-symmetric beam has its welds reversed, so each weld
					// stays on the same physical side of the section.
					if (beam is NegateBeamDirectionWrapper)
					{
						if (!beam.IsSymmetric())
						{
							if (webWeld != null)
								webWeld = webWeld.GetReversed();
							if (flangesWeld != null)
								flangesWeld = flangesWeld.GetReversed();
						}
					}

					if (webWeld?.WeldType == WeldTypeCode.None)
						webWeld = null;

					if (flangesWeld?.WeldType == WeldTypeCode.None)
						flangesWeld = null;

					CutCommand.AddCut(context, model, cutPlane, beam, 0d, flangesWeld, webWeld, CutOrientation.Parallel, null, 0);
				}
				else
				{
					// Column members need a part code; a parameter that is neither end-plate type
					// makes TryGetParams fail, and then no cut is made at all.
					if (TryGetParams(param, out AddedMemberPartCode partCode))
					{
						CutPart cutPart = partCode == AddedMemberPartCode.Begin ? CutPart.Begin : CutPart.End;

						if (webWeld?.WeldType == WeldTypeCode.None)
							webWeld = null;

						if (flangesWeld?.WeldType == WeldTypeCode.None)
							flangesWeld = null;

						// Here the wrapper is undone by reversing the beam again before the welds
						// are reversed, so the cut is applied to the member in its own direction.
						if (beam is NegateBeamDirectionWrapper)
						{
							beam = beam.ReverseMemberDirection();
							if (!beam.IsSymmetric())
							{
								if (webWeld != null)
									webWeld = webWeld.GetReversed();
								if (flangesWeld != null)
									flangesWeld = flangesWeld.GetReversed();
							}
						}

						CutCommand.AddCutToPart(context, model, cutPlane, beam, 0d, flangesWeld, webWeld, CutOrientation.Parallel, null, cutPart);
					}
				}
			}
			catch (Exception ex)
			{
				plate.CreateType = false;
				throw new ConnectionException(ex.ToString());
			}
		}

		/// <summary>
		/// Tries to get <see cref="AddedMemberPartCode"/>.
		/// </summary>
		/// <param name="param">Parameter</param>
		private static bool TryGetParams(object param, out AddedMemberPartCode partCode)
		{
			// Both end-plate parameter kinds carry a part code; anything else falls back to End
			// and returns false, which callers treat as having no part code.
			if (param is IEndPlateParam endPlateParam)
			{
				partCode = endPlateParam.PartCode;
				return true;
			}

			if (param is IEndPlateOnFlangesParam endPlateOnFlangesParam)
			{
				partCode = endPlateOnFlangesParam.PartCode;
				return true;
			}

			partCode = AddedMemberPartCode.End;
			return false;
		}

		/// <summary>
		/// Builds a closed 2D region from a rectangle, running counter to reading order: TopLeft,
		/// BottomLeft, BottomRight, TopRight, then back to the start.
		/// </summary>
		internal static IRegion2D RectangleRegion(ref Rect rect)
		{
			PolyLine2D pl = new PolyLine2D(4);
			pl.StartPoint = (IdaComPoint2D)rect.TopLeft;
			pl.Segments.Add(new LineSegment2D(rect.BottomLeft));
			pl.Segments.Add(new LineSegment2D(rect.BottomRight));
			pl.Segments.Add(new LineSegment2D(rect.TopRight));
			pl.Close();
			return new Region2D(pl);
		}

		/// <summary>
		/// Convenience overload that trims every plate of beamLine against moreBeam.
		/// </summary>
		internal static void TrimPlatesToBeams(IConnectedBeam beamLine, IConnectedBeam moreBeam, double offset)
		{
			TrimPlatesToBeams(beamLine.Plates.Values, beamLine, moreBeam, offset);
		}

		/// <summary>
		/// For each host plate, every plate of moreBeam that is not parallel to it gets a notch cut
		/// where it meets the host plate. The notch depth is moreBeam's box height, widened by the
		/// offset when one is given. The recorded notch shapes are then used to cut moreBeam's
		/// plates along a plane moved by the offset.
		/// </summary>
		internal static void TrimPlatesToBeams(IEnumerable<IPlate> plates, IConnectedBeam beamLine, IConnectedBeam moreBeam, double offset)
		{
			List<Tuple<Region3D, List<LineSegment3D>>> cutParts = null;
			// The extra length added at both ends of each notch edge is derived from the first
			// plate only, and is zero when the offset is zero.
			double endPlateHeight = GetMaximalEndPlateHeight(plates.FirstOrDefault(), beamLine, moreBeam, offset);

			List<Tuple<IPolyLine2D, IPlate>> cutShapes = new List<Tuple<IPolyLine2D, IPlate>>();
			IDictionary<int, IPlate> plateDict = moreBeam.Plates;
			foreach (IPlate plate in plates)
			{
				foreach (IPlate featurePlate in plateDict.Values.Where(p => !p.IsParallel(plate, 1.7453292519057202E-05)).ToList())
				{
					// When the outlines do not cross, the feature plate is notched only if it
					// meets exactly one face of the host plate along a single line, and that line
					// is not already one of its own edges.
					Polygon3D featurePlateContour3d = new Polygon3D(featurePlate.Region.Outline);
					List<Line3D> intersections = GeomOperation.Intersect(new Polygon3D(plate.Region.Outline), featurePlateContour3d);
					if (intersections.Count == 0)
					{
						PlateSurface frontSurface = plate.FrontSurface;
						PlateSurface backSurface = plate.BackSurface;
						List<Line3D> frontLines = PlateTools.Intersect(featurePlateContour3d, frontSurface);
						List<Line3D> backLines = PlateTools.Intersect(featurePlateContour3d, backSurface);
						// Contact with neither face, or with both faces, means no one-sided
						// contact, so this plate pair is skipped.
						if (frontLines.Count == 0 && backLines.Count == 0 || frontLines.Count != 0 && backLines.Count != 0)
						{
							continue;
						}
						List<Line3D> lines = frontLines.Count > 0 ? frontLines : backLines;
						if (lines.Count > 1)
						{
							continue;
						}
						IPoint3D start1 = lines[0].P1.ToIPoint3D();
						IPoint3D end1 = lines[0].P2.ToIPoint3D();
						bool connected = false;
						// A contact line that matches an outline edge in either direction, within
						// 1e-05, means the plates only touch along that edge, so nothing is cut.
						foreach (ISegment3D seg in featurePlate.Region.Outline.Segments)
						{
							if (GeomOperation.IsEqual(seg.StartPoint, start1, 1e-05) && GeomOperation.IsEqual(seg.EndPoint, end1, 1e-05) ||
								GeomOperation.IsEqual(seg.EndPoint, start1, 1e-05) && GeomOperation.IsEqual(seg.StartPoint, end1, 1e-05))
							{
								connected = true;
								break;
							}
						}
						if (connected)
							continue;
					}

					// Everything is done in the feature plate's 2D frame, with its origin at the
					// outline's first point; the same matrix later turns the result back into 3D.
					Matrix44 transformMatrix = new Matrix44(featurePlate.LCS);
					transformMatrix.Origin = featurePlate.Region.Outline[0].StartPoint;
					IRegion2D featureRegion = GeomOperation.ConvertTo2D(featurePlate.Region, transformMatrix);
					bool regionChanged = false;
					foreach (IPolyLine3D contactEdge in PlateTools.GetIntersections(plate, featurePlate.Plane))
					{
						IPolyLine2D edge2D = GeomOperation.ConvertTo2D(contactEdge, transformMatrix);
						IPolyLine2D cutShape = null;
						ICircumscribedBox boxMain = beamLine.CircumscribedBox;
						ICircumscribedBox boxMore = moreBeam.CircumscribedBox;
						Vector3D axesProduct = GeomOperation.CrossProduct(featurePlate.LCS.AxisX, plate.LCS.AxisX);
						bool topDirection;
						bool bottomDirection;
						// A nonzero dot product between the feature plate's Y axis and the cross
						// product of the two X axes makes top-flange notches point one way and
						// bottom-flange notches the other; a zero product swaps them.
						if (GeomOperation.DotProduct(featurePlate.LCS.AxisY, axesProduct).IsNotEqual(0d, 1e-10))
						{
							topDirection = false;
							bottomDirection = true;
						}
						else
						{
							topDirection = true;
							bottomDirection = false;
						}

						// Only plates in the host's top or bottom flange get a notch shape; the
						// plate's thickness becomes the notch's depth on the other side.
						if (boxMain.TopFlange.Plates.Contains(plate))
						{
							cutShape = OrientationPlateMakeStiffPart(edge2D, boxMore.Height, plate.Thickness, endPlateHeight, topDirection);
							if (offset != 0d)
							{
								cutShape = OffsetPolyLine(cutShape, offset);
							}
						}
						else if (boxMain.BottomFlange.Plates.Contains(plate))
						{
							cutShape = OrientationPlateMakeStiffPart(edge2D, boxMore.Height, plate.Thickness, endPlateHeight, bottomDirection);
							if (offset != 0d)
							{
								cutShape = OffsetPolyLine(cutShape, offset);
							}
						}

						if (!cutShape.IsClosed)
						{
							// An open shape whose last end point lies within 1e-06 of its start is
							// snapped shut by moving that end point onto the start.
							if (cutShape.StartPoint.IsEqual(cutShape.Segments.Last().EndPoint, 1e-06))
							{
								cutShape.Segments.Last().EndPoint = cutShape.StartPoint;
							}
						}

						// A new Plate is built from the feature plate at this point, before its
						// region is replaced below, and stored with the notch for the plane cut in
						// the second loop.
						if (!cutShapes.Contains(new Tuple<IPolyLine2D, IPlate>(cutShape, featurePlate)))
						{
							Plate plateCopy = new Plate(featurePlate);
							cutShapes.Add(new Tuple<IPolyLine2D, IPlate>(cutShape, plateCopy));
						}

						// The notch is subtracted from the feature plate's current region with a
						// Clipper polygon difference.
						ClipperController cc = new ClipperController(5d, 1e+08, false);
						cc.Add(featureRegion, PolyType.ptSubject);
						cc.Add(cutShape, PolyType.ptClip);
						IEnumerable<IPolygon2D> polygons = cc.Difference();
						bool isEmpty;
						if (polygons == null)
						{
							isEmpty = true;
						}
						else
						{
							isEmpty = !polygons.Any();
						}

						// A notch that would remove the whole region leaves the region unchanged.
						if (!isEmpty)
						{
							IEnumerable<IRegion2D> regions = cc.DifferenceRegions();
							if (regions != null && regions.Any())
							{
								// Only the first resulting region is kept: its outer contour is
								// matched to the old outline, and the plate's original openings
								// are carried over in 2D.
								IRegion2D preparedRegion = regions.First();
								BoolHelper.SwapOutsideContour(preparedRegion.Outline, featureRegion.Outline);
								foreach (IPolyLine3D opening in featurePlate.Region.Openings)
								{
									preparedRegion.Openings.Add(GeomOperation.ConvertTo2D(opening, transformMatrix));
								}

								// Later contact edges of the same plate subtract from the already
								// notched region, so several notches add up.
								featureRegion = preparedRegion;
								regionChanged = true;
							}
						}
					}

					if (regionChanged)
					{
						// The notched region goes back to global coordinates, and moreBeam's
						// supported edges are updated to match it before it replaces the plate's
						// region.
						IRegion3D newRegion = GeomOperation.ConvertTo3D(featureRegion);
						GeomOperation.TransformToGCS(transformMatrix, newRegion);
						EndPlateCutOnHostBeamTopEdges(moreBeam, featurePlate, newRegion);
						featurePlate.Region = newRegion;
					}
				}

				// Second pass: each recorded notch, placed in 3D through its stored plate's frame,
				// selects the moreBeam plates it crosses. Those plates are cut by the beam-pair
				// plane moved by the offset, and keep the first resulting part.
				foreach (Tuple<IPolyLine2D, IPlate> cut in cutShapes)
				{
					IPlate cutPlate = cut.Item2;

					Matrix44 cutMatrix = new Matrix44(cutPlate.LCS);
					cutMatrix.Origin = cutPlate.Region.Outline[0].StartPoint;
					IPolyLine3D polyLine3D = GeomOperation.ConvertTo3D(cut.Item1);
					GeomOperation.TransformToGCS(cutMatrix, polyLine3D);
					Polygon3D cutPolygon = new Polygon3D(polyLine3D);
					foreach (IPlate morePlate in plateDict.Values)
					{
						Polygon3D morePlatePolygon = new Polygon3D(morePlate.Region.Outline);
						if (GeomOperation.Intersect(cutPolygon, morePlatePolygon).Count > 0)
						{
							Plane3D cutPlane;
							ICollection<IPlate> planePlates;
							ConnectedBeamTools.GetCutPlane(beamLine, moreBeam.GetSegment(), moreBeam.CircumscribedBox, true, false, out cutPlane, out planePlates);
							if (cutPlane != null)
							{
								cutPlane = GeomOperation.Move(cutPlane, offset);
								if (GeomOperation.Cut(morePlate.Region, cutPlane, ref cutParts) != 0 && cutParts != null)
								{
									if (cutParts.Count > 0)
									{
										Tuple<Region3D, List<LineSegment3D>> firstPart = cutParts[0];
										Region3D cutRegion = firstPart?.Item1;
										if (cutRegion != null)
										{
											morePlate.ReplaceRegion(cutRegion);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Gives the extra length at each end of a notch edge. A plane through the origin is built
		/// with its normal across both the beam and the plate normal, and moved by the offset. The
		/// result is how much longer than the offset moreBeam's axis runs between the two planes:
		/// an axis square to the plane runs exactly the offset and gives 0, while a slanted axis
		/// running 12 for an offset of 10 gives 2.
		/// </summary>
		private static double GetMaximalEndPlateHeight(IPlate plate, IConnectedBeam beam, IConnectedBeam moreBeam, double offset)
		{
			if (offset != 0d)
			{
				if (plate != null)
				{
					StraightLine beamLine = beam.GetSegment();
					WM.Vector3D beamDirection = beamLine.Direction;
					WM.Vector3D plateNormal = plate.Plane.NormalVector;
					WM.Vector3D vectorZ = WM.Vector3D.CrossProduct(beamDirection, plateNormal);
					Plane3D plane = new Plane3D(new WM.Point3D(), vectorZ);
					Plane3D planeOff = GeomOperation.Move(plane, offset);

					StraightLine moreBeamLine = moreBeam.GetSegment();
					WM.Point3D ptp1 = GeomOperation.Intersect(plane, moreBeamLine.Point, moreBeamLine.Direction);
					WM.Point3D ptp2 = GeomOperation.Intersect(planeOff, moreBeamLine.Point, moreBeamLine.Direction);
					WM.Vector3D ptDist = ptp1 - ptp2;

					double endPlateBeamDist = ptDist.Length;
					if (endPlateBeamDist > offset)
					{
						return endPlateBeamDist - offset;
					}
				}
			}

			return 0d;
		}

		/// <summary>
		/// Offsets an open or closed polyline by a signed distance. Each line moves along its own
		/// unit perpendicular times the offset, and a circular arc of radius |offset| around the
		/// original vertex joins consecutive lines. The arc's middle point lies at the angle
		/// halfway between the two offset normals. An empty polyline gives null.
		/// </summary>
		private static IPolyLine2D OffsetPolyLine(IPolyLine2D polyLine, double offset)
		{
			int count = polyLine.Segments.Count;
			if (count < 1)
			{
				return null;
			}

			Point previous = (Point)polyLine.StartPoint;
			Point current = (Point)polyLine.Segments[0].EndPoint;
			Vector normal = (current - previous).Perpendicular();
			normal.Normalize();
			normal = normal * offset;

			// The capacity count * 2 holds one line per input segment plus one joining arc per
			// inner vertex.
			PolyLine2D result = new PolyLine2D(count * 2);
			result.StartPoint = (IdaComPoint2D)(previous + normal);
			LineSegment2D line = new LineSegment2D();
			line.EndPoint = (IdaComPoint2D)(current + normal);
			result.Segments.Add(line);
			for (int i = 1; i < count; i++)
			{
				IdaComPoint2D nextPoint = polyLine.Segments[i].EndPoint;
				Vector nextNormal = ((Point)nextPoint - current).Perpendicular();
				nextNormal.Normalize();
				nextNormal = nextNormal * offset;
				double angle = Vector.AngleBetween(new Vector(1d, 0d), normal);
				angle += Vector.AngleBetween(normal, nextNormal) / 2d;
				Point arcPoint = default(Point);
				current.GetPointOnCircle(Math.Abs(offset), angle / 180d * Math.PI, ref arcPoint);
				result.Segments.Add(new CircularArcSegment2D(current + nextNormal, arcPoint));
				LineSegment2D nextLine = new LineSegment2D();
				nextLine.EndPoint = (IdaComPoint2D)((Point)nextPoint + nextNormal);
				result.Segments.Add(nextLine);
				current = (Point)nextPoint;
				normal = nextNormal;
			}

			// A closed input also gets an arc around the last vertex, running toward the offset
			// start point, so the offset outline closes.
			if (polyLine.IsClosed)
			{
				Vector closingNormal = (Point)result.StartPoint - (Point)polyLine.StartPoint;
				closingNormal.Normalize();
				closingNormal = closingNormal * offset;
				double closingAngle = Vector.AngleBetween(new Vector(1d, 0d), normal);
				closingAngle += Vector.AngleBetween(normal, closingNormal) / 2d;
				Point closingArcPoint = default(Point);
				current.GetPointOnCircle(Math.Abs(offset), closingAngle / 180d * Math.PI, ref closingArcPoint);
				result.Segments.Add(new CircularArcSegment2D(current + closingNormal, closingArcPoint));
			}

			return result;
		}

		/// <summary>
		/// Turns a single-segment contact edge into a four-sided notch. One long side is moved off
		/// the edge by depth, the other by half of height on the opposite side, and the edge is
		/// lengthened by offsetOut at both ends. An edge 100 long with offsetOut 5 gives a notch
		/// 110 long. Any other segment count throws NotSupportedException.
		/// </summary>
		private static IPolyLine2D OrientationPlateMakeStiffPart(IPolyLine2D plContourOut, double depth, double height, double offsetOut, bool direction)
		{
			if (plContourOut.Segments.Count == 1)
			{
				Point beamPt = (Point)plContourOut.StartPoint;
				Point beamPt2 = (Point)plContourOut.Segments[0].EndPoint;

				Vector beamVector1 = beamPt2 - beamPt;
				Vector beamVector2 = beamPt - beamPt2;
				Vector vectorX1 = beamVector1.Perpendicular();
				vectorX1.Normalize();
				Vector vectorX2 = beamVector2.Perpendicular();
				vectorX2.Normalize();

				// direction flips both perpendiculars, which turns the notch to the other side of
				// the edge; the winding below is reversed with it.
				if (direction)
				{
					vectorX1 = vectorX1 * -1.0;
					vectorX2 = vectorX2 * -1.0;
				}

				vectorX1 = vectorX1 * depth;
				vectorX2 = vectorX2 * (height * 0.5);

				if (offsetOut != 0d)
				{
					beamVector1.Normalize();
					beamVector1 = beamVector1 * offsetOut;
					beamPt = beamPt - beamVector1;
					beamPt2 = beamPt2 + beamVector1;
				}

				Point beamStart1 = beamPt + vectorX1;
				Point beamStart2 = beamPt2 + vectorX1;
				Point beamEnd1 = beamPt + vectorX2;
				Point beamEnd2 = beamPt2 + vectorX2;

				IPolyLine2D plPart;

				if (!direction)
				{
					PolyLine2D pl = new PolyLine2D(5);
					pl.StartPoint = (IdaComPoint2D)beamStart1;
					plPart = pl;
					plPart.Segments.Add(new LineSegment2D(beamStart2));
					plPart.Segments.Add(new LineSegment2D(beamEnd2));
					plPart.Segments.Add(new LineSegment2D(beamEnd1));
					plPart.Segments.Add(new LineSegment2D(beamStart1));
				}
				else
				{
					PolyLine2D pl = new PolyLine2D(5);
					pl.StartPoint = (IdaComPoint2D)beamEnd1;
					plPart = pl;
					plPart.Segments.Add(new LineSegment2D(beamEnd2));
					plPart.Segments.Add(new LineSegment2D(beamStart2));
					plPart.Segments.Add(new LineSegment2D(beamStart1));
					plPart.Segments.Add(new LineSegment2D(beamEnd1));
				}

				return plPart;
			}

			throw new NotSupportedException();
		}

		/// <summary>
		/// Each supported edge of the beam that belongs to this plate is replaced by the matching
		/// edge of the new region, if one exists; edges with no match keep their old segment.
		/// </summary>
		private static void EndPlateCutOnHostBeamTopEdges(IConnectedBeam beam, IPlate plate, IRegion3D region)
		{
			if (beam.SupportedEdges == null)
			{
				return;
			}
			foreach (SupportedEdge item in beam.SupportedEdges.Where(se => se.Plate == plate))
			{
				ISegment3D intersectionSegment = EndPlateCutContourOut3dSeg(item.Segment, region);
				if (intersectionSegment != null)
				{
					item.SetSupportedEdge(intersectionSegment);
				}
			}
		}

		/// <summary>
		/// Looks for an outline edge parallel to the segment that starts at one of its ends and
		/// covers its full length. Relative positions 0 and 1, or 1 and 0, give a match; 0 and 0.6
		/// do not. Returns null when no edge matches.
		/// </summary>
		private static ISegment3D EndPlateCutContourOut3dSeg(ISegment3D segment, IRegion3D region)
		{
			Vector3D direction = GeomOperation.Subtract(segment.EndPoint, segment.StartPoint);
			Vector3D segmentDirection = direction.Normalize;
			double startPosition = 0d;
			double endPosition = 0d;
			foreach (ISegment3D edge in region.Outline.Segments)
			{
				direction = GeomOperation.Subtract(edge.EndPoint, edge.StartPoint);
				direction = GeomOperation.CrossProduct(direction.Normalize, segmentDirection);
				if (direction.Magnitude.IsZero(1e-09))
				{
					if (GeomOperation.GetRelativePosition(segment, edge.StartPoint, ref startPosition, 0.0001, 0.0001, false))
					{
						if (!startPosition.IsZero(1e-09) && !startPosition.IsEqual(1d, 1e-10))
						{
							continue;
						}
						if (GeomOperation.GetRelativePosition(segment, edge.EndPoint, ref endPosition, 0.0001, 0.0001, false))
						{
							if (Math.Abs(endPosition - startPosition).IsEqual(1d, 1e-10))
							{
								return edge;
							}
						}
					}
				}
			}

			return null;
		}

		private static bool IsParamWithHostBeamPlate(IEndPlateParam endPlateParam, IConnectedBeam beam,
			out IPlate middlePlate, out Plane3D middlePlaneForCut)
		{
			if (beam != null)
			{
				// A host plate given in the parameters takes priority: the cut plane is the
				// plate's plane taken at the beam line's point.
				middlePlate = endPlateParam.HostBeamPlate;
				if (middlePlate != null)
				{
					StraightLine beamLine = beam.GetSegment();
					middlePlaneForCut = PlateTools.GetPlane(middlePlate, ref beamLine.Point);
					return true;
				}

				IConnectedBeam hostBeam = endPlateParam.HostBeam;
				// Otherwise the plane where this beam meets the host beam is used; a beam pair
				// with no intersection plane throws. With no plates found, a search along the beam
				// line is tried, and its first plate becomes the host plate.
				if (hostBeam != null && hostBeam != beam)
				{
					Plane3D plane;
					ICollection<IPlate> plates;
					if (!ConnectedBeamTools.TryGetIntersectionPlane(hostBeam, beam, true, true, out plane, out plates))
					{
						throw ConnectionErrorFactory.CreateBeamPairException(hostBeam, beam);
					}
					if (plates == null || !plates.Any())
					{
						StraightLine beamLine = beam.GetSegment();
						plane = ConnectedBeamTools.FindIntersectionPlane(beamLine.Point, beamLine.Direction, hostBeam, plane, out plates, false);
					}
					if (plane != null && plates != null)
					{
						IPlate plate = plates.FirstOrDefault();
						if (plate != null)
						{
							middlePlate = plate;
							middlePlaneForCut = plane;
							return true;
						}
					}
				}
			}

			middlePlate = null;
			middlePlaneForCut = null;
			return false;
		}

		private static bool TryCreateEndPlate(IScriptExecutionContext context, IEndPlateParam endPlateParam, IConnectionModel model,
			IPlate hostPlate, Plane3D cutPlane, IConnectedBeam beam, out IPlate endPlate, out Rect endPlateRectangle, out WM.Point3D endPlateLocation)
		{
			if (hostPlate != null && cutPlane != null)
			{
				// The end plate goes on the side of the host plate where the cut plane lies: a
				// cut-plane point with local Z of 0 or more uses the host's +Z as the plate
				// normal, otherwise -Z.
				WM.Point3D planePoint = GeomOperation.TransformToLCS(hostPlate.LCS, cutPlane.PointOnPlane);
				WM.Vector3D normal = planePoint.Z >= 0d ? hostPlate.LCS.AxisZ.ToMediaVector() : (hostPlate.LCS.AxisZ * -1d).ToMediaVector();
				normal.Normalize();
				StraightLine beamLine = beam.GetSegment();
				IMatrix44 beamLCS = beam.LCS;
				// The plate frame's origin is the beam axis's hit point on the cut plane. Its Y
				// axis is the beam's local Z projected onto the plane and negated, and its X axis
				// is Y crossed with the normal.
				endPlateLocation = GeomOperation.Intersect(cutPlane, beamLine.Point, beamLine.Direction);
				WM.Point3D upperPoint = WM.Point3D.Add(beamLine.Point, beamLCS.AxisZ.ToMediaVector());
				upperPoint = GeomOperation.Intersect(cutPlane, upperPoint, beamLine.Direction);
				WM.Vector3D axisY = upperPoint - endPlateLocation;
				axisY.Negate();
				axisY.Normalize();
				WM.Vector3D axisX = WM.Vector3D.CrossProduct(axisY, normal);
				axisX.Normalize();
				// A zero thickness parameter, within 1e-09, falls back to the host plate's
				// thickness.
				double thickness = endPlateParam.Thickness.IsZero(1e-09) ? hostPlate.Thickness : endPlateParam.Thickness;
				// The LCS origin lies mid-thickness, half a thickness along the normal, while
				// outlines below are projected onto the back face at a full thickness.
				Matrix44 transformation = new Matrix44((endPlateLocation + normal * thickness / 2d).ToIPoint3D(), new Vector3D(axisX), new Vector3D(axisY), new Vector3D(normal));
				endPlate = model.Factory.AddPlate(context);
				IRegion3D bounding = endPlate.Region;
				IPolyLine3D bounding3D = bounding.Outline;
				ICircumscribedBox box = beam.CircumscribedBox;

				// Both the ToProfile and Rectangle flags make a four-sided outline built in local
				// coordinates; TopOfSteel is checked first as its own case.
				if ((endPlateParam.PlateSizeMethodType & PlateSizeMethodTypes.ToProfile) != 0 || (endPlateParam.PlateSizeMethodType & PlateSizeMethodTypes.Rectangle) != 0)
				{
					IPoint3D pt1;
					IPoint3D pt2;
					IPoint3D pt3;
					IPoint3D pt4;
					if (endPlateParam.PlateSizeMethodType == PlateSizeMethodTypes.TopOfSteel)
					{
						double height;
						double width;
						// For bolted TopOfSteel plates the size comes from the bolt grid;
						// otherwise the parameter's Height and Width are used.
						if (endPlateParam.ConnectionType == ConnectionType.Bolted)
						{
							(height, width) = endPlateParam.ConnectorGridFromTop.GetSize();
						}
						else
						{
							height = endPlateParam.Height;
							width = endPlateParam.Width;
						}

						double halfY = height * 0.5;
						double halfX = width * 0.5;

						pt1 = new Point3D(-halfX, -halfY, 0d);
						pt2 = new Point3D(halfX, -halfY, 0d);
						pt3 = new Point3D(halfX, halfY, 0d);
						pt4 = new Point3D(-halfX, halfY, 0d);

						endPlateRectangle = new Rect(new Point(-halfX, -halfY), new Point(halfX, halfY));

						WM.Point3D topPoint = beam.LCS.TransformToGCS(new WM.Point3D(0d, box.MaxPoint.Y, box.MaxPoint.Z));
						WM.Point3D topOnPlate = GeomOperation.Intersect(new Plane3D(endPlateLocation + normal * thickness, normal), topPoint, beamLine.Direction);
						WM.Point3D topLocal = transformation.TransformToLCS(topOnPlate);
						// The plate is moved along -Y so its top sits OffsetTop above the profile
						// top. With height 400 (halfY 200), the profile top at local Y 150 and
						// OffsetTop 20, it moves 30, giving 200 - (150 + 30) = 20.
						double move = halfY - topLocal.Y - endPlateParam.OffsetTop;
						Vector3D moveDirection = new Vector3D(transformation.AxisY) * -1d;
						IPoint3D origin = new Point3D(transformation.Origin);
						GeomOperation.Move(origin, moveDirection, move);
						transformation.SetOrigin(origin.ToMediaPoint());
					}
					else if ((endPlateParam.PlateSizeMethodType & PlateSizeMethodTypes.ToProfile) != 0)
					{
						// The box corners at the section origin are projected along the beam onto
						// the back face, and their bounding rectangle in plate coordinates becomes
						// the reference rectangle.
						WM.Point3D pt1Profile = beam.LCS.TransformToGCS(new WM.Point3D(0d, box.MinPoint.Y, box.MinPoint.Z));
						WM.Point3D pt2Profile = beam.LCS.TransformToGCS(new WM.Point3D(0d, box.MinPoint.Y, box.MaxPoint.Z));
						WM.Point3D pt3Profile = beam.LCS.TransformToGCS(new WM.Point3D(0d, box.MaxPoint.Y, box.MaxPoint.Z));
						WM.Point3D pt4Profile = beam.LCS.TransformToGCS(new WM.Point3D(0d, box.MaxPoint.Y, box.MinPoint.Z));

						Plane3D plateBackPlane = new Plane3D(endPlateLocation + normal * thickness, normal);
						WM.Point3D pt1OnPlate = GeomOperation.Intersect(plateBackPlane, pt1Profile, beamLine.Direction);
						WM.Point3D pt2OnPlate = GeomOperation.Intersect(plateBackPlane, pt2Profile, beamLine.Direction);
						WM.Point3D pt3OnPlate = GeomOperation.Intersect(plateBackPlane, pt3Profile, beamLine.Direction);
						WM.Point3D pt4OnPlate = GeomOperation.Intersect(plateBackPlane, pt4Profile, beamLine.Direction);

						WM.Point3D pt1Local = transformation.TransformToLCS(pt1OnPlate);
						WM.Point3D pt2Local = transformation.TransformToLCS(pt2OnPlate);
						WM.Point3D pt3Local = transformation.TransformToLCS(pt3OnPlate);
						WM.Point3D pt4Local = transformation.TransformToLCS(pt4OnPlate);

						Rect rect = new Rect(new Point(pt1Local.X, pt1Local.Y), new Point(pt3Local.X, pt3Local.Y));
						rect.Union(new Point(pt2Local.X, pt2Local.Y));
						rect.Union(new Point(pt4Local.X, pt4Local.Y));
						endPlateRectangle = rect;

						// WPF Rect.Top is the smaller Y, so bottom and top grow outward. A box
						// from -100 to 100 in X and -150 to 150 in Y, with offsets of 10, gives an
						// outline from -110 to 110 and -160 to 160.
						double left = rect.Left - endPlateParam.OffsetLeft;
						double right = rect.Right + endPlateParam.OffsetRight;
						double bottom = rect.Top - endPlateParam.OffsetBottom;
						double top = rect.Bottom + endPlateParam.OffsetTop;

						pt1 = new Point3D(left, bottom, 0d);
						pt2 = new Point3D(right, bottom, 0d);
						pt3 = new Point3D(right, top, 0d);
						pt4 = new Point3D(left, top, 0d);
					}
					else
					{
						// Plain Rectangle: the four offsets are measured straight from the plate
						// origin, so they give the distances from the beam-axis point to each
						// edge.
						pt1 = new Point3D(-endPlateParam.OffsetLeft, -endPlateParam.OffsetBottom, 0d);
						pt2 = new Point3D(endPlateParam.OffsetRight, -endPlateParam.OffsetBottom, 0d);
						pt3 = new Point3D(endPlateParam.OffsetRight, endPlateParam.OffsetTop, 0d);
						pt4 = new Point3D(-endPlateParam.OffsetLeft, endPlateParam.OffsetTop, 0d);
						endPlateRectangle = new Rect(new Point(-endPlateParam.OffsetLeft, -endPlateParam.OffsetBottom), new Point(endPlateParam.OffsetRight, endPlateParam.OffsetTop));
					}

					// Corners are turned into global coordinates and joined into a closed outline
					// in pt1 to pt4 order.
					pt1 = transformation.TransformToGCS(pt1);
					pt2 = transformation.TransformToGCS(pt2);
					pt3 = transformation.TransformToGCS(pt3);
					pt4 = transformation.TransformToGCS(pt4);
					bounding3D.Add(new LineSegment3D(pt1, pt2));
					bounding3D.Add(new LineSegment3D(pt2, pt3));
					bounding3D.Add(new LineSegment3D(pt3, pt4));
					bounding3D.Add(new LineSegment3D(pt4, pt1));
				}
				else if (endPlateParam.PlateSizeMethodType == PlateSizeMethodTypes.Circle)
				{
					double radius = endPlateParam.Radius;
					double holeRadius = endPlateParam.HoleRadius;

					// When the hole radius is more than 0.001 larger than the plate radius, the
					// two are swapped: radius 50 and hole 80 give a plate of 80 with a hole of 50.
					if (holeRadius.IsGreater(radius, 0.001))
					{
						radius = holeRadius;
						holeRadius = endPlateParam.Radius;
					}

					Point3D ptCircleCen = new Point3D();
					// The circle is made of two half-arcs through the top and bottom points; a
					// nonzero hole is added the same way as an opening.
					ArcSegment3D arcCircle = new ArcSegment3D(new Point3D(ptCircleCen.X + radius, ptCircleCen.Y, ptCircleCen.Z),
						new Point3D(ptCircleCen.X, ptCircleCen.Y + radius, ptCircleCen.Z),
						new Point3D(ptCircleCen.X - radius, ptCircleCen.Y, ptCircleCen.Z));
					bounding3D.Add(arcCircle);
					arcCircle = new ArcSegment3D(arcCircle.EndPoint, new Point3D(ptCircleCen.X, ptCircleCen.Y - radius, ptCircleCen.Z), arcCircle.StartPoint);
					bounding3D.Add(arcCircle);

					if (holeRadius.IsNotEqual(0d, 0.001))
					{
						PolyLine3D pl = new PolyLine3D();
						arcCircle = new ArcSegment3D(new Point3D(ptCircleCen.X + holeRadius, ptCircleCen.Y, ptCircleCen.Z),
							new Point3D(ptCircleCen.X, ptCircleCen.Y + holeRadius, ptCircleCen.Z),
							new Point3D(ptCircleCen.X - holeRadius, ptCircleCen.Y, ptCircleCen.Z));
						pl.Add(arcCircle);
						arcCircle = new ArcSegment3D(arcCircle.EndPoint, new Point3D(ptCircleCen.X, ptCircleCen.Y - holeRadius, ptCircleCen.Z), arcCircle.StartPoint);
						pl.Add(arcCircle);

						bounding.AddOpening(pl);
					}

					GeomOperation.TransformToGCS(transformation, bounding);
					// A circular plate's reference rectangle is the beam box's width and height,
					// anchored at the origin.
					endPlateRectangle = new Rect(new Size(box.Width, box.Height));
				}
				else
				{
					throw new NotSupportedException();
				}

				endPlate.LCS = transformation;
				endPlate.Param = endPlateParam;
				endPlate.Thickness = thickness;
				endPlate.PartType = ConnectionPartType.EndPlate;

				IMaterial material = PlateTools.GetOriginMaterial(context, endPlateParam.Material, beam);
				endPlate.Material = material;
				// NotConnected plates never pass flange or web welds to the beam cut, even when a
				// connector is marked present.
				bool connectorPresent = endPlateParam.ConnectorPresent;
				if (endPlateParam.ConnectionType == ConnectionType.NotConnected)
					connectorPresent = false;
				// The beam is cut at the plate's front surface, so the beam end stops at that face
				// of the plate.
				ApplyWeldCut(context, endPlateParam, model,
					(connectorPresent ? endPlateParam.FlangesWeld : null), (connectorPresent ? endPlateParam.WebWeld : null),
					endPlate, beam, endPlate.FrontSurface);
				return true;
			}

			// With no host plate or no cut plane, every out value is set to its default and no
			// plate is added to the model.
			endPlateRectangle = default(Rect);
			endPlate = null;
			endPlateLocation = default(WM.Point3D);
			return false;
		}
	}
}
