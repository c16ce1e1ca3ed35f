/*
 * Builds a splice between two connected beams and the plate that joins them, and returns the plate
 * that carries the splice. Execute follows one of two routes. With an existing reference plate it
 * finds an origin on that plate. Otherwise it cuts the beams and builds a new rectangular plate
 * through CreateSplicePlate. Both routes fill a local frame (transform) and an offset vector
 * (direction). The bolted route then places one fastener grid, plus a second for coplanar plates
 * on the far side found by CreateSplicesOtherSide. The welded route turns the collected edge
 * segments into welds. CollectEdgeSegments and GetPerpendicularFoot pick those weld edges from an
 * overlap polygon, and MoveDist and CutBeam handle the offsets and cuts.
 */
using GALVENO;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.Connections.Wrapper;
using SyneLin.OpenModel.Parameters;
using Singletons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Point = System.Windows.Point;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Rect = System.Windows.Rect;
using Vector = System.Windows.Vector;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
	/// <summary>
	/// Command that wraps Execute so it can be run through the connection command base with an
	/// untyped parameter.
	/// </summary>
	[Guid("57EC3F76-1C83-492E-B5B4-26973F28EFE8")]
	public sealed class CreateSpliceCommand : ConnectionCommandBase
	{
		public CreateSpliceCommand()
		{
		}

		/// <summary>
		/// Executes the specified command
		/// </summary>
		public override object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			// Hands straight to the static Execute, so the command result is the array of plates
			// that Execute returns.
			return CreateSpliceCommand.Execute(context, param, model);
		}

		/// <summary>
		/// 创建两个构件之间的拼接板
		/// </summary>
		public static IPlate[] Execute(IScriptExecutionContext context, object param, IConnectionModel model)
		{
			//传入的拼接参数
			ISpliceParam spliceParam = param as ISpliceParam;
			//参数不是拼接类型，抛出一个错误
			if (spliceParam == null)
			{
				throw new Exception("Invalid input.");
			}

			IConnectedBeam connectedBeam = spliceParam.ConnectedBeamA;  //代表某一要拼接的截面
			IConnectedBeam connectedBeam2 = spliceParam.ConnectedBeamB;  //代表另外要拼接的截面

			// A negative thickness throws. A non-zero thickness is halved, because it is split
			// between the two sides of the splice: 10 becomes 5, which later shifts each cut plane
			// and each fastener grid by 5.
			double thickness = spliceParam.Thickness;
			if (thickness.IsLesser(0.0, 1E-10))
			{
				throw new Exception("Thickness can't be 0!");
			}
			if (!thickness.IsZero(1E-09))
			{
				// A non-zero thickness needs beam A to be a member that can be cut, so a plate in
				// that role is rejected here.
				if (connectedBeam.IsPlate())
				{
					throw new Exception("One of connected beam is invalid or can't be moved");
				}
				thickness *= 0.5;
			}
			// Both beams are checked together before any geometry is read, so passing the same
			// beam twice fails early.
			ConnectedBeamTools.ValidateUniqueBeams(new IConnectedBeam[]
			{
				connectedBeam,
				spliceParam.ConnectedBeamB
			});

			IPlate connectedPlate = spliceParam.ConnectedPlate as IPlate;
			// With no connected plate, the error text depends on whether any connected beam is a
			// real member: if every one is a non-member or deck beam, the member message is
			// thrown.
			if (connectedPlate == null)
			{
				if (model.Connection.GetAllConnectedBeams().All((IConnectedBeam x) => x.IsNotMember() || x.IsDeckBeam()))
				{
					throw new Exception("One of connected objects has to be member");
				}
				throw new Exception("One of connected objects has to be plate");
			}

			IPlate plate;
			// list always holds the splice plate first; later steps use list.Skip(1) to reach only
			// the extra plates that share its fasteners.
			List<IPlate> list = new List<IPlate>();
			Point3D ptOtherSide;
			Matrix44 transform;
			List<ILineSegment3D> list2 = new List<ILineSegment3D>();  //拼接板上要焊接的轮廓段
			List<ILineSegment3D> list3 = new List<ILineSegment3D>();  //被连接板上要焊接的轮廓段
			// Offset between the two faces of the splice, used to translate weld lines; it is
			// negated between the two weld passes.
			Vector3D direction = default(Vector3D);

			if (spliceParam.ConnectedToType == ConnectedToType.ExistingPlate)  //若连接对象为已有的板
			{
				// Existing-plate route: no new plate is made, and ReferencePart itself becomes the
				// splice plate.
				plate = spliceParam.ReferencePart as IPlate;
				if (plate == null)
				{
					throw new Exception("Invalid input.");
				}
				list.Add(plate);
				IEnumerable<IFastenerGrid> enumerable = model.GetConnectedFasteners(plate);
				// Collects other splice-type plates already bolted through the reference plate's
				// fastener grids, without repeats, so new bolts pass through all of them.
				IEnumerable<IPlate> first = enumerable?
					.SelectMany((IFastenerGrid x) => x.AllFasteners().Where((IConnectorGridPart p) => p.Plate.ConnectionType() == ConnectionPartType.Splice))
					.Select((IConnectorGridPart p) => p.Plate)
					.Distinct();
				if (first?.Any() == true)
				{
					list.AddRange(first);
				}
				SpliceParamWrp paramWrp = plate.ParamWrp() as SpliceParamWrp;
				// For a visible bolted reference plate with bolts, the new parameters take over
				// its bolt assembly or, when it has no fastening, its anchor type, so both sets of
				// bolts match.
				if (plate.ConnectionType() == ConnectionPartType.Bolted && spliceParam.ConnectionVisibility)
				{
					if (paramWrp.FastenType == FastenType.Bolt)
					{
						SpliceParamWrp spliceParamWrp = spliceParam as SpliceParamWrp;
						if (spliceParamWrp?.FasteningParams != null && paramWrp.FasteningParams != null)
						{
							if (paramWrp.Fastening != null)
							{
								FasteningParamWrp fastening = spliceParamWrp.Fastening as FasteningParamWrp;
								FasteningParamWrp sourceFastening = paramWrp.Fastening as FasteningParamWrp;
								fastening.BoltAssembly = sourceFastening.BoltAssembly;
							}
							else
							{
								AnchoringParamWrp anchoring = spliceParamWrp.Anchoring as AnchoringParamWrp;
								AnchoringParamWrp sourceAnchoring = paramWrp.Anchoring as AnchoringParamWrp;
								anchoring.AnchorType = sourceAnchoring.AnchorType;
							}
						}
						else
						{
							throw new Exception("Invalid input.");
						}
					}
				}

				StraightLine axis = connectedBeam.Axis3D;
				if (connectedBeam.IsPlate())
				{
					throw new Exception("Error input.");
				}
				Plane3D plane3D = connectedBeam.GetPlane(axis.Point);
				// First() throws if beam A has no supported edge on the connected plate, so that
				// edge is a precondition of this route.
				SupportedEdge supportedEdge = connectedBeam.SupportedEdges.Where((SupportedEdge x) => x.Plate.Id == connectedPlate.Id).First();
				IPolyLine3D outline = connectedPlate.Geometry.Outline;
				int edgeIndex = outline.GetSegmentIndex(supportedEdge.Segment);
				Point3D point3D = supportedEdge.Segment.StartPoint.ToMediaPoint();
				Vector3D vector3D = supportedEdge.Segment.EndPoint.ToMediaPoint() - point3D;
				double num = vector3D.Length;
				vector3D.Normalize();
				// The default origin is the midpoint of the supported edge. For an edge from
				// (0,0,0) to (0,0,400), num is 400 and the point sits at (0,0,200); a bolted
				// RightSide splice moves it to the start and a LeftSide splice to the end.
				Point3D point3D2 = point3D + 0.5 * num * vector3D;
				if (spliceParam.ConnectionType == ConnectionType.Bolted)
				{
					if (spliceParam.PlateAlignment.Position == PositionCode.RightSide)
					{
						point3D2 = point3D;
					}
					else if (spliceParam.PlateAlignment.Position == PositionCode.LeftSide)
					{
						point3D2 = point3D + num * vector3D;
					}
				}
				// The segment after the supported edge gives the width direction. The index wraps
				// around the outline, so the last edge's next segment is segment 0.
				ISegment3D segment3D = outline[edgeIndex >= outline.Count - 1 ? 0 : edgeIndex + 1];
				Vector3D vector3D2 = segment3D.EndPoint.ToMediaPoint() - segment3D.StartPoint.ToMediaPoint();
				vector3D2.Normalize();

				// Projects the edge point along the width direction onto the beam's end plane,
				// then drops it onto the reference plate's local Z=0 plane. The gap between the
				// two points becomes the weld offset.
				Point3D point = plane3D.GetIntersection(point3D2, vector3D2);
				Point3D localPoint = plate.LCS.TransformToLocal(point);
				localPoint.Z = 0.0;
				ptOtherSide = plate.LCS.TransformToGlobal(localPoint);
				direction = point - ptOtherSide;
				// The frame uses the width direction and the edge direction as its axes, placed at
				// the reference plate origin; for bolts its Y axis is turned to match the first
				// existing fastener grid when one exists.
				transform = new Matrix44(vector3D2.ToCIVector(), vector3D.ToCIVector(), plate.LCS.Origin);
				if (spliceParam.ConnectionType == ConnectionType.Bolted)
				{
					IFastenerGrid fastenerGrid = enumerable?.FirstOrDefault();
					GALVENO.Geometry3D.Vector3D? gridAxis = fastenerGrid?.LCS.AxisY.Normalize();
					if (gridAxis.HasValue)
					{
						transform.AlignAxisY(gridAxis.Value);
					}
				}
				if (spliceParam.Fastener.UniqueType == UniqueType.TopOfSteel)
				{
					// TopOfSteel moves the origin along the plate's local Y axis by half the
					// bounding-box height minus the signed distance from the plate's location to
					// the plane through the box centre. This puts the origin on the plate's top
					// edge.
					BoundingBox3D boundingBox = plate.BoundingBox;
					double height = boundingBox.Height;
					Point3D center = boundingBox.LowerPoint.Add(boundingBox.UpperPoint).Multiply(0.5).ToMediaPoint();
					center = plate.LCS.TransformToGlobal(center);
					double distance = new Plane3D(center, plate.LCS.AxisY.ToMediaVector()).GetSignedDistance(plate.LCS.Location);
					Point3D origin = plate.LCS.Location.ToIPoint3D().ToMediaPoint();
					Vector3D shift = plate.LCS.AxisY.ToMediaVector() * (height / 2.0 - distance);
					origin = origin + shift;
					transform.SetOrigin(origin);
				}
				else
				{
					transform.SetOrigin(ptOtherSide);
				}

				if (spliceParam.ConnectionType == ConnectionType.Welded)
				{
					// Welds go along the edges of the first overlap region between the reference
					// and connected plates, except the edge whose line lies nearest the splice
					// origin.
					IPolygon2D polygon = new IPlate[] { plate, connectedPlate }.GetOverlapRegions().First();
					polygon.Simplify();
					PolyLine3D plateOutline = new PolyLine3D(plate.Geometry.Outline);
					IPolyLine2D plateOutline2D = plate.LCS.ConvertTo2D(plateOutline);
					PolyLine3D connectedOutline = new PolyLine3D(outline);
					IPolyLine2D connectedOutline2D = plate.LCS.ConvertTo2D(connectedOutline);
					Point3D localOrigin = plate.LCS.TransformToLocal(ptOtherSide);
					HashSet<int> indices = new HashSet<int>();
					int closestIndex = 0;
					double minDistance = double.MaxValue;
					// For each polygon edge from index 1, the line equation a·x + b·y + c = 0 is
					// built from its unit normal (a, b) = (dy, −dx). The origin's distance to that
					// line is |a·x + b·y + c|, because the normal has unit length. Edges of zero
					// length are skipped when searching for the nearest edge but still kept in
					// indices.
					for (int i = 1; i < polygon.Count; i++)
					{
						Point start = polygon.PointAtSegment(i - 1);
						Vector edgeDirection = polygon.PointAtSegment(i) - start;
						edgeDirection.Normalize();
						double a = edgeDirection.Y;
						double b = -edgeDirection.X;
						if (!a.IsZero(1E-09) || !b.IsZero(1E-09))
						{
							double c = -(a * start.X + b * start.Y);
							double dist = Math.Abs(a * localOrigin.X + b * localOrigin.Y + c) / Math.Sqrt(a * a + b * b);
							if (dist.IsLesser(minDistance, 1E-10))
							{
								minDistance = dist;
								closestIndex = i;
							}
						}
						indices.Add(i);
					}
					// A closestIndex of 0 means no edge was measured, so nothing is removed and
					// every edge stays a weld candidate.
					if (closestIndex != 0)
					{
						indices.Remove(closestIndex);
					}
					// Both calls share and change the same index set, so edges matched on the
					// reference plate outline are no longer offered to the connected plate
					// outline.
					CreateSpliceCommand.CollectEdgeSegments(polygon, indices, plateOutline2D, plate.Geometry.Outline, ref list2);
					CreateSpliceCommand.CollectEdgeSegments(polygon, indices, connectedOutline2D, outline, ref list3);
				}
			}
			else
			{
				// New-plate route: the splice point is where beam A's axis meets its own end
				// plane.
				StraightLine axis = connectedBeam.Axis3D;
				Plane3D plane = connectedBeam.GetPlane(axis.Point);
				Point3D center = plane.IntersectLine(ref axis);
				IPolyLine3D outline = connectedPlate.Geometry.Outline;
				Vector3D lengthDir, widthDir;
				Point3D edgeStart, edgeMiddle, plateCenter;
				double edgeLength;
				ISegment3D prevSegment, nextSegment;
				if (connectedBeam2 != null)
				{
					StraightLine axis2 = connectedBeam2.Axis3D;
					double cosAngle = Math.Abs(Vector3D.DotProduct(axis.Direction, axis2.Direction));
					bool cutBoth = false;
					// Parallel axes (|cos| = 1) mean the beams are in line. If their end planes
					// are 10 apart, each plane moves 5 along its own axis so the two meet in the
					// middle, and both beams are then cut at their planes.
					if (cosAngle.IsEqual(1.0, 1E-10))
					{
						Plane3D plane2 = connectedBeam2.GetPlane(axis2.Point);
						Point3D center2 = plane2.IntersectLine(ref axis2);
						double gap = Math.Abs(plane2.GetDistance(ref center));
						if (!gap.IsZero(1E-09))
						{
							cutBoth = true;
							double halfGap = gap * 0.5;
							center = center + axis.Direction * halfGap;
							plane.PointOnPlane = center;
							center2 = center2 + axis2.Direction * halfGap;
							plane2.PointOnPlane = center2;
						}
						CreateSpliceCommand.CutBeam(context, model, connectedBeam, plane, thickness, cutBoth);
						CreateSpliceCommand.CutBeam(context, model, connectedBeam2, plane2, thickness, cutBoth);
					}
					else if (!connectedBeam.IsPlate())
					{
						cutBoth = true;
						CreateSpliceCommand.CutBeam(context, model, connectedBeam, plane, spliceParam.Thickness, cutBoth);
						thickness = 0.0;
						plane = connectedBeam.GetPlane(axis.Point);
					}
				}
				if (!connectedBeam.IsPlate())
				{
					ISegment3D edgeSegment = null;
					// Without supported edges, segment 2 of the connected plate outline is used as
					// the splice edge.
					int edgeIndex = 2;
					if (connectedBeam.SupportedEdges != null)
					{
						SupportedEdge supportedEdge = connectedBeam.SupportedEdges.Where((SupportedEdge x) => x.Plate.Id == connectedPlate.Id).First();
						edgeSegment = supportedEdge.Segment;
						edgeIndex = outline.GetSegmentIndex(supportedEdge.Segment);
						edgeStart = supportedEdge.Segment.StartPoint.ToMediaPoint();
					}
					else
					{
						edgeSegment = outline[edgeIndex];
						edgeStart = edgeSegment.StartPoint.ToMediaPoint();
					}
					lengthDir = edgeSegment.EndPoint.ToMediaPoint() - edgeStart;
					edgeLength = lengthDir.Length;
					lengthDir.Normalize();
					edgeMiddle = edgeStart + 0.5 * edgeLength * lengthDir;
					// Neighbouring segment indices wrap around the closed outline: the next of the
					// last index is 0, and the previous of index 0 is the last index.
					int nextIndex = edgeIndex >= outline.Count - 1 ? 0 : edgeIndex + 1;
					nextSegment = outline[nextIndex];
					int prevIndex = edgeIndex <= 0 ? outline.Count - 1 : edgeIndex - 1;
					prevSegment = outline[prevIndex];
					// The width direction runs from the next segment's end back to its start, away
					// from the splice edge; the plate centre is where that line from the edge
					// midpoint meets the cut plane.
					widthDir = nextSegment.StartPoint.ToMediaPoint() - nextSegment.EndPoint.ToMediaPoint();
					widthDir.Normalize();
					plateCenter = plane.GetIntersection(edgeMiddle, widthDir);
				}
				else
				{
					// When beam A is a plate, outline segments 0, 1 and 3 are read by fixed
					// position, so its outline needs at least four segments. The centre sits half
					// the beam width in from the middle of segment 0.
					center = connectedBeam.ConnectionPoint.ToMediaPoint();
					ISegment3D firstSegment = outline[0];
					edgeStart = firstSegment.StartPoint.ToMediaPoint();
					lengthDir = firstSegment.EndPoint.ToMediaPoint() - firstSegment.StartPoint.ToMediaPoint();
					edgeLength = lengthDir.Length;
					lengthDir.Normalize();
					edgeMiddle = edgeStart + 0.5 * edgeLength * lengthDir;
					ISegment3D secondSegment = outline[1];
					widthDir = secondSegment.StartPoint.ToMediaPoint() - secondSegment.EndPoint.ToMediaPoint();
					widthDir.Normalize();
					plateCenter = edgeMiddle + 0.5 * ((IBeamProperties)connectedBeam.ParamWrp()).Width * widthDir;
					prevSegment = outline[3];
					nextSegment = outline[1];
				}
				// A positive bolt row or column distance makes the splice plate longer on that
				// side, so the matching neighbouring edge of the connected plate is welded in
				// place of the splice plate edge that CreateSplicePlate then leaves out.
				if (spliceParam.BoltRowDist.IsGreater(0.0, 1E-10))
				{
					list3.Add(nextSegment as ILineSegment3D);
				}
				if (spliceParam.BoltColumnDist.IsGreater(0.0, 1E-10))
				{
					list3.Add(prevSegment as ILineSegment3D);
				}
				Point3D topPoint = connectedPlate.TopPlane.GetIntersection(center, connectedPlate.TopPlane.Normal);
				Vector3D sideDir = topPoint - center;
				sideDir.Normalize();
				// The side direction points from the splice point toward the connected plate's top
				// face, or away from it for the lower side.
				if (spliceParam.ReferenceSide == PlateSideCode.LowerSide)
				{
					sideDir.Negate();
				}
				// A zero splice thickness falls back to the connected plate's thickness. The plate
				// centre then moves by half of both thicknesses (10 and 12 give 11), so the two
				// plates touch face to face.
				double plateThickness = spliceParam.SplicePlateThickness.IsZero(1E-09) ? connectedPlate.Thickness() : spliceParam.SplicePlateThickness;
				ptOtherSide = plateCenter + 0.5 * (plateThickness + connectedPlate.Thickness()) * sideDir;
				direction = plateCenter - ptOtherSide;
				if (spliceParam.ConnectedPlatePosition == PositionRelatedTo.Center)
				{
					// For a centred plate, the origin slides along the edge by half the member
					// height minus half the bolt group or flange height, plus the user offset. For
					// example, 300, 100 and 0 give a shift of 100.
					double memberHeight = connectedPlate.ConnectionType() == ConnectionPartType.Member ? connectedBeam.CrossSection.Height : connectedPlate.BoundingBox.Height;
					Vector3D offset;
					if (spliceParam.ConnectionType == ConnectionType.Bolted)
					{
						ValueTuple<double, double> size = spliceParam.Fastener.DetermineWidthHeight();
						double fastenerHeight = size.Item2;
						offset = lengthDir * (memberHeight / 2.0 - fastenerHeight / 2.0 + spliceParam.Offset);
					}
					else
					{
						offset = lengthDir * (memberHeight / 2.0 - spliceParam.FlangeHeight / 2.0 + spliceParam.Offset);
					}
					IPoint3D movedPoint = ptOtherSide.ToIPoint3D();
					movedPoint.Add(ref offset);
					ptOtherSide = movedPoint.ToMediaPoint();
				}
				// Along with the plate, list2 receives the splice plate edges that are to be
				// welded.
				plate = CreateSpliceCommand.CreateSplicePlate(context, model, spliceParam, connectedPlate, ref lengthDir, ref widthDir, edgeLength, plateThickness, thickness, ref ptOtherSide, ref list2);
				list.Add(plate);
				if (spliceParam.GenerateConnectionPlates)
				{
					list.AddRange(PlateGenerator.BuildConnectionPlates(context, model, connectedBeam, connectedPlate, plate, spliceParam.ConnectionPlatesWidth, spliceParam.ConnectionPlatesLength, 0.0, 0.0));
				}
				// The fastener frame reverses the new plate's X axis. For a centred bolted plate
				// it also flips Z, moves half the plate height along the new X, and turns a
				// half-turn about Z and then about X.
				transform = new Matrix44(-1.0 * plate.LCS.AxisX, plate.LCS.AxisY, plate.LCS.Origin);
				Point3D transformOrigin = ptOtherSide.ToCIPoint().ToMediaPoint();
				if (spliceParam.ConnectionType == ConnectionType.Bolted)
				{
					if (spliceParam.ConnectedPlatePosition == PositionRelatedTo.Center)
					{
						double plateHeight = plate.BoundingBox.Height;
						transform.AxisZ = transform.AxisZ * -1.0;
						transformOrigin = transformOrigin + (plateHeight / 2.0) * transform.AxisX.ToMediaVector();
						transform.Rotate(3.141592653589793, transform.AxisZ);
						transform.Rotate(3.141592653589793, transform.AxisX);
					}
					// Left or right alignment moves the frame origin by half the edge length along
					// the edge, from the middle to one end.
					if (spliceParam.PlateAlignment.Position == PositionCode.LeftSide)
					{
						transformOrigin = transformOrigin - 0.5 * edgeLength * lengthDir;
					}
					else if (spliceParam.PlateAlignment.Position == PositionCode.RightSide)
					{
						transformOrigin = transformOrigin + 0.5 * edgeLength * lengthDir;
					}
				}
				transform.SetOrigin(transformOrigin);
			}

			if (spliceParam.ConnectionType == ConnectionType.Bolted)
			{
				// The grid connects, in this order, the splice plate, the connected plate and the
				// remaining plates in list.
				List<IPlate> plates = new List<IPlate>();
				plates.Add(plate);
				plates.Add(connectedPlate);
				plates.AddRange(list.Skip(1));
				transform = FastenerGridAlignment.AlignTransformation(spliceParam.Fastener, Fastener.Bolt, plates, plate, transform) as Matrix44;
				// A non-default fastener position moves the aligned origin by the difference
				// between that position's reference point and the default one.
				if (spliceParam.Fastener.Position != default(PositionRelatedTo))
				{
					IPoint3D referencePoint = FastenerGridAlignment.GetReferencePoint(spliceParam.Fastener.Position, spliceParam.ConnectedBeamA, plate);
					IPoint3D defaultPoint = FastenerGridAlignment.GetReferencePoint(default(PositionRelatedTo), spliceParam.ConnectedBeamA, plate);
					transform.Origin = transform.Origin.Add(referencePoint.Subtract(defaultPoint));
				}
				Matrix44 gridTransform = transform.Clone();
				// The grid is pushed along its own Z axis by the half gap; the clone keeps
				// transform unchanged for the far-side grid below.
				gridTransform = CreateSpliceCommand.MoveDist(gridTransform, thickness);
				ConnectorGridParam param2 = plates.GetFastenerGridParam(spliceParam.Fastener);
				// Several plates in list need the tile-based grid builder; a lone plate gets a
				// single grid.
				if (list.HasMoreThanOneItem<IPlate>())
				{
					IEnumerable<Point> tileControPoints = ConnectionFactory.GetTileControPoints(spliceParam.Fastener, default(Rect));
					ConnectionFactory.CreateFastenerGrids(context, model, gridTransform, plates, spliceParam.Fastener, tileControPoints);
				}
				else
				{
					model.Factory.CreateFastenerGrid(context, param2, gridTransform, Fastener.Bolt, default(Rect));
				}
				// Plates beyond beam B in the plane of the connected plate get a second, mirrored
				// grid together with the splice plate.
				IEnumerable<IPlate> enumerable2 = CreateSpliceCommand.CreateSplicesOtherSide(connectedBeam2, connectedPlate);
				if (enumerable2 != null && enumerable2.Any())
				{
					List<IPlate> list5 = new List<IPlate>();
					list5.Add(plate);
					plates = list5;
					plates.AddRange(enumerable2);
					plates.AddRange(list.Skip(1));
					Matrix44 matrix = transform.Clone();
					// The mirrored frame turns a half-turn about X and reverses Y for a centred
					// plate; otherwise it only reverses Z. It then gets the same half-gap shift.
					if (spliceParam.ConnectedPlatePosition == PositionRelatedTo.Center)
					{
						matrix.Rotate(3.141592653589793, transform.AxisX);
						matrix.AxisY = matrix.AxisY * -1.0;
					}
					else
					{
						matrix.AxisZ = matrix.AxisZ * -1.0;
					}
					matrix = CreateSpliceCommand.MoveDist(matrix, thickness);
					param2 = plates.GetFastenerGridParam(spliceParam.Fastener);
					if (list.HasMoreThanOneItem<IPlate>() || enumerable2.HasMoreThanOneItem<IPlate>())
					{
						IEnumerable<Point> tileControPoints2 = ConnectionFactory.GetTileControPoints(spliceParam.Fastener, default(Rect));
						ConnectionFactory.CreateFastenerGrids(context, model, matrix, plates, spliceParam.Fastener, tileControPoints2);
					}
					else
					{
						model.Factory.CreateFastenerGrid(context, param2, matrix, Fastener.Bolt, default(Rect));
					}
				}
			}
			else if (spliceParam.ConnectionType == ConnectionType.Welded)  //若为焊接连接
			{
				// Splice plate edges are welded from the connected plate to the splice plate. An
				// edge that runs mostly along local X takes the Part1 fillet weld, otherwise
				// Part2. A weld type of None skips that edge.
				foreach (ILineSegment3D lineSegment3D in list2)
				{
					IWeld weld = null;
					Vector3D a = plate.LCS.ToLocal(lineSegment3D.StartPoint).ToMediaPoint() - plate.LCS.ToLocal(lineSegment3D.EndPoint).ToMediaPoint();
					if (Math.Abs(a.X) > Math.Abs(a.Y))
					{
						if (spliceParam.Part1FilletWeld.WeldType == WeldTypeCode.None)
						{
							continue;
						}
						weld = model.Factory.CreateWeld(context, connectedPlate, plate, spliceParam.Part1FilletWeld);
					}
					else
					{
						if (spliceParam.Part2FilletWeld.WeldType == WeldTypeCode.None)
						{
							continue;
						}
						weld = model.Factory.CreateWeld(context, connectedPlate, plate, spliceParam.Part2FilletWeld);
					}
					WeldGeometry weldGeometry = new WeldGeometry();
					PolyLine3D polyLine3D = new PolyLine3D();
					polyLine3D.Add(lineSegment3D);
					PolyLine3D polyLine3D2 = new PolyLine3D(polyLine3D);
					// The weld's global part is the edge itself, and its local part is the edge
					// moved by the face offset.
					polyLine3D2.Translate(direction);
					weldGeometry.LocalPart = polyLine3D2;
					weldGeometry.GlobalPart = polyLine3D;
					weld.AddGeometry(weldGeometry);
				}
				// The offset is reversed for edges on the connected plate, and the two plates swap
				// roles in CreateWeld.
				direction.Negate();
				foreach (ILineSegment3D lineSegment3D in list3)
				{
					IWeld weld = null;
					Vector3D a = plate.LCS.ToLocal(lineSegment3D.StartPoint).ToMediaPoint() - plate.LCS.ToLocal(lineSegment3D.EndPoint).ToMediaPoint();
					if (Math.Abs(a.X) > Math.Abs(a.Y))
					{
						if (spliceParam.Part1FilletWeld.WeldType == WeldTypeCode.None)
						{
							continue;
						}
						weld = model.Factory.CreateWeld(context, plate, connectedPlate, spliceParam.Part1FilletWeld);
					}
					else
					{
						if (spliceParam.Part2FilletWeld.WeldType == WeldTypeCode.None)
						{
							continue;
						}
						weld = model.Factory.CreateWeld(context, plate, connectedPlate, spliceParam.Part2FilletWeld);
					}
					WeldGeometry weldGeometry = new WeldGeometry();
					PolyLine3D polyLine3D = new PolyLine3D();
					polyLine3D.Add(lineSegment3D);
					PolyLine3D polyLine3D2 = new PolyLine3D(polyLine3D);
					polyLine3D2.Translate(direction);
					weldGeometry.LocalPart = polyLine3D2;
					weldGeometry.GlobalPart = polyLine3D;
					weld.AddGeometry(weldGeometry);
				}
			}
			// Only a newly built splice (no reference part) moves its fasteners below and gets a
			// position on the system plane; a reused reference plate is left as it is.
			if (spliceParam.ReferencePart == null)
			{
				list.ForEach(delegate (IPlate x)
				{
					PlateExtensions.MoveAllFastenersBelow(x);
				});
				PlateExtensions.CreatePositionOnSystemPlane(list, null);
			}
			return new IPlate[]
			{
				plate
			};
		}

		/// <summary>
		/// 查找另一侧与主板厚度相同且共面的板
		/// </summary>
		private static IEnumerable<IPlate> CreateSplicesOtherSide(IConnectedBeam otherConnBeam, IPlate mainPlate)
		{
			// Returns null when there is no second beam, or when it is not at a supported edge
			// along the main plate's normal. Otherwise it returns plates that match the main
			// plate's thickness within 0.002 and whose middle planes lie within 0.001 of its
			// middle plane.
			if (otherConnBeam == null)  //另一个连接的梁为空时返回空值
			{
				return null;
			}
			List<IPlate> list;
			if (!otherConnBeam.IsAtSupportedEdge(mainPlate.MiddlePlane.Normal, out list, 1.7453292519057202E-05))
			{
				return null;
			}
			Point3D anchorPoint = mainPlate.MiddlePlane.PointOnPlane;
			return list.Where((IPlate p) => p.Thickness().IsEqual(mainPlate.Thickness(), 0.002)
				&& p.MiddlePlane.GetDistance(ref anchorPoint).IsZero(0.001));
		}

		/// <summary>
		/// For each 2D outline segment, in step with the 3D outline by index, looks for an index
		/// whose polygon vertices at index and index−1 both lie on that segment's line (offset
		/// under 1E-06). A match adds the 3D segment once, and the index is removed from the shared
		/// set, so each polygon edge claims at most one outline segment.
		/// </summary>
		private static void CollectEdgeSegments(IPolygon2D polygon, HashSet<int> indices, IPolyLine2D polyLine2D, IPolyLine3D polyLine3D, ref List<ILineSegment3D> segments)
		{
			int num = 0;
			while (num < polyLine2D.Segments.Count)
			{
				LineSegment2D lineSegment2D = (LineSegment2D)polyLine2D.Segments[num];
				ILineSegment3D lineSegment3D = polyLine3D[num] as ILineSegment3D;
				IdaComPoint2D startPoint;
				if (num != 0)
				{
					// A segment's start is taken as the previous segment's end, or the polyline
					// start for segment 0.
					startPoint = polyLine2D.Segments[num - 1].EndPoint;
				}
				else
				{
					startPoint = polyLine2D.StartPoint;
				}
				Point point = startPoint.ToPoint();
				Vector vector = lineSegment2D.EndPoint.ToPoint() - point;
				vector.Normalize();
				foreach (int index in indices)
				{
					Point vertex = polygon.PointAtSegment(index);
					Point foot = CreateSpliceCommand.GetPerpendicularFoot(ref point, ref vector, ref vertex);
					Vector offset = vertex - foot;
					if (offset.Length.IsZero(1E-06))
					{
						vertex = polygon.PointAtSegment(index - 1);
						foot = CreateSpliceCommand.GetPerpendicularFoot(ref point, ref vector, ref vertex);
						offset = vertex - foot;
						if (offset.Length.IsZero(1E-06))
						{
							segments.Add(lineSegment3D);
							indices.Remove(index);
							// The loop stops right after the removal, so the set is not enumerated
							// again after it has changed.
							break;
						}
					}
				}
				num++;
			}
		}

		/// <summary>
		/// Moves the origin point along the unit Z axis by distance and writes it back as the
		/// origin. Callers pass clones when the original frame must stay unchanged.
		/// </summary>
		private static Matrix44 MoveDist(Matrix44 matrix, double distance)
		{
			IPoint3D point3D = matrix.Origin.ToIPoint3D();
			IPoint3D point3D2 = point3D;
			GALVENO.Geometry3D.Vector3D axisZ = matrix.AxisZ;
			point3D2.Move(axisZ.Normalize(), distance);
			matrix.SetOrigin(point3D.ToMediaPoint());
			return matrix;
		}

		/// <summary>
		/// When cutAtPlane is set, the beam is first cut exactly at the plane. A parallel cut is
		/// then always run at the plane moved by distance through the command context, so the beam
		/// ends that far from the splice plane.
		/// </summary>
		private static void CutBeam(IScriptExecutionContext context, IConnectionModel model, IConnectedBeam connectedBeam, Plane3D cutPlane, double distance, bool cutAtPlane)
		{
			if (cutAtPlane)
			{
				CutCommand.CutByPlane(context, model, cutPlane, connectedBeam, 0.0, null, null, CutOrientation.Parallel, null, CutType.CutCreate);
			}
			cutPlane = cutPlane.MoveOpposite(distance);
			CutCommandParam param = new CutCommandParam
			{
				CutPlane = cutPlane,
				ToConnectedBeam = connectedBeam,
				Orientation = CutOrientation.Parallel,
				CutDistance = 0.0,
				FromSelectedSide = false,
				SplitRegion = false
			};
			context.ExecuteCommand(param, model);
		}

		/// <summary>
		/// Returns the foot of the perpendicular from point onto the line through linePoint with
		/// unit direction lineDirection. For a horizontal line it keeps point.X and takes
		/// linePoint.Y: a line through (0,0) along (1,0) and the point (3,4) give (3,0). Otherwise
		/// it steps along the line by the solved parameter.
		/// </summary>
		private static Point GetPerpendicularFoot(ref Point linePoint, ref Vector lineDirection, ref Point point)
		{
			Point item;
			if (lineDirection.Y.IsZero(1E-09))
			{
				double num = (linePoint.Y + point.X * lineDirection.Y / lineDirection.X - linePoint.X * lineDirection.Y / lineDirection.X - point.Y) / (lineDirection.X + lineDirection.Y * lineDirection.Y / lineDirection.X);
				Vector normal = new Vector(-lineDirection.Y, lineDirection.X);
				item = point + num * normal;
			}
			else
			{
				double num2 = -((linePoint.Y - point.Y + lineDirection.X * linePoint.X / lineDirection.Y - point.X * lineDirection.X / lineDirection.Y) / (lineDirection.Y + lineDirection.X * lineDirection.X / lineDirection.Y));
				item = linePoint + num2 * lineDirection;
			}
			return item;
		}

		/// <summary>
		/// Makes a bolted plate with the spliced plate's material, in a frame built from the width
		/// and length directions at origin. Its rectangular outline is the loop item3, item4, item,
		/// item2; the edges to weld are added to segments.
		/// </summary>
		private static IPlate CreateSplicePlate(IScriptExecutionContext context, IConnectionModel model, ISpliceParam spliceParam, IPlate connectedPlate, ref Vector3D lengthDir, ref Vector3D widthDir, double height, double plateThickness, double gap, ref Point3D origin, ref List<ILineSegment3D> segments)
		{
			Matrix44 transformation = new Matrix44(widthDir.ToCIVector(), lengthDir.ToCIVector());
			transformation.SetOrigin(origin);
			IMaterial material = PlateTools.GetMaterial(context, spliceParam.Material, connectedPlate);
			IPlate plate = model.Factory.CreatePlate(context);
			plate.SetParam(spliceParam);
			plate.SetMaterial(material);
			plate.SetConnectionType(ConnectionPartType.Bolted);
			plate.SetThickness(plateThickness);
			plate.SetTransformation(transformation);
			IPolyLine3D borderPolyLine = plate.Geometry.Outline;
			ILineSegment3D item, item2, item3, item4;
			// Both plate dimensions include the gap, so a zero gap leaves the given width and
			// height unchanged.
			double num = spliceParam.Width + gap;
			double num2 = spliceParam.Height + gap;
			IPoint3D corner, corner2, corner3, corner4;
			Point3D point3D, point3D2, point3D3, point3D4;
			double width;
			if (spliceParam.ConnectedPlatePosition == PositionRelatedTo.Center)
			{
				// A centred bolted plate is a rectangle centred on the origin in the plate's local
				// axes. It is as tall as the bolt group and twice the bolt group width plus gap
				// across.
				if (spliceParam.ConnectionType == ConnectionType.Bolted)
				{
					ValueTuple<double, double> valueTuple = spliceParam.Fastener.DetermineWidthHeight();
					width = valueTuple.Item1;
					height = valueTuple.Item2;
					width = 2.0 * (width + gap);
					IPoint3D local = new GALVENO.Geometry3D.Point3D(-width / 2.0, height / 2.0, 0.0);
					IPoint3D local2 = new GALVENO.Geometry3D.Point3D(-width / 2.0, -height / 2.0, 0.0);
					IPoint3D local3 = new GALVENO.Geometry3D.Point3D(width / 2.0, -height / 2.0, 0.0);
					IPoint3D local4 = new GALVENO.Geometry3D.Point3D(width / 2.0, height / 2.0, 0.0);
					corner = plate.LCS.ToGlobal(local);
					corner2 = plate.LCS.ToGlobal(local2);
					corner3 = plate.LCS.ToGlobal(local3);
					corner4 = plate.LCS.ToGlobal(local4);
				}
				else
				{
					// A centred welded plate is flange-height long along the edge. It starts num
					// back along the width direction and spans num plus num2 across.
					height = spliceParam.FlangeHeight;
					width = num + num2;
					point3D = origin + (height / 2.0) * lengthDir - num * widthDir;
					point3D2 = point3D - height * lengthDir;
					point3D3 = point3D2 + width * widthDir;
					point3D4 = point3D3 + height * lengthDir;
					corner = point3D.ToIPoint3D();
					corner2 = point3D2.ToIPoint3D();
					corner3 = point3D3.ToIPoint3D();
					corner4 = point3D4.ToIPoint3D();
				}
				item = new LineSegment3D(corner4, corner);
				item2 = new LineSegment3D(corner, corner2);
				item3 = new LineSegment3D(corner2, corner3);
				item4 = new LineSegment3D(corner3, corner4);
				segments.Add(item);
				segments.Add(item2);
				segments.Add(item3);
				segments.Add(item4);
			}
			else
			{
				width = num + num2;
				// An edge-aligned plate covers the edge length plus the bolt row distance before
				// it and the bolt column distance after it. For a 200 edge, a row distance of 20
				// and a column distance of 30, it starts 120 before the origin and spans 250.
				point3D = origin - (0.5 * height + spliceParam.BoltRowDist) * lengthDir - num * widthDir;
				point3D2 = point3D + width * widthDir;
				point3D3 = point3D2 + (height + spliceParam.BoltRowDist + spliceParam.BoltColumnDist) * lengthDir;
				point3D4 = point3D3 - width * widthDir;
				corner = point3D.AsIPoint3D();
				corner2 = point3D2.AsIPoint3D();
				corner3 = point3D3.AsIPoint3D();
				corner4 = point3D4.AsIPoint3D();
				item = new LineSegment3D(corner3, corner4);
				item2 = new LineSegment3D(corner4, corner);
				item3 = new LineSegment3D(corner, corner2);
				item4 = new LineSegment3D(corner2, corner3);
				// The end edges are welded only when no bolt distance extends the plate on that
				// side; the edge along the spliced edge is always welded, and the opposite edge
				// only when beam A is a plate.
				if (spliceParam.BoltColumnDist.IsLesserOrEqual(0.0, 1E-10))
				{
					segments.Add(item);
				}
				segments.Add(item2);
				if (spliceParam.BoltRowDist.IsLesserOrEqual(0.0, 1E-10))
				{
					segments.Add(item3);
				}
				if (spliceParam.ConnectedBeamA.IsPlate())
				{
					segments.Add(item4);
				}
			}
			borderPolyLine.Add(item3);
			borderPolyLine.Add(item4);
			borderPolyLine.Add(item);
			borderPolyLine.Add(item2);
			return plate;
		}
	}
}
