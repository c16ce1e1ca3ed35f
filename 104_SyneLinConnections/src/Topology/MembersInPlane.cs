using System.Collections.Generic;

using GALVENO.Geometry3D;

namespace SyneLin.Connections.Topology
{
	/// <summary>
	/// Members of a joint lying in one plane through the main member: those whose angle lies
	/// strictly between -90° and 90° in the first half-plane, the others in the second.
	/// </summary>
	public class MembersInPlane : IMembersInPlane
	{
		private readonly List<ITopologicalMember> membersInHalfPlane1 = new List<ITopologicalMember>();
		private readonly List<ITopologicalMember> membersInHalfPlane2 = new List<ITopologicalMember>();
		private IMatrix44 lcs;

		/// <summary>
		/// Initializes a new instance of the <see cref="MembersInPlane"/> class.
		/// </summary>
		/// <param name="lcs">The plane's coordinate system: X along the main member, X and Y in the plane.</param>
		public MembersInPlane(IMatrix44 lcs)
		{
			this.lcs = lcs;
		}

		/// <inheritdoc />
		public IMatrix44 LCS
		{
			get { return lcs; }
		}

		/// <inheritdoc />
		public Plane3D Plane { get; set; }

		/// <inheritdoc />
		public double Angle { get; private set; }

		/// <inheritdoc />
		public int MemberCount
		{
			get { return membersInHalfPlane1.Count + membersInHalfPlane2.Count; }
		}

		/// <inheritdoc />
		public IList<ITopologicalMember> MembersInHalfPlane1
		{
			get { return membersInHalfPlane1; }
		}

		/// <inheritdoc />
		public IList<ITopologicalMember> MembersInHalfPlane2
		{
			get { return membersInHalfPlane2; }
		}

		/// <summary>
		/// Sets the plane's roll about the main member (radians).
		/// </summary>
		public void SetHorizontalRoll(double roll)
		{
			Angle = roll;
		}

		/// <summary>
		/// Expresses the plane's coordinate system in the target coordinate system given.
		/// </summary>
		public void RotatePlane(IMatrix44 target)
		{
			lcs = new Matrix44(
				target.TransformToLCS(lcs.Origin),
				target.TransformToLCS(lcs.AxisX),
				target.TransformToLCS(lcs.AxisY),
				target.TransformToLCS(lcs.AxisZ));
		}
	}
}
