namespace PrideZa.BIM.Common
{
	using System.Collections.Generic;
	using GALVENO.Geometry3D;

	/// <summary>
	/// Joint class.
	/// </summary>
	public sealed class Joint
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Joint"/> class.
		/// </summary>
		/// <param name="location">Location of the joint.</param>
		public Joint(IPoint3D location)
		{
			// A null location is accepted.
			this.Location = location;
		}

		/// <summary>
		/// Gets location of the joint.
		/// </summary>
		public IPoint3D Location { get; }

		/// <summary>
		/// Gets members that are connected by joint.
		/// </summary>
		public IReadOnlyList<Member> Members { get; internal set; }

		/// <summary>
		/// Gets members that are not connected by joint.
		/// </summary>
		public IReadOnlyList<Member> StiffeningMembers { get; internal set; }

		/// <summary>
		/// Gets plates that are connected by joint.
		/// </summary>
		public IReadOnlyList<Plate> Plates { get; internal set; }

		/// <summary>
		/// Gets welds that are connected by joint.
		/// </summary>
		public IReadOnlyList<Weld> Welds { get; internal set; }

		/// <summary>
		/// Gets fasteners that are connected by joint.
		/// </summary>
		public IReadOnlyList<FastenerGrid> Fasteners { get; internal set; }
	}
}
