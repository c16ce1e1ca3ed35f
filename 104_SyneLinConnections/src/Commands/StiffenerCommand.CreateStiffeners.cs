/*
 * Builds stiffener plates for one beam of a connection and appends them to the caller's plates
 * list. It picks a plate thickness and, when the parameters name a parent connected beam, derives
 * an extra lateral offset from the angle between that beam and a section plate. Two frames are
 * built, one used for right-side plates and one for left-side plates, and both are shifted by the
 * offset; startPoint may also be slid onto the parent beam's bounding surface. A loop then steps
 * along normalVector from startPoint, one stiffener position per step. At each step it gathers the
 * profile's flange and web plates into a StiffenerGeometry or StiffenerContext that the
 * Build/Create helpers turn into plates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using MediaPoint3D = System.Windows.Media.Media3D.Point3D;
using MediaVector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
	/// <summary>
	/// Implements a stiffener creation for a given connection model.
	/// </summary>
	public sealed partial class StiffenerCommand : ConnectionCommandBase
	{
		/// <summary>
		/// shape and startPoint can be overwritten and the caller sees the new values; endPoint and
		/// normalVector are passed by ref but only read. Perpendicular-orientation and
		/// custom-position stiffeners return right after one plate, whatever the plate count says.
		/// </summary>
		internal static void CreateStiffeners(
			IScriptExecutionContext context,
			IConnectionModel connection,
			IStiffenerParam param,
			IConnectedBeam beam,
			ICrossSection choiceItem,
			ref System.Windows.Rect shape,
			List<IPlate> plates,
			ref MediaPoint3D endPoint,
			ref MediaVector3D normalVector,
			IPlate mainPlate,
			IMaterial material,
			ref MediaPoint3D startPoint,
			Plane3D refPlane)
		{
			// A thickness of zero (within 1e-9) means the main plate's thickness is inherited; for
			// example, Thickness 0 with a 12 mm main plate gives 12 mm plates.
			double thickness = AreEqual(param.Thickness, 0.0, 1e-09) ? mainPlate.Thickness : param.Thickness;
			// Set to true only when a section plate parallel to the parent beam is found and that
			// plate is not a stiffener; it moves the offset shift from the Y axis to the Z axis.
			bool widthsDiffer = false;

			MediaVector3D vectorBetweenPoints = endPoint - startPoint;
			// welDistance is the straight start-to-end length. The loop stops when a stiffener
			// would land exactly on it (within 1e-10), but only when GetLastProfileEndPoint is
			// false.
			double welDistance = vectorBetweenPoints.Length;
			bool isSquareProfile = beam.IsSquareFlange();
			bool isRoundProfile = beam.IsRoundProfile();
			
			IMatrix44 beamMatrix = beam.GetCoordinateSystem();
			
			// beamMatrix2 uses the same Y axis as columnMatrix but takes the beam Z axis after
			// InvertX. Its clones (matrix3) place the left-side plates.
			Matrix44 columnMatrix = CreateMaster(beamMatrix.GetZAxis(), beamMatrix.GetYAxis());
			// Captured before any translation; it is the third input when the offset frame for the
			// start-point shift is built.
			Vector3D directionX = columnMatrix.GetXAxis();
			Matrix44 beamMatrix2 = CreateMaster(InvertX(beamMatrix.GetZAxis()), beamMatrix.GetYAxis());

			var beamProperties = beam.ProfileCommonProperties as IBeamProperties;
			bool hsFlag = beamProperties != null && beamProperties.IsHollowSection();
			bool moreValid = beamProperties != null && beamProperties.IsDoubleChannel();
			
			double offsetY = 0;

			double offset = param.Offset;
			double radius = param.Radius;
			IConnectedBeam connectedBeam = param.ParentConnectedBeam as IConnectedBeam;

			// offsetY is derived only when a parent connected beam is given; otherwise it stays 0
			// and the offset is just param.Offset.
			if (connectedBeam != null)
			{
				StraightLine beamDirection = beam.GetBeamChannelLineDirection();
				StraightLine connectedBeamDirection = connectedBeam.GetBeamChannelLineDirection();

				switch (beam.GetProfileType())
				{
					case CrossSectionType.CSSI:
					case CrossSectionType.CSSR:
					case CrossSectionType.CSSR1EE:
					case CrossSectionType.CSSR1EA:
					{
						// Key 3 is the default plate; the loop replaces it with the first plate
						// whose direction matches the parent beam's direction within the angle
						// tolerance.
						IPlate first = beam.GetFromSection()[3];
						MediaVector3D direction = beamDirection.Direction;
						MediaVector3D direction2 = connectedBeamDirection.Direction;
						foreach (KeyValuePair<int, IPlate> keyValuePair in beam.GetFromSection())
						{
							if (AreEqual(MediaVector3D.AngleBetween(keyValuePair.Value.GetDirection(), direction2), 0.0, 1.7453292519057202e-05))
							{
								first = keyValuePair.Value;
								if (first.GetPlateType() == ConnectionPartType.Stiffener)
								{
									break;
								}
								// Reached only when the matching plate is not a stiffener.
								widthsDiffer = true;
								break;
							}
						}
						offsetY = GetWeldAngle(first, ref direction, ref direction2);
						// For CSSR1EE the derived offset takes the opposite sign.
						if (beam.GetProfileType() == CrossSectionType.CSSR1EE)
						{
							offsetY *= -1.0;
						}
						break;
					}
					case CrossSectionType.CSSIU:
					case CrossSectionType.CSSIU1EE:
					{
						IPlate plate = beam.GetFromSection()[3];
						MediaVector3D direction = beamDirection.Direction;
						MediaVector3D direction2 = connectedBeamDirection.Direction;
						offsetY = GetWeldAngle(plate, ref direction, ref direction2);
						// For hollow sections the derived offset takes the opposite sign.
						if (hsFlag)
						{
							offsetY *= -1.0;
						}
						break;
					}
					case CrossSectionType.CSSU:
					case CrossSectionType.CSSU2E:
					{
						// LINQ First throws InvalidOperationException if no plate passes
						// IsStiffenerPlate.
						IPlate plate = beam.GetFromSection().Values.First(IsStiffenerPlate);
						MediaVector3D direction = beamDirection.Direction;
						MediaVector3D direction2 = connectedBeamDirection.Direction;
						offsetY = GetWeldAngle(plate, ref direction, ref direction2);
						break;
					}
					// With a parent beam, any other profile type is rejected before any plate is
					// built.
					default:
						throw new ArgumentException();
				}
			}

			// Example: param.Offset 10 and offsetY -3 combine to 7, which Round then processes.
			// With widthsDiffer false, both frames move 7 along columnMatrix's Y axis.
			offset += offsetY;
			offset = Round(offset);
			
			MediaPoint3D targetPoint = default(MediaPoint3D);
			columnMatrix.Translate(targetPoint);
			if (!AreEqual(offset, 0.0, 1e-09))
			{
				if (widthsDiffer)
				{
					// Both frames are moved along columnMatrix's axis, so the right and left
					// frames shift by the same vector.
					columnMatrix.Translate(offset, columnMatrix.GetZAxis());
					beamMatrix2.Translate(offset, columnMatrix.GetZAxis());
				}
				else
				{
					columnMatrix.Translate(offset, columnMatrix.GetYAxis());
					beamMatrix2.Translate(offset, columnMatrix.GetYAxis());
				}
			}
			
			// If the left frame's X axis is perpendicular to the beam's X axis (|dot| within 1e-6
			// of zero), the method throws before creating any plate.
			if (AreEqual(Math.Abs(beamMatrix2.GetXAxis().DotProduct(beamMatrix.GetXAxis())), 0.0, 1E-06))
			{
				throw new InvalidOperationException();
			}
			
			if (connectedBeam != null)
			{
				// startPoint moves only when the user gave a nonzero param.Offset. The shift
				// itself uses offsetY, not the combined offset.
				if (!AreEqual(param.Offset, 0.0, 1e-09))
				{
					Matrix44 matrix = Matrix44.CreateFromMasterSlavePlanes(beamMatrix.GetZAxis(), beamMatrix.GetYAxis(), directionX);
					matrix.Translate(offsetY, columnMatrix.GetYAxis());
					StraightLine beamMainAxis = connectedBeam.GetBeamChannelLineDirection();
					// The box is cloned so that enlarging its border by 5.0 leaves the beam's own
					// box unchanged.
					CircumscribedBox boundingBox = ((CircumscribedBox)beam.GetBoundingBox()).Clone();
					boundingBox.ModifyConnectionInBorder(5.0);
					IVirtualSurface[] virtualSurfaceResult = boundingBox.GetBoundingOfBeam(beamMainAxis);
					if (virtualSurfaceResult == null || virtualSurfaceResult.Length == 0)
					{
						throw new InvalidOperationException();
					}
					IVirtualSurface surface = virtualSurfaceResult[0];
					Plane3D plane;
					// The first plate's plane at startPoint is preferred over the surface's own
					// plane.
					if (surface.GetPlates() != null && surface.GetPlates().Any<IPlate>())
					{
						plane = surface.GetPlates()[0].GetPlane(ref startPoint);
					}
					else
					{
						plane = surface.GetPlane();
					}
					// Rays along the Z axes of columnMatrix and the offset frame are cast from
					// startPoint onto the same plane. Adding the difference between the two hits
					// slides startPoint along that plane.
					MediaPoint3D pnt = plane.ComputePlaneCut(startPoint, columnMatrix.GetZAxis().ToMediaVector());
					MediaVector3D offsetVector = plane.ComputePlaneCut(startPoint, matrix.GetZAxis().ToMediaVector()) - pnt;
					startPoint = MediaPoint3D.Add(startPoint, offsetVector);
				}
			}
			
			int numberOfUses = 1;
			// The plate count is capped at 100. With two or more plates, the absolute spacing must
			// be at least the plate thickness, or NotSupportedException is thrown.
			int numberOfStiffeners = Math.Min(100, Convert.ToInt32(param.GetPlateCount()));
			if (numberOfStiffeners > 1)
			{
				if (Math.Abs(param.DistanceBetweenPlates()) < thickness)
				{
					throw new NotSupportedException();
				}
			}
			while (true)
			{
				// Example: DistanceFromFlange 50 and spacing 100 place stiffeners at 50, 150 and
				// 250 along normalVector.
				double distance = param.DistanceFromFlange() + (numberOfUses - 1) * param.DistanceBetweenPlates();
				targetPoint = MediaPoint3D.Add(startPoint, distance * normalVector);
				
				// When this flag is true, the loop stops once the count is reached, and the whole
				// method returns at the first target point not Included on the beam's main axis.
				// When it is false, the loop stops at the count or when distance equals
				// welDistance.
				if (beam.GetLastProfileEndPoint())
				{
					IPoint3D targetPoint3d = CreatePoint3d(targetPoint);
					IntersectionResults intersectionResults = beam.GetMainAxis().IntersectsWith(targetPoint3d, 0.005, 0.0001, false);
					if (numberOfUses > numberOfStiffeners) break;
					if (intersectionResults != IntersectionResults.Included) return;
				}
				else
				{
					if (numberOfUses > numberOfStiffeners) break;
					if (AreEqual(distance, welDistance, 1E-10)) break;
				}
				
				// Each step clones the frames before translating them to targetPoint, so
				// columnMatrix and beamMatrix2 stay unchanged for the next step.
				Matrix44 matrix2 = columnMatrix.Clone();
				matrix2.Translate(targetPoint);
				Matrix44 matrix3 = beamMatrix2.Clone();
				matrix3.Translate(targetPoint);
				
				// Square flanges, and round profiles with OwnerShape, take the StiffenerContext
				// path. Perpendicular orientation builds one plate without a frame and ends the
				// method.
				if (isSquareProfile || (isRoundProfile && param.PlateShape == PlateShapeCode.OwnerShape))
				{
					StiffenerContext stiffenerContext = new StiffenerContext
					{
						Context = context,
						Model = connection,
						Parameters = param,
						Material = material,
						Thickness = thickness,
						Beam = beam
					};
					if (param.GetPerpendicularOrientation())
					{
						plates.Add(BuildStiffenerPlate(stiffenerContext));
						return;
					}
					IPlate item = BuildStiffenerPlate(matrix2, stiffenerContext);
					plates.Add(item);
				}
				else
				{
					// A custom position ends the method after a single plate.
					if (param.StiffenerPosition == PositionCode.Custom)
					{
						plates.Add(CreateStiffenerPlate(context, connection, param, beam, thickness, material));
						return;
					}
					CrossSectionType profileType = beam.GetProfileType();
					switch (profileType)
					{
						case CrossSectionType.CSSI:
						case CrossSectionType.CSSR:
						case CrossSectionType.CSSR1EE:
						case CrossSectionType.CSSR1EA:
						{
							IPlate mainPlate2 = null;
							IPlate lessPlate = null;
							IPlate otherPlate = null;
							CrossSectionType sectionType = beam.GetProfileType();
							if (sectionType == CrossSectionType.CSSR1EE || sectionType == CrossSectionType.CSSR1EA)
							{
								// For CSSR1EE/CSSR1EA the bounds are rebuilt symmetric about x = 0
								// using the wider of the two profile rectangles. For example,
								// widths 200 and 160 give X = -100 and width 200, with the
								// vertical range kept. Because shape is ref, the caller receives
								// these bounds.
								Rectangle2D mainRec = choiceItem.GetProfile(0) as Rectangle2D;
								Rectangle2D lessRec = choiceItem.GetProfile(1) as Rectangle2D;
								lessPlate = beam.GetFromSection()[1];
								mainPlate2 = beam.GetFromSection()[2];
								otherPlate = beam.GetFromSection()[3];
								double num = 0.5 * Math.Max(mainRec.Width, lessRec.Width);
								double top = shape.Y;
								double bottom = shape.Bottom;
								shape = new System.Windows.Rect(-num, top, 2.0 * num, bottom - top);
							}
							else if (sectionType == CrossSectionType.CSSI || sectionType == CrossSectionType.CSSR)
							{
								// Hollow sections swap which of keys 1 and 2 serves as the first
								// flange.
								if (hsFlag)
								{
									mainPlate2 = beam.GetFromSection()[2];
									lessPlate = beam.GetFromSection()[1];
									otherPlate = beam.GetFromSection()[3];
								}
								else
								{
									mainPlate2 = beam.GetFromSection()[1];
									lessPlate = beam.GetFromSection()[2];
									otherPlate = beam.GetFromSection()[3];
								}
								
								// The profile radius is used only when UseProfileRadius is true
								// and no radius was given. A profile radius equal to 0.002 (within
								// 1e-10) is then treated as zero.
								if (param.UseProfileRadius())
								{
									if (AreEqual(radius, 0.0, 1e-09))
									{
										radius = (choiceItem.GetProfile(0) as CssSteelShapeIrec).R;
										radius = AreEqual(radius, 0.002, 1E-10) ? 0.0 : radius;
									}
								}
							}
							
							// For double channels the first and second flange plates trade ends in
							// Plates; the web plate stays in the middle.
							StiffenerGeometry geometry = new StiffenerGeometry
							{
								Context = context,
								Model = connection,
								Parameters = param,
								Bounds = shape,
								IsRightSide = true,
								WebPosition = 0.0,
								FirstFlangeThickness = mainPlate2.Thickness,
								SecondFlangeThickness = lessPlate.Thickness,
								WebThickness = otherPlate.Thickness,
								Material = material,
								Thickness = thickness,
								WeldSize = param.WeldSize,
								Offset = offset,
								Radius = radius,
								IsHollowSection = hsFlag,
								IsDoubleChannel = moreValid,
								Plates = !moreValid ? new IPlate[] { mainPlate2, otherPlate, lessPlate } : new IPlate[] { lessPlate, otherPlate, mainPlate2 },
								WidthsDiffer = widthsDiffer
							};
							// StiffenerPosition 0 means both sides; otherwise the RightSide and
							// LeftSide flags choose. The geometry object is shared, so the right
							// plate must be built before IsRightSide is cleared for the left one.
							if (param.StiffenerPosition == 0 || (param.StiffenerPosition & PositionCode.RightSide) == PositionCode.RightSide)
							{
								IPlate rightPlate = BuildStiffenerPlate(matrix2, geometry);
								plates.Add(rightPlate);
							}
							if (param.StiffenerPosition == 0 || (param.StiffenerPosition & PositionCode.LeftSide) == PositionCode.LeftSide)
							{
								geometry.IsRightSide = false;
								IPlate leftPlate = BuildStiffenerPlate(matrix3, geometry);
								plates.Add(leftPlate);
							}
							break;
						}
						case CrossSectionType.CSSDA:
						{
							// This profile has no first flange, so FirstFlangeThickness is 0, only
							// two plates are passed, and CreateStiffenerSimple builds the plates.
							IPlate lessPlate = beam.GetFromSection()[1];
							IPlate otherPlate = beam.GetFromSection()[2];
							StiffenerGeometry geometry = new StiffenerGeometry
							{
								Context = context,
								Model = connection,
								Parameters = param,
								Bounds = shape,
								IsRightSide = true,
								WebPosition = 0.0,
								FirstFlangeThickness = 0.0,
								SecondFlangeThickness = lessPlate.Thickness,
								WebThickness = otherPlate.Thickness,
								Material = material,
								Thickness = thickness,
								WeldSize = param.WeldSize,
								Offset = offset,
								Radius = radius,
								IsHollowSection = hsFlag,
								IsDoubleChannel = moreValid,
								Plates = new IPlate[] { lessPlate, otherPlate }
							};
							if (param.StiffenerPosition == 0 || (param.StiffenerPosition & PositionCode.RightSide) == PositionCode.RightSide)
							{
								IPlate rightPlate = CreateStiffenerSimple(matrix2, geometry);
								plates.Add(rightPlate);
							}
							if (param.StiffenerPosition == 0 || (param.StiffenerPosition & PositionCode.LeftSide) == PositionCode.LeftSide)
							{
								geometry.IsRightSide = false;
								IPlate leftPlate = CreateStiffenerSimple(matrix3, geometry);
								plates.Add(leftPlate);
							}
							break;
						}
						case CrossSectionType.CSSIU:
						case CrossSectionType.CSSIU1EE:
						{
							// If no radius was given, the channel's R is used. The web position is
							// half the web thickness in from shape.X. Only the right frame is
							// used, giving one plate per step whatever StiffenerPosition says.
							GALVENO.Geometry2D.Shapes.Steel.CssSteelChannel cssSteelChannel = choiceItem.GetProfile(0) as GALVENO.Geometry2D.Shapes.Steel.CssSteelChannel;
							if (AreEqual(radius, 0.0, 1e-09))
							{
								radius = cssSteelChannel.R;
							}
							StiffenerGeometry geometry = new StiffenerGeometry
							{
								Context = context,
								Model = connection,
								Parameters = param,
								Bounds = shape,
								IsRightSide = true,
								WebPosition = shape.X + 0.5 * cssSteelChannel.Tw,
								FirstFlangeThickness = cssSteelChannel.Tf,
								SecondFlangeThickness = cssSteelChannel.Tf,
								WebThickness = cssSteelChannel.Tw,
								Material = material,
								Thickness = thickness,
								WeldSize = param.WeldSize,
								Offset = offset,
								Radius = radius,
								IsHollowSection = hsFlag,
								IsDoubleChannel = moreValid,
								Plates = !moreValid
									? new IPlate[] { beam.GetFromSection()[1], beam.GetFromSection()[3], beam.GetFromSection()[2] }
									: new IPlate[] { beam.GetFromSection()[2], beam.GetFromSection()[3], beam.GetFromSection()[1] }
							};
							IPlate item3 = BuildStiffenerPlate(matrix2, geometry);
							plates.Add(item3);
							break;
						}
						case CrossSectionType.CSSU:
						{
							IPlate mainPlate2 = null;
							IPlate lessPlate = null;
							IPlate otherPlate = null;
							int count = 0;
							// Plates are classified by their first matching flag, checked in the
							// order Center, Left, Stiffener, and the scan stops after three hits.
							// A kind that is not found leaves its variable null.
							foreach (KeyValuePair<int, IPlate> keyValuePair in beam.GetFromSection())
							{
								IPlate plate2 = keyValuePair.Value;
								if (plate2.GetPlateType().HasFlag(ConnectionPartType.Center))
								{
									mainPlate2 = plate2;
									count++;
								}
								else if (plate2.GetPlateType().HasFlag(ConnectionPartType.Left))
								{
									lessPlate = plate2;
									count++;
								}
								else if (plate2.GetPlateType().HasFlag(ConnectionPartType.Stiffener))
								{
									otherPlate = plate2;
									count++;
								}
								if (count == 3)
								{
									break;
								}
							}
							CssSteelShapeThinWall cssSteelShapeThinWall = choiceItem.GetProfile(0) as CssSteelShapeThinWall;
							if (AreEqual(radius, 0.0, 1e-09))
							{
								radius = cssSteelShapeThinWall.R;
							}
							StiffenerGeometry geometry = new StiffenerGeometry
							{
								Context = context,
								Model = connection,
								Parameters = param,
								Bounds = shape,
								IsRightSide = true,
								WebPosition = shape.X + 0.5 * cssSteelShapeThinWall.Tw,
								FirstFlangeThickness = cssSteelShapeThinWall.Tw,
								SecondFlangeThickness = cssSteelShapeThinWall.Tw,
								WebThickness = cssSteelShapeThinWall.Tw,
								Material = material,
								Thickness = thickness,
								WeldSize = param.WeldSize,
								Offset = offset,
								Radius = radius,
								IsHollowSection = hsFlag,
								IsDoubleChannel = moreValid,
								Plates = new IPlate[] { lessPlate, otherPlate, mainPlate2 }
							};
							IPlate item4 = BuildStiffenerPlate(matrix2, geometry);
							plates.Add(item4);
							break;
						}
						case CrossSectionType.CSSU2E:
						{
							IPlate mainPlate2 = null;
							IPlate lessPlate = null;
							IPlate[] otherPlates = new IPlate[3];
							int num2 = 0;
							int stiffenerCount = 0;
							// Same classification as above, except stiffener-flagged plates fill
							// otherPlates in the order they are met; the scan stops after five
							// hits.
							foreach (KeyValuePair<int, IPlate> keyValuePair2 in beam.GetFromSection())
							{
								IPlate plate3 = keyValuePair2.Value;
								if (plate3.GetPlateType().HasFlag(ConnectionPartType.Center))
								{
									mainPlate2 = plate3;
									num2++;
								}
								else if (plate3.GetPlateType().HasFlag(ConnectionPartType.Left))
								{
									lessPlate = plate3;
									num2++;
								}
								else if (plate3.GetPlateType().HasFlag(ConnectionPartType.Stiffener))
								{
									otherPlates[stiffenerCount] = plate3;
									num2++;
									stiffenerCount++;
								}
								if (num2 == 5)
								{
									break;
								}
							}
							CssSteelShapeThinWall cssSteelShapeThinWall2 = choiceItem.GetProfile(0) as CssSteelShapeThinWall;
							if (AreEqual(radius, 0.0, 1e-09))
							{
								radius = cssSteelShapeThinWall2.R;
							}
							// The bounds are narrowed by one wall thickness; for example, width
							// 100 with Tw 4 gives 96. WebPosition is measured from these narrowed
							// bounds.
							System.Windows.Rect bounds = new System.Windows.Rect(shape.X, shape.Y, shape.Width - cssSteelShapeThinWall2.Tw, shape.Height);
							// otherPlates[1] sits between the left and center plates, and the
							// other two stiffener-flagged plates follow at the end.
							StiffenerGeometry geometry = new StiffenerGeometry
							{
								Context = context,
								Model = connection,
								Parameters = param,
								Bounds = bounds,
								IsRightSide = true,
								WebPosition = bounds.X + 0.5 * cssSteelShapeThinWall2.Tw,
								FirstFlangeThickness = cssSteelShapeThinWall2.Tw,
								SecondFlangeThickness = cssSteelShapeThinWall2.Tw,
								WebThickness = cssSteelShapeThinWall2.Tw,
								Material = material,
								Thickness = thickness,
								WeldSize = param.WeldSize,
								Offset = offset,
								Radius = radius,
								IsHollowSection = hsFlag,
								IsDoubleChannel = moreValid,
								Plates = new IPlate[] { lessPlate, otherPlates[1], mainPlate2, otherPlates[0], otherPlates[2] }
							};
							// This is the only profile type built with CreateStiffenerDetailed.
							IPlate item5 = CreateStiffenerDetailed(matrix2, geometry);
							plates.Add(item5);
							break;
						}
						// Profile types without a branch here are rejected, even when no parent
						// beam was given.
						default:
							throw new ArgumentException();
					}
				}
				// Advances to the next position; the loop ends only through the break or return
				// conditions at the top of the loop.
				numberOfUses++;
			}
		}
	}
}
