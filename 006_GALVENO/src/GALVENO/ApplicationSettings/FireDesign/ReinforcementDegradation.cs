using System;

namespace GALVENO.ApplicationSettings.FireDesign
{
	/// <summary>
	/// Chosen degradation of reinforcement in fire: the code's table, or the user's table in
	/// UserDefinedTable_EN.
	/// </summary>
	[Serializable]
	public class ReinforcementDegradation
	{
		public MaterialDegradationType DegradationTableType { get; set; }

		public ReinforcementDegradationTableECEN UserDefinedTable_EN { get; set; } = ReinforcementDegradationTableECEN.Default;
	}
}
