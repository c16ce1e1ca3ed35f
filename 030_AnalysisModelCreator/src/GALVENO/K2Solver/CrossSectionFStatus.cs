namespace GALVENO.K2Solver
{
	/// <summary>
	/// Result of the section solver: None when solved, Error when the native routine could not
	/// solve the mesh, NotSingleIntegralCSS when the solved section falls into separate parts.
	/// </summary>
	public enum CrossSectionFStatus
	{
		None = 0,
		Error = 1,
		NotSingleIntegralCSS = 2,
	}
}
