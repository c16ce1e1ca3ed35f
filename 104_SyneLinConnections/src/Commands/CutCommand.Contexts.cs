/*
 * Private nested helpers for CutCommand: a segment comparer, small holder classes whose public
 * fields must be filled before their instance methods run, and static builders for a cut line and
 * a local frame on a plate. Nearly every computation is routed through Singletons members, so
 * these classes mostly fix argument order, tolerances and which plate supplies the reference
 * value. Several classes reuse the same accessors. AmberDial and InstanceHolder1128 read the two
 * ends of a segment, StaticHolder039 takes the first segment of a polyline, and
 * SingletonHolder1265 yields the per-plate value used to place points.
 */
namespace SyneLin.Connections.Commands
{
	using GALVENO.Geometry2D;
	using GALVENO.Geometry3D;
	using SyneLin.Connections;
	using SyneLin.Connections.Model;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public partial class CutCommand : ConnectionCommandBase
	{
		/// <summary>
		/// Both members delegate to Singletons, so hash-based sets and dictionaries built with this
		/// comparer stay consistent only while SegmentEquality and ItemHashing agree: segments
		/// reported equal must hash alike.
		/// </summary>
		private sealed class SegmentComparer : IEqualityComparer<ISegment3D>
		{
			private static CutCommand.SegmentComparer instance;

			public SegmentComparer()
			{
			}

			public static CutCommand.SegmentComparer Instance
			{
				get
				{
					// Created on first access and then reused, so every caller gets the same
					// comparer object.
					return instance ?? (instance = new CutCommand.SegmentComparer());
				}
			}

			public bool Equals(GALVENO.Geometry3D.ISegment3D x, GALVENO.Geometry3D.ISegment3D y)
			{
				return Singletons.SegmentEquality.Call(x, y);
			}

			public int GetHashCode(GALVENO.Geometry3D.ISegment3D obj)
			{
				return Singletons.ItemHashing.Invoke(obj);
			}
		}

		/// <summary>
		/// Carries the values CutPlate needs, so a plate-cutting step can be passed around as a
		/// single instance method.
		/// </summary>
		private sealed class BeamCutContext
		{
			public IScriptExecutionContext ScriptContext;

			public SyneLin.Connections.Model.IPlate Plate;

			public SyneLin.Connections.Model.IConnectionModel ConnectionModel;

			public ICutBeamByBeamParam CutParameters;

			public SyneLin.Connections.Model.IConnectedBeam ConnectedBeam;

			public BeamCutContext()
			{
			}

			/// <summary>
			/// Forwards all five fields unchanged, with otherPlate placed between ScriptContext and
			/// Plate in the call. The fields must be assigned before this runs.
			/// </summary>
			internal void CutPlate(SyneLin.Connections.Model.IPlate otherPlate)
			{
				CutCommand.CutPlateWithPlate(this.ScriptContext, otherPlate, this.Plate, this.ConnectionModel, this.CutParameters, this.ConnectedBeam);
			}
		}

		private sealed partial class CutOutline : SyneLin.Connections.Model.ConnectedBeam
		{
			/// <summary>
			/// Builds a polyline from two points derived from a rectangle taken from the plate.
			/// </summary>
			private static GALVENO.Geometry3D.IPolyLine3D BuildCutLine(SyneLin.Connections.Model.IPlate plate)
			{
				// The rectangle comes from a chain of accessors on the plate combined with the
				// plate's SingletonHolder1265 value.
				System.Windows.Rect bounds = Singletons.SingletonHolder0944.Invoke(Singletons.InstanceHolder1073.Call(Singletons.InstanceHolder0228.Invoke(Singletons.InstanceHolder1108.Invoke(plate)), Singletons.SingletonHolder1265.Invoke(plate)));
				System.Windows.Point startMid, endMid;
				// The comparison of two rectangle measures picks which accessors define the two
				// points. The rest of the method is the same for both outcomes.
				if (Singletons.RectWidthProvider.Call(ref bounds) < Singletons.InstanceHolder0676.Call(ref bounds))
				{
					// Each point pairs one rectangle accessor with a combination of two others and
					// the constant 2. This branch pairs them differently from the else branch.
					startMid = Singletons.InstanceHolder00112.Call(Singletons.InstanceHolder1339.Call(ref bounds), Singletons.Holder026.Call(Singletons.FrameBuffer.Call(Singletons.SingletonHolder0415.Call(ref bounds), Singletons.InstanceHolder1339.Call(ref bounds)), 2d));
					endMid = Singletons.InstanceHolder00112.Call(Singletons.Holder015.Call(ref bounds), Singletons.Holder026.Call(Singletons.FrameBuffer.Call(Singletons.SingletonHolder0487.Call(ref bounds), Singletons.Holder015.Call(ref bounds)), 2d));
				}
				else
				{
					// Same pattern as the first branch, with Holder015 and SingletonHolder0415
					// exchanging roles.
					startMid = Singletons.InstanceHolder00112.Call(Singletons.InstanceHolder1339.Call(ref bounds), Singletons.Holder026.Call(Singletons.FrameBuffer.Call(Singletons.Holder015.Call(ref bounds), Singletons.InstanceHolder1339.Call(ref bounds)), 2d));
					endMid = Singletons.InstanceHolder00112.Call(Singletons.SingletonHolder0415.Call(ref bounds), Singletons.Holder026.Call(Singletons.FrameBuffer.Call(Singletons.SingletonHolder0487.Call(ref bounds), Singletons.SingletonHolder0415.Call(ref bounds)), 2d));
				}

				// Each 2D point is lifted with 0 as its third argument and then placed using the
				// same plate value that produced the rectangle.
				GALVENO.Geometry3D.IPoint3D startPoint = Singletons.SingletonHolder105.Invoke(Singletons.SingletonHolder1265.Invoke(plate), Singletons.Sentinel012.Call(Singletons.InstanceHolder1019.Call(ref startMid), Singletons.InstanceHolder133.Call(ref startMid), 0d));
				GALVENO.Geometry3D.IPoint3D endPoint = Singletons.SingletonHolder105.Invoke(Singletons.SingletonHolder1265.Invoke(plate), Singletons.Sentinel012.Call(Singletons.InstanceHolder1019.Call(ref endMid), Singletons.InstanceHolder133.Call(ref endMid), 0d));
				// A new polyline gets one item made from the start and end points, so the result
				// has the shape BuildTransform and IsWeldOnCutLine read: everything they need is
				// in segment 0.
				GALVENO.Geometry3D.PolyLine3D polyLine = Singletons.InstanceHolder0894.Call();
				Singletons.SingletonHolder0738.Invoke(polyLine, Singletons.NimbusRelay.Call(startPoint, endPoint));
				return polyLine;
			}

			/// <summary>
			/// Reads only the first segment of cutLine. Its start point becomes the origin
			/// argument, and three normalized vectors follow it in the order direction, lateral,
			/// normal.
			/// </summary>
			private static GALVENO.Geometry3D.IMatrix44 BuildTransform(SyneLin.Connections.Model.IPlate plate, GALVENO.Geometry3D.IPolyLine3D cutLine)
			{
				GALVENO.Geometry3D.Vector3D direction, normal, lateral;
				// Direction comes from the first segment's two endpoint accessors and is then
				// normalized with the same call used for the other axes.
				GALVENO.Geometry3D.Vector3D vector = Singletons.SingletonHolder113.Call(Singletons.InstanceHolder1128.Invoke(Singletons.StaticHolder039.Invoke(cutLine, 0)), Singletons.AmberDial.Invoke(Singletons.StaticHolder039.Invoke(cutLine, 0)));
				direction = Singletons.SingletonHolder1165.Call(ref vector);
				// The normal comes from the plate, not from the line, so it does not depend on how
				// the line was oriented.
				vector = Singletons.VectorCloner.Call(Singletons.SingletonHolder10910.Invoke(Singletons.PlateGeometryProvider.Invoke(plate)));
				normal = Singletons.SingletonHolder1165.Call(ref vector);

				// Lateral is derived from direction and normal, so it must be computed after both
				// exist.
				vector = Singletons.SingletonHolder1173.Call(direction, normal);
				lateral = Singletons.SingletonHolder1165.Call(ref vector);
				return Singletons.SingletonHolder0305.Call(Singletons.AmberDial.Invoke(Singletons.StaticHolder039.Invoke(cutLine, 0)), direction, lateral, normal);
			}
		}

		[Serializable]
		private sealed class DelegateCache
		{
			/// <summary>
			/// Assigned once in the static constructor from DelegateCacheFactory. The static
			/// delegate fields below are typed to match the instance methods of this class.
			/// </summary>
			public static readonly CutCommand.DelegateCache Instance;

			public static System.Func<System.Tuple<double, int>, double> FirstItemSelector;

			public static System.Func<GALVENO.Geometry2D.IRegion2D, GALVENO.Geometry2D.IPolyLine2D> RegionToPolyLine;

			public static System.Func<GALVENO.Geometry2D.IntersectionData, GALVENO.Geometry2D.IntersectionData, bool> IntersectionDataEquals;

			public static System.Func<GALVENO.Geometry3D.ISegment3D, GALVENO.Geometry3D.IPoint3D> SegmentStartPoint;

			public static System.Func<GALVENO.Geometry3D.ISegment3D, GALVENO.Geometry3D.IPoint3D> SegmentEndPoint;

			public static System.Func<CutCommand.CutResult, SyneLin.Connections.Model.IPlate> PlateSelector;

			public static System.Func<SyneLin.Connections.Model.IPlate, SyneLin.Connections.Model.IPlate> PlateIdentity;

			public static System.Func<SyneLin.Connections.Model.IPlate, SyneLin.Connections.Model.IPlate> PlatePassThrough;

			public static System.Action<GALVENO.Geometry2D.IRegion2D> RegionAction;

			public static System.Func<GALVENO.Geometry2D.IRegion2D, double> RegionArea;

			public static System.Func<System.Tuple<int, GALVENO.Geometry3D.IRegion3D, bool>, bool> RegionWithinTest;

			public static System.Func<GALVENO.Geometry3D.IPoint3D, System.Windows.Media.Media3D.Point3D> PointToMedia3D;

			public static System.Func<SyneLin.Connections.Model.SupportedEdge, GALVENO.Geometry3D.ISegment3D> SupportedEdgeSegment;

			public static System.Func<System.Windows.Media.Media3D.Point3D, System.Windows.Media.Media3D.Point3D, bool> Point3DEquals;

			public static System.Func<System.Windows.Media.Media3D.Point3D, System.Windows.Media.Media3D.Point3D> Point3DIdentity;

			public static System.Func<SyneLin.Connections.Model.IPlate, System.Collections.Generic.IEnumerable<GALVENO.Geometry3D.ISegment3D>> PlateSegments;

			public static System.Func<SyneLin.Connections.Model.ISolidBlock, GALVENO.Geometry3D.ISurfaceMesh> SolidSurfaceMesh;

			public static System.Func<SyneLin.Connections.Model.ISolidBlock, GALVENO.Geometry3D.ISurfaceMesh> SolidSurfaceMeshCopy;

			static DelegateCache()
			{
				Instance = Singletons.DelegateCacheFactory.Call();
			}

			public DelegateCache()
			{
			}

			internal double FirstItem(System.Tuple<double, int> item)
			{
				return Singletons.SingletonHolder0945.Invoke(item);
			}

			internal GALVENO.Geometry2D.IPolyLine2D RegionToPolyLineOf(GALVENO.Geometry2D.IRegion2D region)
			{
				return Singletons.SingletonHolder052.Invoke(region);
			}

			internal bool IntersectionDataNear(GALVENO.Geometry2D.IntersectionData first, GALVENO.Geometry2D.IntersectionData second)
			{
				// The comparison uses the tight tolerance 1e-09, unlike the 1E-08 used for Media3D
				// points in Point3DNear.
				return Singletons.InstanceHolder0303.Call(Singletons.SingletonHolder058.Invoke(first), Singletons.SingletonHolder058.Invoke(second), 1e-09);
			}

			internal GALVENO.Geometry3D.IPoint3D SegmentStart(GALVENO.Geometry3D.ISegment3D segment)
			{
				return Singletons.AmberDial.Invoke(segment);
			}

			internal GALVENO.Geometry3D.IPoint3D SegmentEnd(GALVENO.Geometry3D.ISegment3D segment)
			{
				return Singletons.InstanceHolder1128.Invoke(segment);
			}

			internal SyneLin.Connections.Model.IPlate PlateFromEdge(CutCommand.CutResult result)
			{
				return Singletons.SingletonHolder0499.Invoke(result);
			}

			internal SyneLin.Connections.Model.IPlate IdentityPlate(SyneLin.Connections.Model.IPlate plate)
			{
				return plate;
			}

			/// <summary>
			/// Returns the same reference it receives, exactly like IdentityPlate. No copy is made.
			/// </summary>
			internal SyneLin.Connections.Model.IPlate IdentityPlateCopy(SyneLin.Connections.Model.IPlate plate)
			{
				return plate;
			}

			/// <summary>
			/// Passes the region's polyline with the fixed value 1e-06. Nothing is returned, so any
			/// effect is on the polyline itself.
			/// </summary>
			internal void ApplyTolerance(GALVENO.Geometry2D.IRegion2D region)
			{
				Singletons.SingletonHolder0938.Call(Singletons.SingletonHolder052.Invoke(region), 1e-06);
			}

			/// <summary>
			/// The region's polyline goes through InstanceHolder1263 with the argument 2 before
			/// InstanceHolder0578 reduces it to a double.
			/// </summary>
			internal double RegionPerimeter(GALVENO.Geometry2D.IRegion2D region)
			{
				return Singletons.InstanceHolder0578.Invoke(Singletons.InstanceHolder1263.Call(Singletons.SingletonHolder052.Invoke(region), 2));
			}

			internal bool RegionWithinCheck(System.Tuple<int, GALVENO.Geometry3D.IRegion3D, bool> tuple)
			{
				return Singletons.SingletonHolder0909.Invoke(tuple);
			}

			internal System.Windows.Media.Media3D.Point3D ToMedia3DPoint(GALVENO.Geometry3D.IPoint3D point)
			{
				return Singletons.Slot036.Call(point);
			}

			internal GALVENO.Geometry3D.ISegment3D SupportedEdgeToSegment(SyneLin.Connections.Model.SupportedEdge edge)
			{
				return Singletons.InstanceHolder1003.Invoke(edge);
			}

			internal bool Point3DNear(System.Windows.Media.Media3D.Point3D first, System.Windows.Media.Media3D.Point3D second)
			{
				return Singletons.StaticHolder032.Call(first, second, 1E-08);
			}

			internal System.Windows.Media.Media3D.Point3D Point3DSelf(System.Windows.Media.Media3D.Point3D point)
			{
				return point;
			}

			internal System.Collections.Generic.IEnumerable<GALVENO.Geometry3D.ISegment3D> PlateSegmentList(SyneLin.Connections.Model.IPlate plate)
			{
				return Singletons.SingletonHolder0089.Invoke(Singletons.InstanceHolder0228.Invoke(Singletons.InstanceHolder1108.Invoke(plate)));
			}

			internal GALVENO.Geometry3D.ISurfaceMesh SolidSurfaceMeshOf(SyneLin.Connections.Model.ISolidBlock block)
			{
				return Singletons.SingletonHolder0649.Invoke(block);
			}

			/// <summary>
			/// Identical to SolidSurfaceMeshOf: both return SingletonHolder0649 for the block.
			/// </summary>
			internal GALVENO.Geometry3D.ISurfaceMesh SolidSurfaceMeshOfCopy(SyneLin.Connections.Model.ISolidBlock block)
			{
				return Singletons.SingletonHolder0649.Invoke(block);
			}
		}

		/// <summary>
		/// Holds the beam and offset that its band tests read, plus two delegate slots typed for
		/// those tests.
		/// </summary>
		private sealed class ConnectedBeamFilter
		{
			public SyneLin.Connections.Model.IConnectedBeam ConnectedBeam;

			/// <summary>
			/// Added to half of the pair-derived value in both band tests. With a value of 20 and
			/// an OffsetValue of 5, the target is 20 / 2 + 5 = 15.
			/// </summary>
			public double OffsetValue;

			public System.Func<System.Collections.Generic.KeyValuePair<SyneLin.Connections.Model.IPlate, double>, bool> NearTopFilter;

			public System.Func<System.Collections.Generic.KeyValuePair<SyneLin.Connections.Model.IPlate, double>, bool> NearBottomFilter;

			public ConnectedBeamFilter()
			{
			}

			internal GALVENO.Geometry3D.Polygon3D ToPolygon3D(GALVENO.Geometry2D.IPolyLine2D polyLine)
			{
				return GeometryTools.ToPolygon3DWithCS(polyLine, Singletons.InstanceHolder08410.Invoke(this.ConnectedBeam));
			}

			/// <summary>
			/// The pair's key side is compared against value / 2 + OffsetValue with tolerance
			/// 0.0001.
			/// </summary>
			internal bool WithinUpperBand(System.Collections.Generic.KeyValuePair<SyneLin.Connections.Model.IPlate, double> pair)
			{
				return Singletons.SingletonHolder1163.Call(Singletons.InstanceHolder13510.Call(Singletons.NeutralToken.Call(ref pair)), Singletons.CalmKettle.Invoke(Singletons.PairValueReader.Call(ref pair)) / 2d + this.OffsetValue, 0.0001);
			}

			/// <summary>
			/// Computes exactly the same target as WithinUpperBand. Only the tolerance differs, at
			/// 1e-05, so this test accepts a narrower range.
			/// </summary>
			internal bool WithinLowerBand(System.Collections.Generic.KeyValuePair<SyneLin.Connections.Model.IPlate, double> pair)
			{
				return Singletons.SingletonHolder1163.Call(Singletons.InstanceHolder13510.Call(Singletons.NeutralToken.Call(ref pair)), Singletons.CalmKettle.Invoke(Singletons.PairValueReader.Call(ref pair)) / 2d + this.OffsetValue, 1e-05);
			}
		}

		private sealed class PlatePolygonContext
		{
			public SyneLin.Connections.Model.IPlate Plate;

			public PlatePolygonContext()
			{
			}

			/// <summary>
			/// Builds otherPlate's polygon using this.Plate's SingletonHolder1265 value together
			/// with the constant 10. Plate must be set first.
			/// </summary>
			internal GALVENO.Geometry2D.IPolygon2D BuildPolygon(SyneLin.Connections.Model.IPlate otherPlate)
			{
				return Singletons.SingletonHolder05410.Call(Singletons.InstanceHolder0228.Invoke(Singletons.InstanceHolder1108.Invoke(otherPlate)), Singletons.SingletonHolder1265.Invoke(this.Plate), 10);
			}
		}

		/// <summary>
		/// Holds one cut line so that weld filtering can run as an instance method against it.
		/// </summary>
		private sealed class WeldSegment
		{
			public GALVENO.Geometry3D.IPolyLine3D CutLineSegment;

			public WeldSegment()
			{
			}

			/// <summary>
			/// Looks only at the first segment of the weld's curves and the first segment of
			/// CutLineSegment. It matches when both ends coincide within 1E-06, in either
			/// direction.
			/// </summary>
			internal bool IsWeldOnCutLine(SyneLin.Connections.Model.IWeld weld)
			{
				GALVENO.Geometry3D.ISegment3D weldSegment = Singletons.StaticHolder039.Invoke(Singletons.SegmentCollectionProvider.Invoke(Singletons.WeldCurves.Invoke(weld)), 0);
				GALVENO.Geometry3D.ISegment3D cutSegment = Singletons.StaticHolder039.Invoke(this.CutLineSegment, 0);
				// The first conjunction checks start with start and end with end. The second
				// checks a reversed weld: its end against the cut's start and its start against
				// the cut's end.
				if (Singletons.SingletonHolder12211.Call(Singletons.AmberDial.Invoke(weldSegment), Singletons.AmberDial.Invoke(cutSegment), 1E-06) && Singletons.SingletonHolder12211.Call(Singletons.InstanceHolder1128.Invoke(weldSegment), Singletons.InstanceHolder1128.Invoke(cutSegment), 1E-06) || Singletons.SingletonHolder12211.Call(Singletons.InstanceHolder1128.Invoke(weldSegment), Singletons.AmberDial.Invoke(cutSegment), 1E-06) && Singletons.SingletonHolder12211.Call(Singletons.AmberDial.Invoke(weldSegment), Singletons.InstanceHolder1128.Invoke(cutSegment), 1E-06))
				{
					return true;
				}

				return false;
			}
		}

		private sealed partial class PlateContext
		{
			public SyneLin.Connections.Model.IPlate Plate;

			public PlateContext()
			{
			}
		}

		/// <summary>
		/// Turns a polyline's 3D segments into 2D segments using Plate's SingletonHolder1265 value.
		/// Plate must be set before projection.
		/// </summary>
		private sealed class PlaneSegmentProjector
		{
			public SyneLin.Connections.Model.IPlate Plate;

			/// <summary>
			/// Filled in lazily by ProjectSegments, so repeated calls reuse one delegate.
			/// </summary>
			public System.Func<GALVENO.Geometry3D.ISegment3D, GALVENO.Geometry2D.ISegment2D> SegmentProjector;

			public PlaneSegmentProjector()
			{
			}

			internal System.Collections.Generic.IEnumerable<GALVENO.Geometry2D.ISegment2D> ProjectSegments(GALVENO.Geometry3D.IPolyLine3D polyLine)
			{
				// The projection is deferred: segments are only projected when the result is
				// enumerated, and they use whatever Plate holds at that moment.
				return System.Linq.Enumerable.Select<GALVENO.Geometry3D.ISegment3D, GALVENO.Geometry2D.ISegment2D>(Singletons.SingletonHolder0089.Invoke(polyLine), SegmentProjector ?? (SegmentProjector = new System.Func<GALVENO.Geometry3D.ISegment3D, GALVENO.Geometry2D.ISegment2D>(this.ProjectSegment)));
			}

			internal GALVENO.Geometry2D.ISegment2D ProjectSegment(GALVENO.Geometry3D.ISegment3D segment)
			{
				return Singletons.SegmentPlaneProjection.Call(segment, Singletons.SingletonHolder1265.Invoke(this.Plate));
			}
		}
	}
}
