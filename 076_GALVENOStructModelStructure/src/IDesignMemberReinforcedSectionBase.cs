using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A reinforced section assigned to a part (an element or a span) of a reinforced design
	/// member.
	/// </summary>
	public interface IDesignMemberReinforcedSectionBase
	{
		IModelItem ReinforcedSection { get; set; }
		IReinforcedDesignMember Parent { get; set; }
	}
}
