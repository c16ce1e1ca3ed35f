namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// How the global imperfection of an imperfection is given.
	/// </summary>
	public enum GlobalImperfectionMethod
	{
		GlobalIncl,
		ExternalGlobalIncl,
	}
}
