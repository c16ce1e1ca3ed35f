using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Geometry2D
{
	/// <summary>
	/// Point in a plane.
	/// </summary>
	public class Point2D
	{
		public double X { get; set; }

		public double Y { get; set; }
	}

	/// <summary>
	/// Segment of a 2D polyline, ending at its end point (it starts where the previous one ends).
	/// </summary>
	[XmlInclude(typeof(LineSegment2D))]
	[XmlInclude(typeof(ArcSegment2D))]
	public abstract class Segment2D
	{
		public Point2D EndPoint { get; set; }
	}

	/// <summary>
	/// Straight 2D segment.
	/// </summary>
	public class LineSegment2D : Segment2D
	{
	}

	/// <summary>
	/// Circular 2D arc through a point on the arc.
	/// </summary>
	public class ArcSegment2D : Segment2D
	{
		public Point2D Point { get; set; }
	}

	/// <summary>
	/// 2D polyline: a start point and the segments that follow it.
	/// </summary>
	public class PolyLine2D
	{
		public Point2D StartPoint { get; set; }

		public List<Segment2D> Segments { get; set; } = new List<Segment2D>();
	}

	/// <summary>
	/// 2D region: an outline with openings.
	/// </summary>
	public class Region2D
	{
		public PolyLine2D Outline { get; set; }

		public List<PolyLine2D> Openings { get; set; } = new List<PolyLine2D>();
	}
}
