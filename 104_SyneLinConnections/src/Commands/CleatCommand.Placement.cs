/*
 * Creates one cleat member between a main plate and a base stiffener, places it along their
 * intersection line and returns which of its plates touches which of the two. Control moves in
 * stages: pick the main-plate edge the cleat sits on, find an origin on the stiffener face, work
 * out the cleat length and its local axes, create the member through the script context, then move
 * it into position. The class flags isDirty, isInitialized and isUpdateRequired pick the branch at
 * almost every stage. Helpers GetCleatSegment, PickLowerFacePlane, PickUpperFacePlane and
 * GetSectionDepth come from the rest of the partial class.
 */
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using Singletons;
using System;
using System.Collections.Generic;
using System.Linq;
using PositionRelatedTo = SyneLin.OpenModel.Parameters.PositionRelatedTo;
using WM = System.Windows.Media.Media3D;

namespace SyneLin.Connections.Commands
{
	public partial class CleatCommand : ConnectionCommandBase
	{
		/// <summary>
		/// name is a suffix character; '\0' means no suffix. positionCode must be LeftSide or
		/// RightSide, otherwise the method throws. leftSideAndNotSingleSide picks the part code and
		/// flips the shift sign for plate and stiffener main parts.
		/// </summary>
		private static CleatBeamPlates CreateCleatPlacement(IScriptExecutionContext context, ICleatParam cleatParam, IConnectionModel model, IConnectedBeam beam, bool leftSideAndNotSingleSide, IPlate mainPlate, IPlate baseStiffener, PositionCode positionCode, char name)
		{
			// partCode is read only in the continuous-beam check further down, where None keeps
			// the placement direction along the beam.
			AddedMemberPartCode partCode = leftSideAndNotSingleSide ? cleatParam.PartCodeTo : cleatParam.PartCodeFrom;
			bool isReversed = cleatParam.IsReversed;
			double halfThickness;
			// halfThickness puts the reference point on the face of the main plate: positive along
			// its normal for LeftSide, negative for RightSide.
			switch (positionCode)
			{
			case PositionCode.LeftSide:
				halfThickness = mainPlate.Thickness / 2.0;
				break;
			case PositionCode.RightSide:
				halfThickness = -mainPlate.Thickness / 2.0;
				break;
			default:
				throw ConnectionErrorFactory.CreateCallerException(1);
			}
			StraightLine straightLine;
			// The line where the main plate and stiffener planes meet gives the cleat's long
			// direction. The method throws when no such line is found.
			if (!GeometryTools.GetIntersection(mainPlate.Plane, baseStiffener.Plane, out straightLine))
			{
				throw new Exception(Exceptions.ValueNotBeNull());
			}
			WM.Vector3D direction = straightLine.Direction;
			ISegment3D edge = null;
			WM.Point3D point;
			List<ISegment3D> parallelSegments = new List<ISegment3D>();
			ISegment3D nearestSegment = null;
			// Dirty path: take the edge from the main plate outline itself. Non-dirty path: the
			// class helper derives it from the beam.
			if (isDirty)
			{
				foreach (ISegment3D segment in mainPlate.Region.Outline.Segments)
				{
					WM.Vector3D segmentDirection = GeomOperation.GetDirection(segment);
					// A segment counts as parallel when the absolute cosine with the intersection
					// direction is within 1e-5 of 1, so both senses are accepted.
					if (GeometryTools.IsEqual(Math.Abs(WM.Vector3D.DotProduct(direction, segmentDirection)), 1.0, 1E-05))
					{
						parallelSegments.Add(segment);
					}
				}
				// No edge runs parallel, so the code falls back to outline vertices ranked by
				// their distance from the stiffener plane.
				if (parallelSegments.Count == 0)
				{
					List<IPoint3D> closestPoints = new List<IPoint3D>();
					List<Tuple<IPoint3D, double>> distances = new List<Tuple<IPoint3D, double>>();
					foreach (ISegment3D segment in mainPlate.Region.Outline.Segments)
					{
						IPoint3D sp = segment.StartPoint;
						IPoint3D ep = segment.EndPoint;
						double startDistance = GeomOperation.GetDistance(baseStiffener.Plane, sp);
						double endDistance = GeomOperation.GetDistance(baseStiffener.Plane, ep);
						Tuple<IPoint3D, double> startItem = new Tuple<IPoint3D, double>(sp, startDistance);
						// Tuple.Contains compares both items with Equals, so a vertex shared by
						// adjacent segments is added once when its points compare equal.
						if (!distances.Contains(startItem))
						{
							distances.Add(startItem);
						}
						Tuple<IPoint3D, double> endItem = new Tuple<IPoint3D, double>(ep, endDistance);
						if (!distances.Contains(endItem))
						{
							distances.Add(endItem);
						}
					}
					Tuple<IPoint3D, double> left = null;
					Tuple<IPoint3D, double> right = null;
					// Each call keeps the entry returned in left and removes it, so the second
					// call returns another vertex. The two kept vertices form the segment that is
					// matched against the outline.
					GALVENO.Extension.MinMaxByOrDefault(distances, (Tuple<IPoint3D, double> t) => t.Item2, ref left, ref right);
					if (left != null)
					{
						closestPoints.Add(left.Item1);
						distances.Remove(left);
					}
					GALVENO.Extension.MinMaxByOrDefault(distances, (Tuple<IPoint3D, double> t) => t.Item2, ref left, ref right);
					if (left != null)
					{
						closestPoints.Add(left.Item1);
						distances.Remove(left);
					}
					LineSegment3D verticalLine = new LineSegment3D
					{
						SegmentType = SegmentType.Linear,
						StartPoint = closestPoints[0],
						EndPoint = closestPoints[1]
					};
					foreach (ISegment3D segment in mainPlate.Region.Outline.Segments)
					{
						// Endpoints are compared by reference in either order, so only an outline
						// segment built on those exact point objects is taken as the edge.
						if (((object)segment.StartPoint == verticalLine.StartPoint && (object)segment.EndPoint == verticalLine.EndPoint) || ((object)segment.StartPoint == verticalLine.EndPoint && (object)segment.EndPoint == verticalLine.StartPoint))
						{
							edge = segment;
							break;
						}
					}
				}
				else
				{
					// Of the parallel segments, the one nearest the stiffener plane becomes the
					// edge. It is kept in nearestSegment for the midpoint step later.
					nearestSegment = GeomOperation.GetNearestSegment(parallelSegments, baseStiffener.Plane);
					edge = nearestSegment;
				}
			}
			else
			{
				edge = GetCleatSegment(beam, mainPlate, baseStiffener);
			}

			ICrossSection crossSection = beam != null ? beam.CrossSection : null;
			bool isWeldedSection = crossSection is CrossSectionWeldedI || crossSection is CrossSectionWeldedIAsym || crossSection is CrossSectionWeldedT;
			WM.Vector3D halfEdge;
			WM.Point3D edgeCenter;
			if (beam != null && mainPlate.Type == ConnectionPartType.Beam && isWeldedSection)
			{
				Vector3D edgeVector = GeomOperation.Subtract(edge.EndPoint, edge.StartPoint);
				// The edge vector is flipped to point along the main plate's local Y, so that
				// basePoint + shift moves the same way whichever way the edge was drawn.
				if (GeometryTools.IsLess(GeomOperation.Dot(mainPlate.LCS.AxisY, edgeVector), 0.0, 1E-10))
				{
					edgeVector = edgeVector * -1.0;
				}
				double shift = edgeVector.Magnitude;
				WM.Point3D basePoint = default(WM.Point3D);
				if (crossSection is CrossSectionWeldedI || crossSection is CrossSectionWeldedIAsym)
				{
					IPlate webPlate = beam.Geometry.Plates.FirstOrDefault((IPlate p) => p.IsWeb);
					if (webPlate == null)
					{
						throw ConnectionErrorFactory.CreateCallerException(1);
					}
					ICircumscribedBox circumscribedBox = beam.CircumscribedBox;
					// The box centre is mapped into global coordinates through the beam LCS. A
					// plane through it, parallel to the web, meets the edge line at the base
					// point, and half the box width is then measured from there.
					WM.Point3D localPoint = new WM.Point3D(0.0, -circumscribedBox.Center.X, circumscribedBox.Center.Y);
					WM.Point3D webPoint = GeomOperation.TransformToGcs(beam.LCS, localPoint);
					Plane3D webPlane = new Plane3D();
					webPlane.PointOnPlane = webPoint;
					webPlane.NormalVector = webPlate.Plane.NormalVector;
					StraightLine edgeLine = new StraightLine
					{
						Point = GeomOperation.ToMediaPoint(edge.EndPoint),
						Direction = GeomOperation.ToMediaVector(edgeVector)
					};
					basePoint = GeomOperation.Intersect(webPlane, ref edgeLine);
					shift = circumscribedBox.Width * 0.5;
				}
				else
				{
					CrossSectionWeldedT tSection = crossSection as CrossSectionWeldedT;
					if (tSection != null)
					{
						basePoint = GeomOperation.ToMediaPoint(edge.StartPoint);
						// For a T section the shift is half the sum of the edge length and the
						// section height, measured from the edge start. For example, edge 200 and
						// height 300 give 250.
						shift = (shift + tSection.Height) * 0.5;
					}
				}
				halfEdge = GeomOperation.ToMediaVector(edgeVector);
				halfEdge.Normalize();
				halfEdge = halfEdge * shift;
				edgeCenter = basePoint + halfEdge;
			}
			else
			{
				// Other sections: halfEdge is half the edge vector and edgeCenter is the edge
				// midpoint. halfEdge is reused below as a fallback length.
				halfEdge = (GeomOperation.ToMediaPoint(edge.EndPoint) - GeomOperation.ToMediaPoint(edge.StartPoint)) / 2.0;
				edgeCenter = GeomOperation.ToMediaPoint(edge.StartPoint) + halfEdge;
			}

			// The stiffener face returned here is the plane the origin is projected onto in both
			// branches below.
			Plane3D stiffenerFace = PickLowerFacePlane(baseStiffener, ref edgeCenter);
			WM.Vector3D placementDirection = default(WM.Vector3D);
			StraightLine beamAxis = default(StraightLine);
			WM.Vector3D beamDirection = default(WM.Vector3D);
			if (beam != null)
			{
				beamAxis = beam.Axis;
				beamDirection = beamAxis.Direction;
				// Without a beam the placement direction stays the zero vector, so only the dirty
				// branch, which sets its own direction, can work with a null beam.
				placementDirection = beamDirection * -1.0;
			}
			WM.Point3D origin;
			if (isDirty)
			{
				// crossDirection lies in the main plate and is perpendicular to the intersection
				// line. Projecting the edge start along it onto the stiffener mid-plane tests
				// contact.
				WM.Vector3D crossDirection = WM.Vector3D.CrossProduct(straightLine.Direction, mainPlate.Plane.NormalVector);
				StraightLine crossLine = new StraightLine
				{
					Direction = crossDirection,
					Point = GeomOperation.ToMediaPoint(edge.StartPoint)
				};
				IPoint3D stiffenerPoint = GeomOperation.ToIPoint3D(GeomOperation.Intersect(baseStiffener.Plane, crossLine.Point, crossLine.Direction));
				// Plates are in contact only when that projection is half the stiffener thickness
				// away, within 1e-5. Otherwise a message naming both parts is thrown.
				if (!GeometryTools.IsEqual(Math.Abs(GeomOperation.Distance(edge.StartPoint, stiffenerPoint)), baseStiffener.Thickness * 0.5, 1E-05))
				{
					string mainPlateName = mainPlate.Owner != null ? mainPlate.Owner.Name : mainPlate.Name;
					string mainPlateText = string.Format(StringTable.GetText(23866), mainPlate.Type, mainPlateName);
					string stiffenerName = baseStiffener.Owner != null ? baseStiffener.Owner.Name : baseStiffener.Name;
					string stiffenerText = string.Format(StringTable.GetText(23866), baseStiffener.Type, stiffenerName);
					throw new Exception(string.Concat(new string[]
					{
						mainPlateText,
						StringTable.GetText(24249),
						Exceptions.PlatesNotInContact(),
						StringTable.GetText(24249),
						stiffenerText,
						StringTable.GetText(24252)
					}));
				}
				placementDirection = GeomOperation.ToMediaVector(GeomOperation.Subtract(edge.StartPoint, stiffenerPoint));
				// When the edge came from the vertex fallback there is no parallel segment, so the
				// chosen edge also serves as the segment whose midpoint is used.
				if (parallelSegments.Count == 0)
				{
					nearestSegment = edge;
				}
				IPoint3D middlePoint = new Point3D();
				GeomOperation.GetPointOnSegment(nearestSegment, 0.5, ref middlePoint);
				WM.Point3D middle = GeomOperation.ToMediaPoint(middlePoint);
				Vector3D plateNormal = mainPlate.LCS.AxisZ;
				// The midpoint is moved onto the main plate face by halfThickness along the
				// plate's Z axis and then projected onto the stiffener face along
				// placementDirection.
				point = middle + GeomOperation.ToMediaVector(plateNormal.Normalize) * halfThickness;
				origin = GeomOperation.Intersect(stiffenerFace, point, placementDirection);
			}
			else
			{
				// For a continuous beam with no part code, the placement direction is turned back
				// to point along the beam axis instead of against it.
				if (beam.IsContinuous && partCode == AddedMemberPartCode.None)
				{
					placementDirection.Negate();
				}
				Vector3D plateNormal = mainPlate.LCS.AxisZ;
				point = edgeCenter + GeomOperation.ToMediaVector(plateNormal.Normalize) * halfThickness;
				origin = GeomOperation.Intersect(stiffenerFace, point, placementDirection);
			}

			bool isBoltedOrConnected;
			// True for Bolted, BoltedToConnectedMember and WeldedToConnectedMember. Only then does
			// a ToStiffener cleat take its length from the bolt grids.
			if (cleatParam.ConnectionType != CleatConnectionType.Bolted && cleatParam.ConnectionType != CleatConnectionType.BoltedToConnectedMember)
			{
				isBoltedOrConnected = cleatParam.ConnectionType == CleatConnectionType.WeldedToConnectedMember;
			}
			else
			{
				isBoltedOrConnected = true;
			}
			double length = 0.0;
			switch (cleatParam.PositionRelatedTo)
			{
			case PositionRelatedTo.ToPlate:
				length = cleatParam.Length;
				break;
			case PositionRelatedTo.ToStiffener:
				if (isBoltedOrConnected)
				{
					ValueTuple<double, double> gridSize = BoltGridTools.GetSize(cleatParam.FirstBoltGrid);
					length = gridSize.Item2;
					if (!cleatParam.IsSingleBoltGrid)
					{
						// With two grids the larger Item2 size wins. For example, 180 and 220 give
						// 220.
						double secondLength = BoltGridTools.GetSize(cleatParam.SecondBoltGrid).Item2;
						length = GeometryTools.IsGreater(length, secondLength, 1E-10) ? length : secondLength;
					}
				}
				else
				{
					length = cleatParam.Length;
				}
				break;
			default:
				throw ConnectionErrorFactory.CreateCallerException(1);
			}
			// A zero length falls back to the geometry. Dirty: the full edge length. Otherwise:
			// twice halfEdge, minus the section depth for ToPlate or plus the offset for
			// ToStiffener. For example, halfEdge 150 and depth 120 give 180.
			if (GeometryTools.IsZero(length, 1E-09))
			{
				if (isDirty)
				{
					length = GeomOperation.GetLength(edge);
				}
				else
				{
					length = halfEdge.Length * 2.0;
					if (cleatParam.PositionRelatedTo == PositionRelatedTo.ToPlate)
					{
						length -= GetSectionDepth(beam.CrossSection, mainPlate);
					}
					else
					{
						length += cleatParam.Offset;
					}
				}
			}
			// The suffix letter becomes an index from 'a'. For example, 'c' gives 2 and shifts to
			// 131072. '\0' and letters before 'a' clamp to 0.
			int suffixIndex = Math.Max(0, name - 'a');
			int suffixFlags = suffixIndex << 16;
			string materialName = string.Empty;
			// The cleat material comes from the main plate when dirty, otherwise from the first
			// component of the beam's cross-section.
			if (isDirty)
			{
				materialName = mainPlate.Material.Name;
			}
			else
			{
				materialName = beam.CrossSection.Components.Items[0].Material.Name;
			}

			// The intersection direction is oriented against the stiffener normal. Dirty: flipped
			// when the normal opposes the placement direction. Otherwise: flipped when the normal
			// points along the beam.
			if (isDirty)
			{
				WM.Vector3D normalDirection = new WM.Vector3D(placementDirection.X, placementDirection.Y, placementDirection.Z);
				normalDirection.Normalize();
				if (GeometryTools.IsLess(WM.Vector3D.DotProduct(baseStiffener.Plane.NormalVector, normalDirection), 0.0, 1E-10))
				{
					direction = direction * -1.0;
				}
			}
			else if (GeometryTools.IsGreater(WM.Vector3D.DotProduct(baseStiffener.Plane.NormalVector, beamDirection), 0.0, 1E-10))
			{
				direction = direction * -1.0;
			}
			Matrix44 lcs = null;
			Vector3D stiffenerNormal = GeomOperation.ToVector3D(baseStiffener.Plane.NormalVector);
			double sideDot = GeomOperation.Dot(GeomOperation.ToVector3D(placementDirection), stiffenerNormal);
			// The LCS X axis is always the cleat direction. The second vector is the main plate
			// normal, its negation, or the stiffener normal signed by which side
			// placementDirection lies on. The dirty non-reversed cases also turn the frame a
			// quarter turn about X.
			if (positionCode == PositionCode.RightSide)
			{
				if (isInitialized && isReversed && !isDirty)
				{
					direction = direction * -1.0;
					lcs = GeomOperation.CreateLcs(GeomOperation.ToVector3D(direction), GeomOperation.ToVector3D(mainPlate.Plane.NormalVector) * -1.0);
				}
				else if (isInitialized && !isReversed && !isDirty)
				{
					if (GeometryTools.IsGreater(sideDot, 0.0, 1E-10))
					{
						lcs = GeomOperation.CreateLcs(GeomOperation.ToVector3D(direction), stiffenerNormal);
					}
					else
					{
						lcs = GeomOperation.CreateLcs(GeomOperation.ToVector3D(direction), -1.0 * stiffenerNormal);
					}
				}
				else if (isDirty)
				{
					if (isReversed)
					{
						direction = direction * -1.0;
						lcs = GeomOperation.CreateLcs(GeomOperation.ToVector3D(direction), GeomOperation.ToVector3D(mainPlate.Plane.NormalVector) * -1.0);
					}
					else
					{
						lcs = GeomOperation.CreateLcs(GeomOperation.ToVector3D(direction), GeomOperation.ToVector3D(mainPlate.Plane.NormalVector));
						lcs.Rotate(Math.PI / 2.0, lcs.AxisX);
					}
				}
				else if (isUpdateRequired)
				{
					lcs = GeomOperation.CreateLcs(GeomOperation.ToVector3D(direction), GeomOperation.ToVector3D(mainPlate.Plane.NormalVector) * -1.0);
				}
			}
			else if (positionCode == PositionCode.LeftSide)
			{
				// LeftSide mirrors RightSide: the direction flip moves from the reversed case to
				// the non-reversed case, and the normals swap sign to match.
				if (isInitialized && isReversed && !isDirty)
				{
					lcs = GeomOperation.CreateLcs(GeomOperation.ToVector3D(direction), GeomOperation.ToVector3D(mainPlate.Plane.NormalVector));
				}
				else if (isInitialized && !isReversed && !isDirty)
				{
					direction = direction * -1.0;
					if (GeometryTools.IsGreater(sideDot, 0.0, 1E-10))
					{
						lcs = GeomOperation.CreateLcs(GeomOperation.ToVector3D(direction), stiffenerNormal);
					}
					else
					{
						lcs = GeomOperation.CreateLcs(GeomOperation.ToVector3D(direction), -1.0 * stiffenerNormal);
					}
				}
				else if (isDirty)
				{
					if (isReversed)
					{
						lcs = GeomOperation.CreateLcs(GeomOperation.ToVector3D(direction), GeomOperation.ToVector3D(mainPlate.Plane.NormalVector));
					}
					else
					{
						direction = direction * -1.0;
						lcs = GeomOperation.CreateLcs(GeomOperation.ToVector3D(direction), GeomOperation.ToVector3D(mainPlate.Plane.NormalVector) * -1.0);
						lcs.Rotate(Math.PI / 2.0, lcs.AxisX);
					}
				}
				else if (isUpdateRequired)
				{
					lcs = GeomOperation.CreateLcs(GeomOperation.ToVector3D(direction), GeomOperation.ToVector3D(mainPlate.Plane.NormalVector) * -1.0);
				}
			}

			// The Id adds the plate index, the suffix bits from bit 16 upward and a fixed
			// constant. The axes are copied from lcs. With a suffix, the name is formatted from
			// the cleat name and the letter.
			CreateSegmentCommandParam commandParam = new CreateSegmentCommandParam
			{
				Id = cleatParam.PlateIndex + suffixFlags + 1610612736,
				Topology = cleatParam.Topology,
				Dist = length,
				Material = materialName,
				XAxisX = lcs.AxisX.DirectionX,
				XAxisY = lcs.AxisX.DirectionY,
				XAxisZ = lcs.AxisX.DirectionZ,
				YAxisX = lcs.AxisY.DirectionX,
				YAxisY = lcs.AxisY.DirectionY,
				YAxisZ = lcs.AxisY.DirectionZ,
				ZAxisX = lcs.AxisZ.DirectionX,
				ZAxisY = lcs.AxisZ.DirectionY,
				ZAxisZ = lcs.AxisZ.DirectionZ,
				OffsetY = 0.0,
				OffsetZ = 0.0,
				Name = name == '\0' ? cleatParam.Name : string.Format(StringTable.GetText(21258), cleatParam.Name, name)
			};
			// The context builds the member from the parameters. It is then tagged as an added
			// cleat and given the suffix index and plate index, so later lookups can find it.
			IConnectedBeam cleat = context.CreateMember(commandParam, model);
			cleat.BeamType = BeamType.Added | BeamType.Cleat;
			(cleat as ConnectionPartBase).SubIndex = suffixIndex;
			ConnectedBeamTools.SetPlateIndex(cleat, cleatParam.PlateIndex);
			bool bothWelded;
			// bothWelded is true only when the beam section and the cleat section are both welded.
			// That, or an update, swaps which cleat plate is taken first.
			if (crossSection != null && crossSection.Fabrication == FabricationType.Welded)
			{
				bothWelded = cleat.CrossSection.Fabrication == FabricationType.Welded;
			}
			else
			{
				bothWelded = false;
			}
			IPlate plate;
			IPlate plate2;
			if (bothWelded || isUpdateRequired)
			{
				plate = cleat.Geometry.Plates.Last();
				plate2 = cleat.Geometry.Plates.First();
			}
			else
			{
				plate = cleat.Geometry.Plates.First();
				plate2 = cleat.Geometry.Plates.Last();
			}
			// cleatPlane passes through the origin and is normal to the cleat direction. Distances
			// along the cleat are measured from it.
			Plane3D cleatPlane = new Plane3D();
			cleatPlane.PointOnPlane = origin;
			cleatPlane.NormalVector = direction;
			ISegment3D alongSegment = null;
			IPoint3D alongMiddle = new Point3D();
			// alongSegment is the first outline segment of the first cleat plate that runs
			// parallel to the cleat direction.
			foreach (ISegment3D segment in plate.Region.Outline.Segments)
			{
				Vector3D segmentDirection = GeomOperation.ToVector3D(GeomOperation.GetDirection(segment));
				Vector3D cleatDirection = GeomOperation.ToVector3D(direction);
				if (GeometryTools.IsEqual(Math.Abs(GeomOperation.Dot(segmentDirection, cleatDirection)), 1.0, 1E-05))
				{
					alongSegment = segment;
					break;
				}
			}

			// Each condition flips the sign once. For example, a mirrored beam on the RightSide
			// without an update gives -1 × -1 = +1.
			double shiftDistance = 0.0;
			int sign = 1;
			if (beam != null && beam.IsMirrored)
			{
				sign *= -1;
			}
			if (positionCode == PositionCode.RightSide && !isUpdateRequired)
			{
				sign *= -1;
			}
			if (isReversed)
			{
				sign *= -1;
			}
			if (leftSideAndNotSingleSide)
			{
				if ((mainPlate.Type & (ConnectionPartType.Plate | ConnectionPartType.Stiffener)) != 0)
				{
					sign *= -1;
				}
			}
			if (isWeldedSection)
			{
				if (mainPlate.Type == ConnectionPartType.Beam)
				{
					sign *= -1;
				}
			}
			switch (cleatParam.PositionRelatedTo)
			{
			case PositionRelatedTo.ToPlate:
				shiftDistance = cleatParam.Distance * sign;
				break;
			case PositionRelatedTo.ToStiffener:
			{
				BoundingBox3D boundingBox = mainPlate.BoundingBox;
				if (isDirty)
				{
					// Dirty: the cleat is centred on the plate's Y size and then offset. For
					// example, SizeY 400, length 200 and offset 10 give 110; LeftSide gives -110,
					// and reversed as well gives 110 again.
					shiftDistance = boundingBox.SizeY * 0.5 - length * 0.5 + cleatParam.Offset;
					shiftDistance = positionCode == PositionCode.LeftSide ? shiftDistance * -1.0 : shiftDistance;
					shiftDistance = isReversed ? shiftDistance * -1.0 : shiftDistance;
				}
				else
				{
					Plane3D axisPlane = GeomOperation.CreatePlane(beamAxis.Point, beamAxis.Direction);
					ICircumscribedBox circumscribedBox = beam.CircumscribedBox;
					double alignZ = Math.Abs(GeomOperation.Dot(beam.LCS.AxisZ, mainPlate.LCS.AxisY));
					double alignY = Math.Abs(GeomOperation.Dot(beam.LCS.AxisY, mainPlate.LCS.AxisY));
					// Which beam axis the main plate's Y lines up with picks the reference edge
					// plane. Its distance to the cleat origin, with the length and offset, gives
					// the shift; its sign follows how the direction faces that axis.
					if (GeometryTools.IsEqual(alignZ, 1.0, 1E-10))
					{
						WM.Point3D boxPoint = GeomOperation.TransformToGcs(beam.LCS, new WM.Point3D(0.0, -circumscribedBox.Origin.X, circumscribedBox.Origin.Y));
						WM.Point3D planePoint = GeomOperation.Intersect(axisPlane, boxPoint, beamAxis.Direction);
						Plane3D edgePlane = new Plane3D();
						edgePlane.PointOnPlane = planePoint;
						edgePlane.NormalVector = -1.0 * GeomOperation.ToMediaVector(beam.LCS.AxisZ);
						double distance = GeomOperation.GetDistance(edgePlane, cleat.LCS.Origin);
						if (GeometryTools.IsGreater(GeomOperation.Dot(GeomOperation.ToVector3D(direction), beam.LCS.AxisZ), 0.0, 1E-10))
						{
							shiftDistance = distance - length + cleatParam.Offset;
						}
						else
						{
							shiftDistance = -distance - cleatParam.Offset;
						}
					}
					else if (GeometryTools.IsEqual(alignY, 1.0, 1E-10))
					{
						if (leftSideAndNotSingleSide)
						{
							WM.Point3D boxPoint = GeomOperation.TransformToGcs(beam.LCS, new WM.Point3D(0.0, -circumscribedBox.Center.X, circumscribedBox.Center.Y));
							WM.Point3D planePoint = GeomOperation.Intersect(axisPlane, boxPoint, beamAxis.Direction);
							Plane3D edgePlane = new Plane3D();
							edgePlane.PointOnPlane = planePoint;
							edgePlane.NormalVector = 1.0 * GeomOperation.ToMediaVector(beam.LCS.AxisY);
							double distance = GeomOperation.GetDistance(edgePlane, cleat.LCS.Origin);
							if (GeometryTools.IsGreater(GeomOperation.Dot(GeomOperation.ToVector3D(direction), beam.LCS.AxisY), 0.0, 1E-10))
							{
								shiftDistance = -distance - cleatParam.Offset;
							}
							else
							{
								shiftDistance = distance - length + cleatParam.Offset;
							}
						}
						else
						{
							WM.Point3D boxPoint = GeomOperation.TransformToGcs(beam.LCS, new WM.Point3D(0.0, -circumscribedBox.Origin.X, circumscribedBox.Origin.Y));
							WM.Point3D planePoint = GeomOperation.Intersect(axisPlane, boxPoint, beamAxis.Direction);
							Plane3D edgePlane = new Plane3D();
							edgePlane.PointOnPlane = planePoint;
							edgePlane.NormalVector = -1.0 * GeomOperation.ToMediaVector(beam.LCS.AxisY);
							double distance = GeomOperation.GetDistance(edgePlane, cleat.LCS.Origin);
							if (GeometryTools.IsGreater(GeomOperation.Dot(GeomOperation.ToVector3D(direction), beam.LCS.AxisY), 0.0, 1E-10))
							{
								shiftDistance = distance - length + cleatParam.Offset;
							}
							else
							{
								shiftDistance = -distance - cleatParam.Offset;
							}
						}
					}
					else
					{
						// Main plates lined up with neither the beam's Y nor its Z axis are
						// rejected.
						throw new Exception(Exceptions.UnsupportedCleatOrientation());
					}
				}
				break;
			}
			default:
				throw ConnectionErrorFactory.CreateCallerException(1);
			}

			// These cases move against the direction by the shift plus the distance of the
			// parallel segment's midpoint from cleatPlane. The other case moves along the
			// direction by the shift alone. Both first bring the two upper faces onto the origin.
			if (cleatParam.PositionRelatedTo == PositionRelatedTo.ToPlate || (cleatParam.PositionRelatedTo == PositionRelatedTo.ToStiffener && isDirty))
			{
				GeomOperation.GetPointOnSegment(alongSegment, 0.5, ref alongMiddle);
				double middleDistance = GeomOperation.GetDistance(cleatPlane, alongMiddle);
				WM.Vector3D shift = (direction * -1.0) * (shiftDistance + middleDistance);
				point = GeomOperation.ToMediaPoint(cleat.StartPoint);
				Plane3D firstFace = PickUpperFacePlane(plate, ref point);
				Plane3D secondFace = PickUpperFacePlane(plate2, ref point);
				// Each offset is the vector from a face to the origin along that face's normal.
				// The two are added so that both cleat plates meet the origin.
				point = GeomOperation.Intersect(firstFace, origin, firstFace.NormalVector);
				WM.Vector3D firstOffset = origin - point;
				point = GeomOperation.Intersect(secondFace, origin, secondFace.NormalVector);
				WM.Vector3D secondOffset = origin - point;
				WM.Vector3D translation = firstOffset + secondOffset + shift;
				cleat.Translate(translation);
			}
			else
			{
				WM.Vector3D shift = direction * shiftDistance;
				point = GeomOperation.ToMediaPoint(cleat.StartPoint);
				Plane3D firstFace = PickUpperFacePlane(plate, ref point);
				Plane3D secondFace = PickUpperFacePlane(plate2, ref point);
				point = GeomOperation.Intersect(firstFace, origin, firstFace.NormalVector);
				WM.Vector3D firstOffset = origin - point;
				point = GeomOperation.Intersect(secondFace, origin, secondFace.NormalVector);
				WM.Vector3D secondOffset = origin - point;
				WM.Vector3D translation = firstOffset + secondOffset + shift;
				cleat.Translate(translation);
			}

			// After an update, any cleat plate parallel to the main plate that is not in contact
			// is moved by its own thickness. Contact means the mid-planes are half the summed
			// thicknesses apart, for example 11 for plates of 10 and 12.
			if (isUpdateRequired)
			{
				WM.Vector3D offsetDirection = mainPlate.Plane.NormalVector;
				offsetDirection.Normalize();
				foreach (IPlate cleatPlate in cleat.Geometry.Plates)
				{
					if (GeometryTools.IsEqual(Math.Abs(WM.Vector3D.DotProduct(mainPlate.Plane.NormalVector, cleatPlate.Plane.NormalVector)), 1.0, 0.001))
					{
						WM.Point3D platePoint = cleatPlate.Plane.PointOnPlane;
						double distance = Math.Abs(GeomOperation.GetDistanceToPlane(mainPlate.Plane, ref platePoint));
						double contactDistance = (cleatPlate.Thickness + mainPlate.Thickness) * 0.5;
						if (!GeometryTools.IsEqual(distance, contactDistance, 1E-05))
						{
							switch (positionCode)
							{
							case PositionCode.LeftSide:
								offsetDirection = offsetDirection * cleatPlate.Thickness;
								break;
							case PositionCode.RightSide:
								offsetDirection = offsetDirection * (cleatPlate.Thickness * -1.0);
								break;
							default:
								throw ConnectionErrorFactory.CreateCallerException(1);
							}
							cleat.Translate(offsetDirection);
						}
					}
				}
			}
			// Centring moves each parallel cleat plate by twice its signed distance to the main
			// plate, which mirrors it through the plate. For example, a distance of 11 moves it
			// 22.
			if (cleatParam.IsCentered && positionCode != PositionCode.BothSides)
			{
				WM.Vector3D offsetDirection = mainPlate.Plane.NormalVector;
				offsetDirection.Normalize();
				foreach (IPlate cleatPlate in cleat.Geometry.Plates)
				{
					if (GeometryTools.IsEqual(Math.Abs(WM.Vector3D.DotProduct(mainPlate.Plane.NormalVector, cleatPlate.Plane.NormalVector)), 1.0, 0.001))
					{
						WM.Point3D platePoint = cleatPlate.Plane.PointOnPlane;
						double distance = GeomOperation.GetDistanceToPlane(mainPlate.Plane, ref platePoint);
						offsetDirection = offsetDirection * (distance * -2.0);
						cleat.Translate(offsetDirection);
					}
				}
			}
			// The shape is refreshed once, after all translations have been applied.
			cleat.Shape.Update();
			CleatBeamPlates result = null;
			// When reversed, the link roles swap: the second cleat plate pairs with the main plate
			// and the first with the stiffener.
			if (isReversed)
			{
				result = new CleatBeamPlates
				{
					Beam = cleat
				};
				result.MainLink = new CleatPlateLink
				{
					CleatPlate = plate2,
					Plate = mainPlate
				};
				result.SecondLink = new CleatPlateLink
				{
					CleatPlate = plate,
					Plate = baseStiffener
				};
			}
			else
			{
				result = new CleatBeamPlates
				{
					Beam = cleat
				};
				result.MainLink = new CleatPlateLink
				{
					CleatPlate = plate,
					Plate = mainPlate
				};
				result.SecondLink = new CleatPlateLink
				{
					CleatPlate = plate2,
					Plate = baseStiffener
				};
			}
			return result;
		}
	}
}
