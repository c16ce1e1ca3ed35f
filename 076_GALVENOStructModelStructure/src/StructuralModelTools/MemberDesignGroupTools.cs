using System.Linq;
using GALVENO.DataModel;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using IDesignMember = GALVENO.Common.CheckMember.IDesignMember;

namespace StructuralModelTools
{
	/// <summary>
	/// Finds the design member a member of the structure belongs to.
	/// </summary>
	public static class MemberDesignGroupTools
	{
		/// <summary>
		/// The design member holding the member; null when none holds it, when the member is null or
		/// when the storage has no design members.
		/// </summary>
		public static IDesignMember GetDesignMemberSafe(IContainerStorage containerStorage, IMember1D member)
		{
			IContainer<IDesignMember> designMembers;
			if (member == null || containerStorage == null || !containerStorage.TryGetContainer(out designMembers))
			{
				return null;
			}

			return designMembers.FirstOrDefault(dm => dm.Members.Contains(member));
		}

		/// <summary>
		/// The check member whose group holds the item (a design member); null when none holds it
		/// or the model has no check members.
		/// </summary>
		public static ICheckMember GetCheckMember(IStructuralModel structuralModel, IModelItem item)
		{
			IContainer<ICheckMember> checkMembers;
			if (item == null || structuralModel == null || !structuralModel.ContainerStorage.TryGetContainer(out checkMembers))
			{
				return null;
			}

			return checkMembers.FirstOrDefault(cm => cm is IDesignGroup group && group.GroupMembers != null && group.GroupMembers.Contains(item));
		}

		/// <summary>
		/// As <see cref="GetDesignMemberSafe"/>, for the member of that id in the model.
		/// </summary>
		public static IDesignMember GetDesignMemberSafeByMemeberId(IStructuralModel structuralModel, int memberId)
		{
			IMember1D member;
			structuralModel.ContainerStorage.GetContainer<IMember1D>().TryGetValue(memberId, out member);
			return GetDesignMemberSafe(structuralModel.ContainerStorage, member);
		}
	}
}
