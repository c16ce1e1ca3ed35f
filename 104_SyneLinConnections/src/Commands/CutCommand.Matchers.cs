/*
 * Small sealed classes, each holding a few public fields and exposing instance methods shaped as
 * predicates or converters over plates, welds, segments and points, so that callers can pass those
 * methods as delegates. A caller sets the fields first, and each method then reads only its own
 * object's fields. Several comparisons use a fixed tolerance of 1e-10.
 */
#region Using directives

using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using Singletons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

#endregion Using directives

namespace SyneLin.Connections.Commands
{
	public partial class CutCommand : ConnectionCommandBase
	{
		private sealed partial class PlateContext
		{
			/// <summary>
			/// Predicate for groups: it is true when the value taken from the group equals this
			/// context's Plate under ==.
			/// </summary>
			internal bool MatchesPlateGroup(IGrouping<IPlate, CutResult> group)
			{
				return StaticSelfHolder021.Get(group) == Plate;
			}
		}

		private sealed class PlateClosure
		{
			public IPlate Weldable;
			public Func<IWeld, bool> WeldFilter;

			/// <summary>
			/// Weldable must be set before use; the check is a Contains over the collection
			/// obtained from the weld.
			/// </summary>
			internal bool ContainsWeldable(IWeld weld)
			{
				return Holder029.Get(weld).Contains(Weldable);
			}

			/// <summary>
			/// The 3D polyline is built from the 2D one and handed to PolyLineWriter together with
			/// a value read from Weldable, and then that same instance is returned.
			/// </summary>
			internal IPolyLine3D ToPolyLine3D(IPolyLine2D polyline2D)
			{
				IPolyLine3D polyline3D = SingletonHolder0352.Invoke(polyline2D);
				PolyLineWriter.Invoke(SingletonHolder1265.Get(Weldable), polyline3D);
				return polyline3D;
			}
		}

		private sealed class SegmentListFilter
		{
			public List<ISegment3D> SupportSegments;

			internal bool ContainsSupportSegment(SupportedEdge edge)
			{
				return InstanceHolder1113.Get(SupportSegments, InstanceHolder1003.Get(edge));
			}
		}

		private sealed class ProjectionContext
		{
			public Vector Direction;
			public Point Origin;
			public Func<ISegment2D, double> SegmentProjection;

			/// <summary>
			/// Direction and Origin must both be set, since the result combines them with the
			/// segment's measured value.
			/// </summary>
			internal double ProjectedLength(ISegment2D segment)
			{
				var measured = LengthMeasure.Invoke(ProjectionSegments.Get(segment));
				return BlankSlot.Invoke(Direction, FrameBuffer.Invoke(measured, Origin));
			}
		}

		private sealed class SegmentArrayFilter
		{
			public ISegment3D[] Segments;
			public Func<ISegment3D, bool> SegmentPredicate;

			internal bool ContainsSegment(ISegment3D segment)
			{
				// Enumerable.Contains does a linear search, and Segments must not be null.
				return Segments.Contains(segment);
			}
		}

		private sealed class CutContext
		{
			public IRegion2D Region;

			internal PointInsideRegion2D CreateRegionTester()
			{
				return SingletonHolder0545.Invoke(Region);
			}
		}

		private sealed class EdgeContext
		{
			public SupportedEdge Edge;
			public Func<ISegment3D, bool> SegmentPredicate;

			internal bool IsEdgeSegment(ISegment3D segment)
			{
				return AreSegmentsCoincident(segment, InstanceHolder1003.Get(Edge));
			}
		}

		private sealed class WeldSegmentMatcher
		{
			public IPoint3D StartPoint;
			public IPoint3D EndPoint;
			public ISegment3D Segment;
			public Func<IWeld, bool> WeldPredicate;

			internal bool MatchesStartEnd(ISegment3D segment)
			{
				return AmberDial.Get(segment) == StartPoint && InstanceHolder1128.Get(segment) == EndPoint;
			}

			/// <summary>
			/// Mirror of MatchesStartEnd, so between the two a segment matches in either direction.
			/// </summary>
			internal bool MatchesEndStart(ISegment3D segment)
			{
				return InstanceHolder1128.Get(segment) == StartPoint && AmberDial.Get(segment) == EndPoint;
			}

			/// <summary>
			/// Only the first segment (index 0) of the weld's collection is compared, with both of
			/// its endpoints checked against Segment at 1e-10.
			/// </summary>
			internal bool MatchesWeldSegment(IWeld weld)
			{
				var firstSegment = StaticHolder039.Get(SegmentCollectionProvider.Get(WeldCurves.Get(weld)), 0);
				return InstanceHolder0153.Invoke(AmberDial.Get(firstSegment), AmberDial.Get(Segment), 1e-10)
					&& InstanceHolder0153.Invoke(InstanceHolder1128.Get(firstSegment), InstanceHolder1128.Get(Segment), 1e-10);
			}
		}

		private sealed class LineSegmentMatcher
		{
			public ILineSegment3D LineSegment;

			internal bool IsLineSegment(ISegment3D segment)
			{
				// The as cast turns any segment that is not an ILineSegment3D into null before the
				// comparison.
				return SingletonHolder0476.Invoke(segment as ILineSegment3D, LineSegment, 1e-10);
			}
		}
	}
}
