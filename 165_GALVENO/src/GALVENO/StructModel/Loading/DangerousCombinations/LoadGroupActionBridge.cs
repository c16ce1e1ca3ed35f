namespace GALVENO.StructModel.Loading.DangerousCombinations
{
	/// <summary>
	/// Traffic action a bridge load group is counted in when the dangerous combinations are searched.
	/// </summary>
	public enum LoadGroupActionBridge
	{
		not_classify,
		T,
		q_con,
		q_local,
		q_general,
		Footway,
		Delimiter,
		Grader,
		Load_Model_LM71,
		Load_SW_0,
		Load_SW_2,
		Load_HSLM,
		Longitudinal_Loads_Traffic,
		Horizontal_Loads_Traffic,
		Horizontal_Too_Traffic,
		Loads_Traffic,
		Special_Loads_Traffic,
	}
}
