namespace GALVENO.StructModel
{
	/// <summary>
	/// Kind of analysis an analysis model is made for.
	/// </summary>
	public enum AnalysisType
	{
		None,
		Linear,
		Combination,
		NonlinearEC20Analysis,
	}
}
