using System.Collections.Generic;
using System.Xml.Serialization;

namespace SyneLin.OpenModel.Geometry3D
{
	/// <summary>
	/// Point of the open model (a node), in the global coordinate system.
	/// </summary>
	public class Point3D : OpenElementId
	{
		public string Name { get; set; }

		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }
	}

	/// <summary>
	/// Vector in 3D.
	/// </summary>
	public class Vector3D
	{
		public double X { get; set; }

		public double Y { get; set; }

		public double Z { get; set; }
	}

	/// <summary>
	/// Local coordinate system of a segment.
	/// </summary>
	[XmlInclude(typeof(CoordSystemByVector))]
	[XmlInclude(typeof(CoordSystemByPoint))]
	public abstract class CoordSystem : OpenObject
	{
	}

	/// <summary>
	/// Coordinate system given by the directions of its three axes.
	/// </summary>
	public class CoordSystemByVector : CoordSystem
	{
		public Vector3D VecX { get; set; }

		public Vector3D VecY { get; set; }

		public Vector3D VecZ { get; set; }
	}

	/// <summary>
	/// Coordinate system given by a point that, with the segment, spans the local XZ plane.
	/// </summary>
	public class CoordSystemByPoint : CoordSystem
	{
		public Point3D Point { get; set; }
	}

	/// <summary>
	/// Segment between two points of the model.
	/// </summary>
	[XmlInclude(typeof(LineSegment3D))]
	[XmlInclude(typeof(ArcSegment3D))]
	public abstract class Segment3D : OpenElementId
	{
		public ReferenceElement StartPoint { get; set; }

		public ReferenceElement EndPoint { get; set; }

		public CoordSystem LocalCoordinateSystem { get; set; }
	}

	/// <summary>
	/// Straight segment.
	/// </summary>
	public class LineSegment3D : Segment3D
	{
	}

	/// <summary>
	/// Circular arc through its start point, a point on the arc and its end point.
	/// </summary>
	public class ArcSegment3D : Segment3D
	{
		public ReferenceElement Point { get; set; }
	}

	/// <summary>
	/// Chain of segments.
	/// </summary>
	public class PolyLine3D : OpenElementId
	{
		public List<ReferenceElement> Segments { get; set; } = new List<ReferenceElement>();
	}

	/// <summary>
	/// Plane region bounded by an outline, with openings.
	/// </summary>
	public class Region3D : OpenElementId
	{
		public ReferenceElement Outline { get; set; }

		public List<ReferenceElement> Openings { get; set; } = new List<ReferenceElement>();
	}
}
