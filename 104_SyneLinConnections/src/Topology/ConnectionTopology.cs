namespace SyneLin.Connections.Topology
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Represents a topology of connection. <seealso cref="IConnectionTopology"/>
    /// </summary>
    public class ConnectionTopology : IConnectionTopology
  {
		private List<IMembersInPlane> membersInPlanes;
		private ITopologicalMember mainMember;
		private ulong topologyCode;

		/// <summary>
		/// Initializes a new instance of the <see cref="ConnectionTopology"/> class.
		/// </summary>
		public ConnectionTopology()
		{
			this.membersInPlanes = new List<IMembersInPlane>();
		}

    #region IConnectionTopology

    /// <inheritdoc />
    public ITopologicalMember MainMember
		{
			get { return this.mainMember; }
			set { this.mainMember = value; }
		}

		/// <inheritdoc />
		public ulong TopologyCode
		{
			get { return this.topologyCode; }
			set { this.topologyCode = value; }
		}

		/// <inheritdoc />
		public IList<IMembersInPlane> MembersInPlanes
		{
			get { return this.membersInPlanes; }
		}

    #endregion IConnectionTopology

    /// <summary>
    /// Gets All members in ordered topologogical structure. The main beam is first
    /// </summary>
    /// <param name="sortByDesMemId">
    /// Sorts the members by DesMemberID when true, leave default (false).
    /// </param>
    /// <returns>A collection of members</returns>
    public IEnumerable<ITopologicalMember> GetOrderedMembers(bool sortByDesMemId)
		{
			var orderedMembers = new List<ITopologicalMember>();

			// With no main member the list starts directly with the plane members.
			if (MainMember != null)
			{
				orderedMembers.Add(MainMember);
			}

			// Per plane, left members come before right members, and planes keep their list order.
			// A member present in more than one group is added each time.
			foreach (var membersInPlane in this.membersInPlanes)
			{
				if (membersInPlane.MembersInHalfPlane1 != null)
				{
					if (membersInPlane.MembersInHalfPlane1.Any())
					{
						orderedMembers.AddRange(membersInPlane.MembersInHalfPlane1);
					}
				}

				if (membersInPlane.MembersInHalfPlane2 != null)
				{
					if (membersInPlane.MembersInHalfPlane2.Any())
					{
						orderedMembers.AddRange(membersInPlane.MembersInHalfPlane2);
					}
				}
			}

			// Sorting reorders the whole list, the main member included, so it is first afterwards
			// only if it has the lowest DesMemberId.
			if (sortByDesMemId)
			{
				var comparer = new TopMemIdComparer();
				orderedMembers.Sort(comparer);
			}

			return orderedMembers;
		}
	}
}
