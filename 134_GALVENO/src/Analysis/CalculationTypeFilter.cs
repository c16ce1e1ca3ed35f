namespace GALVENO.Analysis
{
	/// <summary>
	/// Group of calculation types a list of results is filtered by (see CalculationTypeHelper).
	/// </summary>
	public enum CalculationTypeFilter
	{
		ShortermResult,
		LongTermReults,
		StageResults,
		SLSCheck,
		ULSCheck,
		ULSSLSCheck,
	}
}
