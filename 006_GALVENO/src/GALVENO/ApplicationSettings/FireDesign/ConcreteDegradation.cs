using System;

namespace GALVENO.ApplicationSettings.FireDesign
{
	/// <summary>
	/// Chosen degradation of concrete in fire: the code's table, or the user's table in
	/// UserDefinedTable_EN.
	/// </summary>
	[Serializable]
	public class ConcreteDegradation
	{
		public MaterialDegradationType DegradationTableType { get; set; }

		public ConcreteDegradationTableECEN UserDefinedTable_EN { get; set; } = ConcreteDegradationTableECEN.Default;
	}
}
