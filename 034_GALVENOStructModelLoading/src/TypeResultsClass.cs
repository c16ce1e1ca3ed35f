namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Kind of a result class (the limit state or check its results are evaluated for).
	/// </summary>
	public enum TypeResultsClass
	{
		NoClass,
		ULS,
		Stress,
		SlsQuasiPermanent,
		SlsFrequent,
		SLSCharacteristics,
		FireCheck,
		Deflection,
		CheckSLS,
		CheckClassULS,
	}
}
