namespace AnalysisModel
{
	/// <summary>
	/// Design code by which the analysis model of a connection is checked.
	/// </summary>
	public enum ConnectionDesignCode
	{
		None = 0,
		EN = 1,
		SIA = 2,
		AISC = 3,
		CAN = 4,
		AUS = 5,
		RUS = 6,
		CHN = 7,
		IND = 8,
		HKG = 9,
	}
}
