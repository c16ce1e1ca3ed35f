namespace SyneLin.OpenModel.Concrete.CheckResult
{
	/// <summary>
	/// Kind of combination a concrete check result is for.
	/// </summary>
	public enum CombinationType
	{
		ULS,
		SLS,
		ALS,
		Fundamental,
		Accidental,
		Characteristic,
		Frequent,
		QuasiPermanent,
		ULSDgSeismic,
		ULSAtSeismic,
		ULSAnSeismic,
	}
}
