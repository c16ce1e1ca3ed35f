namespace GALVENO.Results
{
	/// <summary>
	/// Solver an analysis model is calculated by.
	/// </summary>
	public enum SolverType
	{
		K2,
		K2Solver,
		AutoDesign1D,
	}
}
