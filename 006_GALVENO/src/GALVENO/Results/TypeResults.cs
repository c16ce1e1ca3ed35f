namespace GALVENO.Results
{
	/// <summary>
	/// Kind of results shown or read: internal forces, deformations, stresses and strains, check
	/// values of members and plates, and the result sets the providers read (linear, RO, at the
	/// column nodes). The names are those the result presenters and providers use.
	/// </summary>
	public enum TypeResults
	{
		InternalForces,
		Deformations,
		Linear,
		RO,
		AtColNodes,
		Stress,
		StressResults,
		PlasticStrain,
		MaxStrain,
		EffectiveArea,
		MaterialUtilization,
		Check,
		CheckValues,
		CheckValuesEffArea,
		CheckSsc,
		SumRatio,
		ThicknessUsage,
		ResultGroupPlastic,
		Temperature,
	}
}
