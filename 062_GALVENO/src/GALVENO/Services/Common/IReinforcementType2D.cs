namespace GALVENO.Services.Common
{
	/// <summary>
	/// Reinforcement type of a surface member of given thickness and material.
	/// </summary>
	public interface IReinforcementType2D : IReinforcementType
	{
		double MemberThickness { get; set; }

		int MemberMaterialId { get; set; }
	}
}
