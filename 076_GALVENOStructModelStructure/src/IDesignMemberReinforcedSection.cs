namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A reinforced section assigned to an element of a reinforced design member.
	/// </summary>
	public interface IDesignMemberReinforcedSection : IDesignMemberReinforcedSectionBase
	{
		IElement1D Element { get; set; }
	}
}
