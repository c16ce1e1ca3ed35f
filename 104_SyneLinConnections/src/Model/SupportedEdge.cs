using GALVENO.Geometry3D;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// An edge of a member's plate that is supported (welded) at the member's begin (position 0)
	/// or end (position 1): the plate, the edge's segment and the line it is supported along.
	/// </summary>
	public class SupportedEdge
	{
		/// <summary>Id of the edge's polyline.</summary>
		public int EdgeId { get; set; }

		/// <summary>The plate whose edge is supported.</summary>
		public IPlate Plate { get; set; }

		/// <summary>The supported edge.</summary>
		public ISegment3D Segment { get; set; }

		/// <summary>Relative position along the member: 0 at its begin, 1 at its end.</summary>
		public double Position { get; set; }

		/// <summary>Where the edge came from; an edge added for another segment of the same plate keeps it.</summary>
		public object Source { get; set; }

		/// <summary>The line the edge is supported along, in the member's local system.</summary>
		public StraightLine SupportedStraightLine { get; set; }

		/// <summary>Replaces the supported edge (after the plate was cut).</summary>
		public void SetSupportedEdge(ISegment3D segment)
		{
			Segment = segment;
		}
	}
}
