using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A group of model items designed together (a check member groups design members), with the
	/// validator of the group's rules.
	/// </summary>
	public interface IDesignGroup : IModelItem
	{
		/// <summary>
		/// The live list of the members of the group.
		/// </summary>
		IList<IModelItem> GroupMembers { get; }

		IValidator Validator { get; }
	}

	/// <summary>
	/// Validator of the rules of a design group.
	/// </summary>
	public interface IValidator
	{
		/// <summary>
		/// The member the rules of the group are taken from.
		/// </summary>
		IModelItem LeadingMember { get; }
	}

	/// <summary>
	/// Check member holding its check positions.
	/// </summary>
	public interface ICheckMember<S> : ICheckMember, IDesignGroup where S : ICheckPosition
	{
		IEnumerable<S> CheckPositions { get; }

		int CheckPositionCount { get; }

		void AddCheckPosition(S position);

		void AddCheckPositions(IEnumerable<S> positions);

		void RemoveCheckPosition(S position);
	}

	/// <summary>
	/// Check member of surface members.
	/// </summary>
	public interface ICheckMember2D : ICheckMember<ICheckPosition>
	{
	}

	/// <summary>
	/// The design group of the members that no other group holds.
	/// </summary>
	public interface INotAssignedMembers : IDesignGroup
	{
	}
}
