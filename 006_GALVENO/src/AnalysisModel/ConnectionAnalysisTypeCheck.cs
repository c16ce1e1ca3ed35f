namespace AnalysisModel
{
	/// <summary>
	/// Kind of analysis the analysis model of a connection is run for (the connection header's check
	/// type, member by member).
	/// </summary>
	public enum ConnectionAnalysisTypeCheck
	{
		eStress,
		eStiffness,
		eMaxCapacity,
		eTotalCapacity,
		eFatigue,
		eFireResistance,
		eHorizontalTying,
		eTotalCapacityLoadLevels,
	}
}
