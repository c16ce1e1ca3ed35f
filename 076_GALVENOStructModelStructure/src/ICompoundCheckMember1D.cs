using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Check member of 1D members: the design members checked as one (its GroupMembers), with the
	/// role the member plays in the joints it meets.
	/// </summary>
	public interface ICompoundCheckMember1D : ICheckMember, IDesignGroup
	{
		Member1DType MemberType { get; }
	}
}
