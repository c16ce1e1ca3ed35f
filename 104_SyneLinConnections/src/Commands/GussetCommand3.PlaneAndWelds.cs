/*
 * Builds gusset geometry for a connection. ComputeGussetPlane returns a plane for one plate and
 * two points, and CreateGussetWelds returns welds between two plates along chosen edge indices.
 * Both methods turn a plate's region into a local 2D outline using the plate's matrix, do their
 * tests in that frame, and then take 3D data from the plate or map results back through the
 * matrix. CreateGussetWelds runs a clip test for each edge and hands each accepted edge to
 * CreateGussetWeld, which builds one weld. The methods share no state apart from the clipper
 * reused inside a single CreateGussetWelds call.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using ClipperLib;
using SyneLin.Connections.Model;
using PrideZa.ConDesignProposer.Common;
using PrideZa.ConnectionBasicTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media.Media3D;

namespace SyneLin.Connections.Commands
{
	public sealed partial class GussetCommand3 : ConnectionCommandBase
	{
		/// <summary>
		/// Returns null when the 2D intersection query yields no segment. Otherwise it builds a
		/// plane through the intersection point, with a normal made from the hit segment's tangent
		/// and a value read from localOrigin, then mapped through lcs.
		/// </summary>
		private static GALVENO.Geometry3D.Plane3D ComputeGussetPlane(SyneLin.Connections.Model.IPlate plate, System.Windows.Media.Media3D.Point3D origin, GALVENO.Geometry3D.IPoint3D point, GALVENO.Geometry2D.IntersectionType intersectionKind)
		{
			GALVENO.Geometry3D.IRegion3D plateRegion = Singletons.InstanceHolder1108.Invoke(plate);
			GALVENO.Geometry3D.IMatrix44 lcs = Singletons.SingletonHolder1265.Invoke(plate);
			Singletons.SingletonHolder10910.Invoke(Singletons.PlateGeometryProvider.Invoke(plate));
			GALVENO.Geometry2D.IRegion2D plateRegion2D = Singletons.StaticSelfHolder081.Call(plateRegion, lcs);
			System.Windows.Media.Media3D.Point3D localOrigin = Singletons.PlaneProjector.Invoke(lcs, origin);
			GALVENO.Geometry3D.IPoint3D localPoint = Singletons.SingletonHolder0064.Invoke(lcs, point);
			// start and end are filled by reference from two reads of localOrigin and two reads of
			// localPoint, so they are the 2D counterparts of those points.
			System.Windows.Point start = default(System.Windows.Point);
			Singletons.SingletonHolder1272.Call(ref start, Singletons.XCoordinateReader.Call(ref localOrigin), Singletons.SingletonHolder13610.Call(ref localOrigin));
			System.Windows.Point end = default(System.Windows.Point);
			Singletons.SingletonHolder1272.Call(ref end, Singletons.SharedHolder068.Invoke(localPoint), Singletons.DoubleNegate.Invoke(localPoint));
			System.Windows.Vector direction = Singletons.FrameBuffer.Call(start, end);
			GALVENO.Geometry2D.Polygon2D polygon = Singletons.SingletonHolder0943.Call();
			// The first vertex is derived from start, the factor 10 and direction, and the second
			// is end, so the probe line has exactly two vertices.
			Singletons.PolygonPointAppender.Invoke(polygon, Singletons.InstanceHolder00112.Call(start, Singletons.KeenLantern.Call(10d, direction)));
			Singletons.PolygonPointAppender.Invoke(polygon, end);
			GALVENO.Geometry2D.Polygon2D line = polygon;
			System.Windows.Point intersectionPoint = default(System.Windows.Point);
			System.Windows.Point segmentPoint = default(System.Windows.Point);
			GALVENO.Geometry2D.ISegment2D segment = default(GALVENO.Geometry2D.ISegment2D);
			// The query gets vertex 0, the result of the same call used for direction applied to
			// vertices 1 and 0, the boundary of plateRegion2D and the caller's intersectionKind.
			// It writes intersectionPoint, segmentPoint and segment by reference.
			GALVENO.Geometry2D.IntersectionInfo intersectionInfo = Singletons.Holder81.Call(Singletons.StaticSelfHolder067.Invoke(line, 0), Singletons.FrameBuffer.Call(Singletons.StaticSelfHolder067.Invoke(line, 1), Singletons.StaticSelfHolder067.Invoke(line, 0)), Singletons.SingletonHolder052.Invoke(plateRegion2D), intersectionKind, false, ref intersectionPoint, ref segmentPoint, ref segment);
			GALVENO.Geometry3D.Plane3D plane;
			GALVENO.Geometry3D.Point3D localPlanePoint;
			System.Windows.Vector tangent;
			GALVENO.Geometry3D.Vector3D localNormal = default(GALVENO.Geometry3D.Vector3D);
			// segment keeps its default null when nothing is hit, and that is the only failure
			// signal checked here.
			if (segment != null)
			{
				localPlanePoint = Singletons.Sentinel012.Call(Singletons.InstanceHolder1019.Call(ref intersectionPoint), Singletons.InstanceHolder133.Call(ref intersectionPoint), Singletons.SingletonHolder01810.Call(ref localOrigin));
				GALVENO.Geometry3D.IPoint3D planePoint = Singletons.SingletonHolder105.Invoke(lcs, localPlanePoint);
				GALVENO.Geometry3D.Vector3D normal;
				// A straight segment gets its tangent from a point read off the segment together
				// with segmentPoint. Any other segment kind is evaluated at a parameter found from
				// the intersection point.
				if (segment is GALVENO.Geometry2D.LineSegment2D)
				{
					tangent = Singletons.FrameBuffer.Call(Singletons.LengthMeasure.Call(Singletons.ProjectionSegments.Invoke(segment)), segmentPoint);
				}
				else
				{
					// Enumerable.First throws InvalidOperationException if no returned parameter
					// passes the cached predicate, so a miss here surfaces as an exception rather
					// than a null result.
					double parameter = System.Linq.Enumerable.First<double>(Singletons.InstanceHolder03511.Invoke(segment, ref segmentPoint, Singletons.InstanceHolder1019.Call(ref intersectionPoint), true, 0), (LambdaCache.IsUnitInterval ?? (LambdaCache.IsUnitInterval = new System.Func<double, bool>(LambdaCache.Instance.IsInUnitRange))));
					tangent = Singletons.InstanceHolder0595.Invoke(segment, ref segmentPoint, parameter);
				}
				Singletons.VectorNormalizer.Call(ref localNormal, Singletons.InstanceHolder1174.Call(ref tangent), Singletons.VectorYComponent.Call(ref tangent), Singletons.SingletonHolder01810.Call(ref localOrigin));
				normal = Singletons.SingletonHolder1173.Call(Singletons.NormalTransformer.Invoke(lcs, localNormal), Singletons.EmptyMarker.Invoke(lcs));
				plane = Singletons.SingletonHolder1112.Call(Singletons.Slot036.Call(planePoint), Singletons.StaticHolder105.Call(normal));
				// When the call on plane and origin gives a negative value, the plane is updated
				// with a value read from it combined with -1.
				if (Singletons.StaticSelfHolder100.Call(plane, ref origin) < 0d)
				{
					Singletons.IdleSentinel.Invoke(plane, Singletons.Holder044.Call(Singletons.SingletonHolder10910.Invoke(plane), -1d));
				}
			}
			else
			{
				// Callers must handle null, which means the probe line met no boundary segment of
				// the plate.
				return null;
			}
			Singletons.KeenKettle.Call(plane);
			return plane;
		}

		/// <summary>
		/// The factory receives otherPlate before plate. The weld's geometry gets segment as
		/// weldLine plus a second polyline derived from weldLine and adjusted with offset, and the
		/// placement is set to Offset.
		/// </summary>
		internal static SyneLin.Connections.Model.IWeld CreateGussetWeld(IScriptExecutionContext context, SyneLin.Connections.Model.IConnectionModel model, SyneLin.Connections.Model.IPlate plate, SyneLin.Connections.Model.IPlate otherPlate, GALVENO.Geometry3D.ISegment3D segment, System.Windows.Media.Media3D.Vector3D offset, IWeldDataParam weldData)
		{
			SyneLin.Connections.Model.IWeld weld = Singletons.WeldFactory.Invoke(Singletons.ConnectionWeldSource.Invoke(model), context, otherPlate, plate, weldData);
			SyneLin.Connections.Model.WeldGeometry geometry = Singletons.InstanceHolder083.Call();
			GALVENO.Geometry3D.PolyLine3D weldLine = Singletons.InstanceHolder0894.Call();
			Singletons.SingletonHolder0738.Invoke(weldLine, segment);
			GALVENO.Geometry3D.PolyLine3D shiftedLine = Singletons.SingletonHolder0805.Call(weldLine);
			Singletons.InstanceHolder00910.Call(shiftedLine, offset);
			// Both polylines go into the same geometry through two different calls, one for
			// shiftedLine and one for weldLine.
			Singletons.Holder69.Invoke(geometry, shiftedLine);
			Singletons.WeldGeometryLinker.Invoke(geometry, weldLine);
			Singletons.Slot043.Invoke(weld, geometry);
			Singletons.WeldPlacementSetter2.Invoke(weld, SyneLin.Connections.Model.WeldLinePlacemet.Offset);
			return weld;
		}

		/// <summary>
		/// Edges in secondPlateEdges are tested against the first plate's outline, and edges in
		/// firstPlateEdges against the second's. A null array skips that side, and an empty one
		/// adds nothing for it.
		/// </summary>
		internal static System.Collections.Generic.IList<SyneLin.Connections.Model.IWeld> CreateGussetWelds(IScriptExecutionContext context, SyneLin.Connections.Model.IConnectionModel model, SyneLin.Connections.Model.IPlate firstPlate, SyneLin.Connections.Model.IPlate secondPlate, int[] firstPlateEdges, int[] secondPlateEdges, IWeldDataParam weldData)
		{
			System.Collections.Generic.List<SyneLin.Connections.Model.IWeld> welds = Singletons.InstanceHolder06910.Call();
			System.Windows.Media.Media3D.Point3D firstOrigin = Singletons.Sentinel090.Invoke(Singletons.PlateGeometryProvider.Invoke(firstPlate));
			// projectedOrigin is computed from the second plate's geometry, firstOrigin and a
			// value from the first plate's geometry. offset is then formed from firstOrigin and
			// projectedOrigin.
			System.Windows.Media.Media3D.Point3D projectedOrigin = Singletons.StaticSelfHolder120.Call(Singletons.PlateGeometryProvider.Invoke(secondPlate), firstOrigin, Singletons.SingletonHolder10910.Invoke(Singletons.PlateGeometryProvider.Invoke(firstPlate)));
			System.Windows.Media.Media3D.Vector3D offset = Singletons.SingletonHolder0839.Call(firstOrigin, projectedOrigin);
			GALVENO.Geometry3D.IRegion3D firstRegion = Singletons.InstanceHolder1108.Invoke(firstPlate);
			GALVENO.Geometry3D.IRegion3D secondRegion = Singletons.InstanceHolder1108.Invoke(secondPlate);
			GALVENO.Geometry2D.IRegion2D firstRegion2D = Singletons.StaticSelfHolder081.Call(firstRegion, Singletons.SingletonHolder1265.Invoke(firstPlate));
			// Both regions use the first plate's matrix, so the two outlines share one 2D frame
			// and can be clipped against each other.
			GALVENO.Geometry2D.IRegion2D secondRegion2D = Singletons.StaticSelfHolder081.Call(secondRegion, Singletons.SingletonHolder1265.Invoke(firstPlate));
			// One clipper, built with 5, 1E+08 and false, serves every edge of both loops.
			GALVENO.Geometry2D.ClipperController clipper = Singletons.NettleBrewer.Call(5d, 1E+08, false);
			if (secondPlateEdges != null)
			{
				foreach (int edgeIndex in secondPlateEdges)
				{
					// This call on the clipper runs at the top of every iteration, before this
					// edge's paths are added.
					Singletons.IvoryIsland.Invoke(clipper);
					// In Clipper terms the other plate's outline is the clip polygon, and the edge
					// path added below is the subject.
					Singletons.InstanceHolder0246.Invoke(clipper, firstRegion2D, PolyType.ptClip);
					GALVENO.Geometry2D.ISegment2D edge = Singletons.Slot003.Invoke(Singletons.SingletonHolder0133.Invoke(Singletons.SingletonHolder052.Invoke(secondRegion2D)), edgeIndex);
					System.Windows.Point edgeStart;
					// Edge 0 takes its start point from a separate accessor on the outline. Any
					// other index reads it from the preceding segment: edge 3, for example, starts
					// from a point read off segment 2.
					if (edgeIndex == 0)
					{
						edgeStart = Singletons.LengthMeasure.Call(Singletons.InstanceHolder1055.Invoke(Singletons.SingletonHolder052.Invoke(secondRegion2D)));
					}
					else
					{
						edgeStart = Singletons.LengthMeasure.Call(Singletons.ProjectionSegments.Invoke(Singletons.Slot003.Invoke(Singletons.SingletonHolder0133.Invoke(Singletons.SingletonHolder052.Invoke(secondRegion2D)), edgeIndex - 1)));
					}
					// edgeLine receives edgeStart as its first point and then edge through its
					// segment collection.
					GALVENO.Geometry2D.PolyLine2D newEdgeLine = Singletons.PolyLine2DFactory.Call(1);
					Singletons.PolyLine2DPointAppender.Invoke(newEdgeLine, Singletons.Point2DToPointConverter.Call(edgeStart));
					GALVENO.Geometry2D.PolyLine2D edgeLine = newEdgeLine;
					Singletons.InstanceHolder1138.Invoke(Singletons.SingletonHolder087.Invoke(edgeLine), edge);
					Singletons.InstanceHolder10811.Invoke(clipper, edgeLine, PolyType.ptSubject);
					// A weld is made only when the clip result holds at least one region.
					if (System.Linq.Enumerable.Any<GALVENO.Geometry2D.IRegion2D>(Singletons.ClipperResultAccessor.Invoke(clipper)))
					{
						// The 3D segment is fetched from secondRegion with the same edgeIndex, so
						// 2D and 3D edge order must match. secondPlate is passed as plate and
						// firstPlate as otherPlate.
						SyneLin.Connections.Model.IWeld weld = CreateGussetWeld(context, model, secondPlate, firstPlate, Singletons.StaticHolder039.Invoke(Singletons.InstanceHolder0228.Invoke(secondRegion), edgeIndex), offset, weldData);
						Singletons.SingletonHolder0413.Invoke(welds, weld);
					}
				}
			}
			if (firstPlateEdges != null)
			{
				// offset is changed in place once, by reference, before the first-plate loop, and
				// only when firstPlateEdges is not null.
				Singletons.SingletonHolder1427.Call(ref offset);
				foreach (int edgeIndex in firstPlateEdges)
				{
					Singletons.IvoryIsland.Invoke(clipper);
					Singletons.InstanceHolder0246.Invoke(clipper, secondRegion2D, PolyType.ptClip);
					GALVENO.Geometry2D.ISegment2D edge = Singletons.Slot003.Invoke(Singletons.SingletonHolder0133.Invoke(Singletons.SingletonHolder052.Invoke(firstRegion2D)), edgeIndex);
					System.Windows.Point edgeStart;
					if (edgeIndex == 0)
					{
						edgeStart = Singletons.LengthMeasure.Call(Singletons.InstanceHolder1055.Invoke(Singletons.SingletonHolder052.Invoke(firstRegion2D)));
					}
					else
					{
						edgeStart = Singletons.LengthMeasure.Call(Singletons.ProjectionSegments.Invoke(Singletons.Slot003.Invoke(Singletons.SingletonHolder0133.Invoke(Singletons.SingletonHolder052.Invoke(firstRegion2D)), edgeIndex - 1)));
					}
					GALVENO.Geometry2D.PolyLine2D newEdgeLine = Singletons.PolyLine2DFactory.Call(1);
					Singletons.PolyLine2DPointAppender.Invoke(newEdgeLine, Singletons.Point2DToPointConverter.Call(edgeStart));
					GALVENO.Geometry2D.PolyLine2D edgeLine = newEdgeLine;
					Singletons.InstanceHolder1138.Invoke(Singletons.SingletonHolder087.Invoke(edgeLine), edge);
					Singletons.InstanceHolder10811.Invoke(clipper, edgeLine, PolyType.ptSubject);
					if (System.Linq.Enumerable.Any<GALVENO.Geometry2D.IRegion2D>(Singletons.ClipperResultAccessor.Invoke(clipper)))
					{
						// This mirrors the second-plate branch with roles swapped: firstPlate is
						// plate and secondPlate is otherPlate, and the 3D segment comes from
						// firstRegion.
						SyneLin.Connections.Model.IWeld weld = CreateGussetWeld(context, model, firstPlate, secondPlate, Singletons.StaticHolder039.Invoke(Singletons.InstanceHolder0228.Invoke(firstRegion), edgeIndex), offset, weldData);
						Singletons.SingletonHolder0413.Invoke(welds, weld);
					}
				}
			}
			// Welds for second-plate edges come first, then those for first-plate edges. The list
			// is empty when no edge passes the clip test.
			return welds;
		}
	}
}
