using System.Collections.Generic;

namespace SyneLin.Connections.Topology
{
    /// <summary>
    /// Encapsulates information about the connection (or substructure) topology.
    /// These information is a base to initiate a computional model to analyze actions.
    /// </summary>
    public interface IConnectionTopology
    {
        /// <summary>
        /// Member the other members are ordered from.
        /// </summary>
        ITopologicalMember MainMember { get; set; }

        /// <summary>
        /// Members grouped by plane; each plane splits them into two halves.
        /// </summary>
        IList<IMembersInPlane> MembersInPlanes { get; }

        /// <summary>
        /// Packed code of the topology.
        /// </summary>
        ulong TopologyCode { get; }

        /// <summary>
        /// Ordering members by angle starting from the main member
        /// </summary>
        /// <param name="sortByDesMemId"></param>
        /// <returns></returns>
        IEnumerable<ITopologicalMember> GetOrderedMembers(bool sortByDesMemId);
    }
}
