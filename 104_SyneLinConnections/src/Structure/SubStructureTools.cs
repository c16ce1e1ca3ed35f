/*
 * Extension lookups: one finds a design member by id in a substructure, the other gives a
 * connection point's zero-based position in a member's list, matched by Id, or -1 when absent.
 */
using GALVENO.StructModel.Structure;

namespace SyneLin.Connections.Structure
{
	public static class SubStructureTools
	{
		public static IDesignMemberInSubStructure FindBeamInSubstructure(this ISubStructureGeometry substructure, int designMemberId)
		{
			IDesignMemberInSubStructure foundMember = null;

			// Substructure members are searched before multi-members. After two misses, the out
			// value from the second search is returned.
			if (substructure.FindDesignMemberInSubstructure(designMemberId, out foundMember))
			{
				return foundMember;
			}
			else if (substructure.FindDesignMemberInMultiMember(designMemberId, out foundMember))
			{
				return foundMember;
			}
			return foundMember;
		}

		public static int GetConnectionPointIndex(this IDesignMemberInSubStructure dm, IConnectionPoint cp)
		{
			int i = -1;
			foreach (var con in dm.ConnectionPoints)
			{
				i++;
				if (con.Id == cp.Id)
				{
					return i;
				}
			}
			return -1;
		}
	}
}
