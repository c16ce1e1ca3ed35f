namespace PrideZa.ConnectionBasicTypes.Data
{
	/// <summary>
	/// How the tensile resistance of an anchor is worked out under the Australian code: with the
	/// capacity factor of a tension fracture (AS 4100) or of the anchor steel in tension (AS 5216).
	/// </summary>
	public enum AnchorTensileCalculationAUS
	{
		NoRestriction,
		Fracture,
		Tensile,

		// Other names the callers use for the same choices (the clauses they come from).
		AS4100_2020 = Fracture,
		AS5216_2018 = Tensile
	}
}
