using GALVENO.DataModel;

namespace GALVENO.Services.Common
{
	/// <summary>
	/// Reinforcement type of a check member zone: a described model item linked to the reinforced
	/// cross-section it stands for.
	/// </summary>
	public interface IReinforcementType : IModelItem
	{
		string Description { get; set; }

		/// <summary>
		/// Id of the reinforced cross-section; -1 when none is linked.
		/// </summary>
		int ReinforcementCrossSectionId { get; set; }
	}
}
