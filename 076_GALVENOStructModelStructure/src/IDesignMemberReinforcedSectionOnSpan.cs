namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A reinforced section assigned to a span of a reinforced design member.
	/// </summary>
	public interface IDesignMemberReinforcedSectionOnSpan : IDesignMemberReinforcedSectionBase
	{
		int SpanIndex { get; set; }
	}
}
