using System.Runtime.InteropServices;
using System.Diagnostics;
using GALVENO.DataModel;

namespace GALVENO.Geometry3D
{
	/// <summary>
	/// Kind of a 3D segment.
	/// </summary>
	public enum SegmentType
	{
		/// <summary>Straight line from the start point to the end point.</summary>
		Line,

		/// <summary>Circular arc through the start, intermediate and end points.</summary>
		Circle,

		/// <summary>Parabola through the start, intermediate (at half of the parameter) and end points.</summary>
		Parabola,

		/// <summary>Not a segment that a geometry can be read from.</summary>
		Invalid,

		/// <summary>Other name of <see cref="Circle"/> (a circular arc).</summary>
		Arc = Circle,

		/// <summary>Other name of <see cref="Line"/>.</summary>
		SegmentType_Line = Line,

		/// <summary>Other name of <see cref="Circle"/>.</summary>
		SegmentType_Arc = Circle,
	}

	/// <summary>
	/// A segment of a 3D polyline.
	/// </summary>
	public interface ISegment3D
	{
		IPoint3D StartPoint { get; set; }

		IPoint3D EndPoint { get; set; }

		SegmentType SegmentType { get; }

		/// <summary>
		/// The local coordinate system of the segment (its local X runs along the segment); null
		/// when none is given.
		/// </summary>
		ICoordSystem LocalCoordinateSystem { get; set; }
	}

	/// <summary>
	/// A straight 3D segment.
	/// </summary>
	[Guid("3FF4F1DF-3D18-458F-A9BA-215627634310")]
	public interface ILineSegment3D : ISegment3D
	{
	}

	/// <summary>
	/// A curved 3D segment given by three points.
	/// </summary>
	[Guid("BC54D6A0-9B35-4ACE-83C9-89B46397400D")]
	public interface IArcSegment3D : ISegment3D
	{
		IPoint3D IntermedPoint { get; set; }
	}

	/// <summary>
	/// Common part of the segments (model items): the points are kept by reference, so segments
	/// of one polyline can share their joints.
	/// </summary>
	public abstract class Segment3DBase : ElementBase, ISegment3D
	{
		private IPoint3D startPoint;
		private IPoint3D endPoint;

		public IPoint3D StartPoint
		{
			get { return startPoint; }
			set { if (startPoint != value) { startPoint = value; Modify(); OnPropertyChanged(nameof(StartPoint)); } }
		}

		public IPoint3D EndPoint
		{
			get { return endPoint; }
			set { if (endPoint != value) { endPoint = value; Modify(); OnPropertyChanged(nameof(EndPoint)); } }
		}

		public abstract SegmentType SegmentType { get; }

		/// <summary>
		/// The local coordinate system of the segment (its local X runs along the segment); null
		/// when none is given.
		/// </summary>
		public ICoordSystem LocalCoordinateSystem
		{
			get { return localCoordinateSystem; }
			set { if (localCoordinateSystem != value) { localCoordinateSystem = value; Modify(); OnPropertyChanged(nameof(LocalCoordinateSystem)); } }
		}

		private ICoordSystem localCoordinateSystem;
	}

	[DebuggerDisplay("Line {StartPoint} - {EndPoint}")]
	public class LineSegment3D : Segment3DBase, ILineSegment3D
	{
		public LineSegment3D()
		{
		}

		public LineSegment3D(IPoint3D startPoint, IPoint3D endPoint)
		{
			StartPoint = startPoint;
			EndPoint = endPoint;
		}

		public override SegmentType SegmentType
		{
			get { return SegmentType.Line; }
		}

		public static LineSegment3D Create(IPoint3D startPoint, IPoint3D endPoint)
		{
			return new LineSegment3D(startPoint, endPoint);
		}

		/// <summary>Unit vector from the start point to the end point.</summary>
		public Vector3D GetDirection()
		{
			return GeomOperation.Subtract(EndPoint, StartPoint).Normalize;
		}
	}

	[DebuggerDisplay("Arc {StartPoint} - {IntermedPoint} - {EndPoint}")]
	public class ArcSegment3D : Segment3DBase, IArcSegment3D
	{
		private IPoint3D intermedPoint;

		public ArcSegment3D()
		{
		}

		public ArcSegment3D(IPoint3D startPoint, IPoint3D intermedPoint, IPoint3D endPoint)
		{
			StartPoint = startPoint;
			this.intermedPoint = intermedPoint;
			EndPoint = endPoint;
		}

		public IPoint3D IntermedPoint
		{
			get { return intermedPoint; }
			set { if (intermedPoint != value) { intermedPoint = value; Modify(); OnPropertyChanged(nameof(IntermedPoint)); } }
		}

		public override SegmentType SegmentType
		{
			get { return SegmentType.Circle; }
		}
	}

	/// <summary>
	/// A parabolic 3D segment: P(t) = S (1 - t)(1 - 2t) + 4 M t (1 - t) + E t (2t - 1), t from 0 to 1,
	/// so it passes through the start S, the intermediate point M (t = 0.5) and the end E.
	/// </summary>
	[DebuggerDisplay("Parabola {StartPoint} - {IntermedPoint} - {EndPoint}")]
	public class ParabolaSegment3D : ArcSegment3D
	{
		public ParabolaSegment3D()
		{
		}

		public ParabolaSegment3D(IPoint3D startPoint, IPoint3D intermedPoint, IPoint3D endPoint)
			: base(startPoint, intermedPoint, endPoint)
		{
		}

		public override SegmentType SegmentType
		{
			get { return SegmentType.Parabola; }
		}
	}
}
