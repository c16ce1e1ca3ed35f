namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// What an imperfection is applied to.
	/// </summary>
	public enum ImperfectionType
	{
		Member,
	}
}
