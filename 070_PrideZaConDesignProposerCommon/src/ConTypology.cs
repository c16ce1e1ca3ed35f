/*
 * Describes a connection's member layout as one bearing member plus a list of connected members,
 * all created non-null by default.
 */
using PrideZa.ConDesignProposer.Common.Impl;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ConDesignProposer.Common
{
    public class ConTypology
	{
		public BearingMemberData BearingMember { get; set; } = new BearingMemberData();
        public List<ConnectedMemberData> ConnectedMembers { get; set; } = new List<ConnectedMemberData>();
        public string TypologyCode { get; set; } = string.Empty;
        public string TypologyCode_V2 { get; set; } = string.Empty;

        public override string ToString()
		{
			return $"bearing member = ({BearingMember}), connected members = [{string.Join(", ", ConnectedMembers.ConvertAll(x => $"({x})"))}]";
		}

		/// <summary>
		/// Yields the bearing member first, then the connected members in list order, lazily.
		/// Changing ConnectedMembers during enumeration makes the list enumerator throw.
		/// </summary>
		public IEnumerable<IMemberInTypology> GetOrderedMembers()
		{
			yield return BearingMember;
			foreach (var member in ConnectedMembers) 
				yield return member;
		}
	}
}
