using GALVENO.Geometry3D;

namespace SyneLin.Connections.Topology
{
	/// <summary>
	/// A member of the connection topology: the beam position it stands for, its axis towards the
	/// joint and its angle in the plane of members it lies in.
	/// </summary>
	public class TopologicalMember : ITopologicalMember
	{
		/// <summary>
		/// Id of the connection the member was placed in first (the main member's is 1).
		/// </summary>
		public int ConnectionId { get; set; }

		/// <inheritdoc />
		public int TopologicalId { get; set; }

		/// <inheritdoc />
		public double Angle { get; set; }

		/// <inheritdoc />
		public bool IsContinuous { get; set; }

		/// <inheritdoc />
		public StraightLine Ray { get; set; }

		/// <inheritdoc />
		public IConnectedBeamPosition RelatedBeam { get; set; }

		/// <inheritdoc />
		public string OriginalModelId { get; set; }

		/// <inheritdoc />
		public string TopoMemberName
		{
			get { return RelatedBeam?.ConnectedBeamName; }
		}
	}
}
