using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure;

public static class SubStructureMemberTools
{
	/// <summary>
	/// True when the member is registered in the container under its Id AND is read only by the given substructure.
	/// Such member cannot be freely removed because other substructures may still read that exact instance.
	/// </summary>
	public static bool IsRegisteredOnlyFor(IContainerStorage storage, ISubStructure subStructure, IDesignMemberInSubStructure member)
	{
		// A different instance stored under the same Id does not count as registered for this
		// member.
		return storage.GetContainer<IDesignMemberInSubStructure>().TryGetValue(member.Id, out IDesignMemberInSubStructure? registered)
			&& ReferenceEquals(registered, member)
			&& !IsReadByOtherSubStructure(GetMembersOfOtherSubStructures(storage, subStructure), registered);
	}

	/// <summary>
	/// Clone of the geometry with its members replaced by the recreated ones (matched by member Id without regard to Real/Theoretical).
	/// Returns null when the recreated member has no counterpart inside the geometry.
	/// </summary>
	public static ISubStructureGeometry? ReplaceMember(ISubStructureGeometry geometry, IDesignMemberInSubStructure member)
	{
		ISubStructureGeometry clone = SubStructureGeometry.CreateLazyClone(geometry);
		// Real members are tried first; only the first slot with a matching Id is replaced, and
		// theoretical members are not searched once a real one matched.
		if (!Replace(clone.RealMembers, member) && !Replace(clone.TheoreticalMembers, member))
		{
			return null;
		}

		return clone;
	}

	/// <summary>
	/// Find a member of the geometry (real or theoretical) which references the design member with the given Id.
	/// </summary>
	public static IDesignMemberInSubStructure? FindByDesignMember(ISubStructureGeometry geometry, int designMemberId)
	{
		// Returns null when no member points at that design member; members or design members that
		// are null never match.
		return GetMembers(geometry).FirstOrDefault(member => member?.DesignMember?.Id == designMemberId);
	}

	/// <summary>
	/// Removes the members of the given sub-structures from the container, unless the member is read by other substructure as well.
	/// </summary>
	public static void RemoveFromContainer(IContainerStorage storage, IReadOnlyCollection<ISubStructure> subStructures)
	{
		// Ids of the sub-structures being removed; their own members must not count as "shared",
		// or a member used only inside this batch would never be removed.
		HashSet<int> passedIds = new HashSet<int>(subStructures.Select(subStructure => subStructure.Id));
		// Sharing is decided by member Id here, not by instance, so a member whose Id appears in
		// any other sub-structure is kept even if that one holds a different instance.
		HashSet<int> sharedByOtherSubStructures = new HashSet<int>(storage.GetContainer<ISubStructure>()
			.Where(subStructure => !passedIds.Contains(subStructure.Id))
			.SelectMany(subStructure => GetMembers(subStructure.Geometry))
			.Where(member => member != null)
			.Select(member => member.Id));
		IContainer<IDesignMemberInSubStructure> members = storage.GetContainer<IDesignMemberInSubStructure>();
		foreach (IDesignMemberInSubStructure member in subStructures
			.SelectMany(subStructure => GetMembers(subStructure.Geometry))
			.ToList())
		{
			// Null slots in RealMembers or TheoreticalMembers are skipped.
			if (member != null && !sharedByOtherSubStructures.Contains(member.Id))
			{
				members.Remove(member.Id);
			}
		}
	}

	/// <summary>
	/// Frees the given member Ids for re-creation - removes the members of the substructure and those given members not shared with other substructure.
	/// </summary>
	public static void ReleaseIdsForRecreation(IContainerStorage storage, ISubStructure subStructure, ICollection<int> recreatedIds)
	{
		// Runs first, so the later loop only deals with Ids that survived because another
		// sub-structure shares them.
		RemoveFromContainer(storage, new[] { subStructure });
		IContainer<IDesignMemberInSubStructure> members = storage.GetContainer<IDesignMemberInSubStructure>();
		List<IDesignMemberInSubStructure> membersOfOtherSubStructures = GetMembersOfOtherSubStructures(storage, subStructure).ToList();
		foreach (int id in recreatedIds)
		{
			// Here sharing is by reference: an Id is freed when no other sub-structure holds that
			// exact instance, even if one holds a different instance with the same Id.
			if (members.TryGetValue(id, out IDesignMemberInSubStructure? member) && !IsReadByOtherSubStructure(membersOfOtherSubStructures, member))
			{
				members.Remove(id);
			}
		}
	}

	/// <summary>
	/// Looking for the member by Id and replacing it.
	/// </summary>
	static bool Replace(IList<IDesignMemberInSubStructure> members, IDesignMemberInSubStructure member)
	{
		for (int i = 0; i < members.Count; i++)
		{
			if (members[i]?.Id == member.Id)
			{
				(member as ElementBase)?.ResetContainerId();
				members[i] = member;
				return true;
			}
		}

		return false;
	}

	static bool IsReadByOtherSubStructure(IEnumerable<IDesignMemberInSubStructure> membersOfOtherSubStructures, IDesignMemberInSubStructure member)
	{
		return membersOfOtherSubStructures.Any(otherMember => ReferenceEquals(otherMember, member));
	}

	static IEnumerable<IDesignMemberInSubStructure> GetMembersOfOtherSubStructures(IContainerStorage storage, ISubStructure subStructure)
	{
		return storage.GetContainer<ISubStructure>()
			.Where(other => other.Id != subStructure.Id)
			.SelectMany(other => GetMembers(other.Geometry));
	}

	static IEnumerable<IDesignMemberInSubStructure> GetMembers(ISubStructureGeometry geometry)
	{
		return geometry.RealMembers.Concat(geometry.TheoreticalMembers);
	}
}
