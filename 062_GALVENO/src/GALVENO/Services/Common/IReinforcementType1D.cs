namespace GALVENO.Services.Common
{
	/// <summary>
	/// Reinforcement type of a bar member, between the cross-section at its begin and at its end.
	/// </summary>
	public interface IReinforcementType1D : IReinforcementType
	{
		int CrossSectionId { get; set; }

		int CrossSectionId2 { get; set; }
	}
}
