using System.Collections.Generic;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A chain of members whose end points coincide (see GroupedMembersHelper). Remove marks a
	/// chain that repeats another; IsSupportSet marks a chain that already got its support.
	/// </summary>
	public class GroupedMembers1D
	{
		public GroupedMembers1D(IList<IMember1D> members)
		{
			Members = members;
		}

		public IList<IMember1D> Members { get; }

		public bool Remove { get; set; }

		public bool IsSupportSet { get; set; }
	}
}
